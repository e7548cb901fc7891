/*
 * Holds material arrays for each part of a defender's outfit, each sized one by default.
 */
using UnityEngine;

public class DefenderOutfit : MonoBehaviour {
    public Material[] shirt = new Material[1];
    public Material[] shorts= new Material[1];
    public Material[] socks= new Material[1];
    public Material[] shoes= new Material[1];
}
