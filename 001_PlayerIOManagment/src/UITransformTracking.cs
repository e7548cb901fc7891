/*
 * Keeps a UI element over a 3D target. Each frame the target is projected to the screen by
 * sceneCamera, offset in pixels, mapped back into the UI camera's world space, offset again and
 * approached smoothly.
 */
using UnityEngine;

public class UITransformTracking : MonoBehaviour 
{
    public Camera sceneCamera;
    public Camera uiCamera;
	public Transform target;
    public Vector3 worldOffset;
	public Vector3 pixelOffset;
    public float smoothSpeed = 7.5f;

    Vector3 _screenPosition;
    Transform _transform;

    void Awake()
    {
        _transform = transform;
    }

	void Update () 
    {
		if (target == null || sceneCamera == null || uiCamera == null) return;

        // get the target worldSpace position and convert to screen position
        Vector3 sceneScreenPosition = sceneCamera.WorldToScreenPoint(target.position);
        _screenPosition = new Vector3(sceneScreenPosition.x, sceneScreenPosition.y, _transform.position.z);
        
        // A Lerp factor of deltaTime * 7.5 covers about 12.5% of the remaining gap per frame at 60
        // fps; below 7.5 fps the factor reaches 1 and the element snaps into place.
        _transform.position = Vector3.Lerp(_transform.position, uiCamera.ScreenToWorldPoint(_screenPosition + pixelOffset) + worldOffset, Time.deltaTime * smoothSpeed);
	}
}
