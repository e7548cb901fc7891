/*
 * Sets the scene's ambient light colour while the component lives, in edit mode as well as play
 * mode, and puts the colour seen at Start back when it is destroyed.
 */
using UnityEngine;

[ExecuteInEditMode]
public class AmbientLightSetter : MonoBehaviour
{
    public bool     changeOnStart       = true;
    public bool     changeBackOnDestroy = true;
    public Color    ambientLight        =  Color.gray;

    private Color originalLight;
    public Color OriginalLight{ get{ return originalLight; } }

    void Start()
    {
        // The original colour is recorded even when changeOnStart is false, so OnDestroy can still
        // restore it.
        originalLight = RenderSettings.ambientLight;
        if(changeOnStart)
            RenderSettings.ambientLight = ambientLight;
    }

    void OnDestroy()
    {
        if(changeBackOnDestroy)
            RenderSettings.ambientLight = originalLight;
    }
}
