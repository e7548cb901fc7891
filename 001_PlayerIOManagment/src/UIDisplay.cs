/*
 * Converts screen pixels to the UI's fixed-height units. The scale and scaled screen size are
 * computed once in Start and kept in static fields, which read 1 and 0 before then.
 */
using UnityEngine;

public class UIDisplay : MonoBehaviour
{
	public UIRoot root;
	
	public static float ScreenAspectRatio = 1f;
	public static float ScreenWidth, ScreenHeight;
	
	
	// Use this for initialization
	void Start () 
	{
		ScreenAspectRatio = (float)root.activeHeight / (float)Screen.height;
		
		ScreenWidth = Mathf.Ceil(Screen.width  * ScreenAspectRatio);
		ScreenHeight = Mathf.Ceil(Screen.height * ScreenAspectRatio);
	}
	
	public static Vector2 GetLastTouchPositionInUISpace()
	{
		Vector2 position = UICamera.lastTouchPosition;
		position.x *= ScreenAspectRatio;
		position.y *= ScreenAspectRatio;
		
		// Moves the origin to the screen centre. With activeHeight 720 on a 1920x1080 screen, the
		// scale is 2/3, so a touch at (960,540) becomes (0,0).
		position.x -= ScreenWidth  * .5f;
		position.y -= ScreenHeight * .5f;
		
		return position;
	}
	
	public static Vector3 GetPositionInUISpace(Transform trans)
	{
		Vector3 position = Vector3.zero;
		
		// Adds local positions up to the root, ignoring parent scale and rotation.
		while(trans != null)
		{
			position += trans.localPosition;
			trans = trans.parent;
		}

		return position;		
	}
}
