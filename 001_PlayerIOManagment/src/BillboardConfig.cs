/*
 * Holds a set of billboard textures and whether every billboard shows the same one.
 */
using System;
using UnityEngine;

public class BillboardConfig : ScriptableObject
{
    public Texture2D[]  textures;
    public bool         oneAdAtATime;

    public Texture2D RandomTexture
    {
        // The integer Random.Range excludes its upper bound, so any index from 0 to Length-1 can
        // come back.
        get{ return textures[UnityEngine.Random.Range(0, textures.Length)]; }
    }
}
