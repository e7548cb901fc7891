/*
 * Puts textures from a BillboardConfig onto groups of renderers. Start first gives each renderer
 * its own material at materialIndex, then builds a texture order and applies it. In oneAdAtATime
 * mode every group gets one texture, and otherwise each group takes the next one. The pattern list
 * and its index are static, so all cyclers share one order and one position, and each Start
 * rebuilds the order. The static events tell listeners when a cycler starts or is destroyed, and
 * CycleBillboards can be called again later to move to the next textures.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class BillboardCycler : MonoBehaviour
{
    /// <summary>
    /// Shared by every instance, so the last cycler to run Start decides the order that all of them
    /// use.
    /// </summary>
    private static List<Texture2D> pattern;
    /// <summary>
    /// Also static, so the position carries on across cyclers and calls instead of restarting at
    /// zero.
    /// </summary>
    private static int lastIndex = 0;

    public BillboardConfig      config;
    public BillboardAdGroup[]   billboardGroups;
    public int                  materialIndex;
    public string               shaderTexName = "_MainTex";
    public Mode                 mode = Mode.RandomRepeatingPattern;

    public static event System.Action<BillboardCycler> OnStart;
    public static event System.Action<BillboardCycler> OnDestroyed;

    [System.Serializable]
    public class BillboardAdGroup
    {
        public Renderer[]   billboards;
    }

    public enum Mode
    {
        RandomEverytime             = 0,
        RandomRepeatingPattern      = 1,
        PreconfigPattern            = 2,
    }

    void Start()
    {
        // Fist configure the materials to all be unique...
        foreach(BillboardAdGroup group in billboardGroups)
        {
            foreach(Renderer renderer in group.billboards)
            {
                Material[] materials = renderer.materials;
                // Copying the material at materialIndex lets SetTexture change one renderer
                // without changing others that use the same material.
                materials[materialIndex] = new Material(materials[materialIndex]);
                renderer.materials = materials;
            }
        }

        GeneratePattern();
        CycleBillboards();

        if(OnStart != null)
            OnStart(this);
    }

    void OnDestroy()
    {
        if(OnDestroyed != null)
            OnDestroyed(this);
    }

    void GeneratePattern()
    {
        // RandomEverytime picks straight from config.textures, so it needs no pattern, and the
        // pattern list is left as it was.
        if(mode == Mode.RandomEverytime)
            return;

        pattern = new List<Texture2D>();

        if(mode == Mode.PreconfigPattern)
        {
            // Copy from config...
            foreach(Texture2D t in config.textures)
            {
                pattern.Add(t);
            }
        }
        else if(mode == Mode.RandomRepeatingPattern)
        {
            List<Texture2D> textureList = new List<Texture2D>();
            foreach(Texture2D t in config.textures)
            {
                textureList.Add(t);
            }

            // Randomly remove from the list...
            while(textureList.Count > 0)
            {
                int index = UnityEngine.Random.Range(0, textureList.Count);
                pattern.Add(textureList[index]);
                textureList.RemoveAt(index);
            }
        }
    }

    public void CycleBillboards()
    {
        if(config.oneAdAtATime)
        {
            Texture2D t = GetNextTexture();

            foreach(BillboardAdGroup group in billboardGroups)
            {
                foreach(Renderer renderer in group.billboards)
                {
                    renderer.materials[materialIndex].SetTexture(shaderTexName, t);
                }
            }
        }
        else
        {
            for(int i=0; i<billboardGroups.Length; i++)
            {
                // A new texture is taken per group, so with the pattern C,A,B and lastIndex at 0,
                // groups 0, 1 and 2 show C, A and B.
                Texture2D t = GetNextTexture();

                for(int j=0; j<billboardGroups[i].billboards.Length; j++)
                {
                    billboardGroups[i].billboards[j].materials[materialIndex].SetTexture(shaderTexName, t);
                }
            }
        }
    }

    private Texture2D GetNextTexture()
    {
        if(mode == Mode.RandomEverytime)
            return config.textures[GenerateNextIndex()];

        return pattern[GenerateNextIndex()];
    }

    private int GenerateNextIndex()
    {
        if(mode == Mode.RandomEverytime)
        {
            return UnityEngine.Random.Range(0, config.textures.Length);
        }

        // Wraps to the start when the index passes the end, including when a new, shorter pattern
        // has replaced the old one.
        if(lastIndex >= pattern.Count)
            lastIndex = 0;

        return lastIndex++;
    }
}
