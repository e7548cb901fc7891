/*
 * Drives a camera that starts disabled and, once Init is called, moves between named scene nodes
 * through the required CameraDolly. Clothing article types map to node names. ZoomCameraIn sends
 * the dolly to a node with a completion callback built from the zoom-in event, and ZoomCameraOut
 * sends it back with the zoom-out event. DeInit disables the camera and passes on to the dolly's
 * own DeInit.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
[RequireComponent(typeof(CameraDolly))]
public class LockerRoomCamera : MonoBehaviour
{
	private CameraDolly _cameraDolly;

	public string defaultNode = "Default";
	public string headNode = "Head";
	public string torsoNode = "Shirt";
	public string legsNode = "Shorts";
	public string feetNode = "Shoes";
	public string skinNode = "Skin";
	public string customJerseyNode = "Custom Jersey";

    public event System.Action OnCameraZoomInComplete;
    public event System.Action OnCameraZoomOutComplete;

	void Awake()
	{
		camera.enabled = false;
		_cameraDolly = gameObject.GetComponent<CameraDolly>();
	}

	public void Init()
	{
		camera.enabled = true;
	}

	public void DeInit()
	{
		camera.enabled = false;
		_cameraDolly.DeInit(true);
	}

	/// <summary>
	/// Shoes and socks share the feet node, and every type not listed falls back to defaultNode.
	/// </summary>
	public string GetNodeName(ArticleType type)
	{
        switch (type)
        {
            case (ArticleType.hair):
                return headNode;
            case (ArticleType.shirt):
                return torsoNode;
            case (ArticleType.shorts):
                return legsNode;
            case (ArticleType.shoes):
            case (ArticleType.socks):
                return feetNode;
            case (ArticleType.skin):
                return skinNode;
            default:
                return defaultNode;
        }
	}

	public void ZoomCameraIn(ArticleType type, System.Action onComplete = null)
	{
        ZoomCameraIn(GetNodeName(type), onComplete);
	}

	public void ZoomCameraIn(string nodeName, System.Action onComplete = null)
	{
        if (onComplete != null)
        {
            OnCameraZoomInComplete += onComplete;
        }

        // The event's current invocation list is passed as a delegate value, so removing
        // onComplete on the next line keeps it for this zoom while stopping it from firing on
        // later zooms.
        _cameraDolly.TruckIn(nodeName, OnCameraZoomInComplete);
        OnCameraZoomInComplete -= onComplete;
	}

	public void ZoomCameraOut()
	{
        _cameraDolly.TruckOut(OnCameraZoomOutComplete);
	}
}
