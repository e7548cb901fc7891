/*
 * Returns the given material unchanged; recursive is not read here.
 */
using UnityEngine;

public class AssetBundleShaderFix : MonoBehaviour
{
    public bool recursive = true;

    public static Material FixShader(Material m)
    {
        return m;
    }
}
