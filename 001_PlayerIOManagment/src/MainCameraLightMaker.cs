/*
 * Creates a copy of a light prefab and, in play mode, attaches it to the main camera at the
 * camera's position and rotation. The copy is removed right away when this component is destroyed.
 */
using UnityEngine;

public class MainCameraLightMaker : MonoBehaviour
{
    public GameObject   sourceLight;
    public bool         applyLightOnStart = true;

    private GameObject lightInstance;

    void Start()
    {
        if(applyLightOnStart)
            ApplyLight();
    }

    void OnDestroy()
    {
        DestroyLight();
    }

    public void ApplyLight()
    {
        if(sourceLight == null)
        {
            DalvarenDebug.LogError("Can't apply light. sourceLight is not defined.", DalvarenDebug.Priority.Always);
            return;
        }

        lightInstance = Instantiate(sourceLight) as GameObject;
        // Outside play mode the copy has no parent, so the local values below place it at the
        // world origin.
        if(Application.isPlaying)
            lightInstance.transform.parent = Camera.main.transform;
        lightInstance.transform.localPosition = Vector3.zero;
        lightInstance.transform.localRotation = Quaternion.identity;
    }

    public void DestroyLight()
    {
        // DestroyImmediate removes the copy at once and also works in edit mode, where a delayed
        // Destroy does not run.
        if(lightInstance != null)
            DestroyImmediate(lightInstance);
        else
            DalvarenDebug.LogWarning("No light instance to destroy.", DalvarenDebug.Priority.Low);
    }
}
