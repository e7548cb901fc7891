/*
 * Drives the static ImageCameraManager from an immediate-mode GUI: each button calls one of its
 * methods, while Update spins a model so captures show motion. The texture returned by
 * BeginCapture and the Texture2D delivered to HandleSnapshot are kept in fields and redrawn on
 * every OnGUI pass as previews in the lower right corner.
 */
using UnityEngine;

public class ImageCameraTest : MonoBehaviour {
	
	public Camera customCamera;
	public GameObject animatedObject;
	
	private Texture2D _convertedTexture;
	private RenderTexture _renderTexture;
	private float _aspectRatio;
	private Vector3 _rotationUpdate;
	
	// Use this for initialization
	void Start () 
	{
		// Height over width, so a 1920x1080 screen gives 0.5625; the preview sizes in OnGUI are
		// scaled by it.
		_aspectRatio = (float)Screen.height / (float)Screen.width;
		_rotationUpdate = Vector3.zero;
	}
	
	void Update()
	{
		if (animatedObject == null) return;
		// Turns about 5 degrees per second around Y, kept in a field so the angle grows across
		// frames.
		_rotationUpdate.y += Time.deltaTime * 5;
		animatedObject.transform.localEulerAngles = _rotationUpdate;
	}
	
	void OnGUI ()
	{
		if (GUI.Button(new Rect(5, 5, 220, 60), "Match Camera"))
		{
			ImageCameraManager.MatchCameraSettings(customCamera);
		}
		
		if (GUI.Button(new Rect(5, 65, 220, 60), "Custom Camera"))
		{
			ImageCameraManager.UseCustomCamera(customCamera);
		}
		
		if (GUI.Button(new Rect(5, 125, 220, 60), "Begin Capture"))
		{
			_renderTexture = ImageCameraManager.BeginCapture();
		}
		
		if (GUI.Button(new Rect(5, 185, 220, 60), "Begin Capture Location"))
		{
			_renderTexture = ImageCameraManager.BeginCapture(customCamera.transform);
		}
		
		if (GUI.Button(new Rect(5, 245, 220, 60), "Stop Capture"))
		{
			ImageCameraManager.StopCapture();
		}
		
		if (GUI.Button(new Rect(5, 305, 220, 60), "Stop Capture Reset"))
		{
			ImageCameraManager.StopCapture(true);
		}
		
		if (GUI.Button(new Rect(5, 365, 220, 60), "Reset Camera"))
		{
			ImageCameraManager.ResetCameraDefaults();
		}
		
		if (GUI.Button(new Rect(5, 425, 220, 60), "Reset Holder"))
		{
			ImageCameraManager.ResetHolderDefaults();
		}
		
		if (GUI.Button(new Rect(5, 485, 220, 60), "Reset RT"))
		{
			ImageCameraManager.ResetRenderTextureDefaults();
		}
		if (GUI.Button(new Rect(5, 545, 220, 60), "Take Snapshot"))
		{
			// Passing a Texture2D handler selects the overload that converts the render texture
			// after end of frame and sends the copy to HandleSnapshot.
			ImageCameraManager.TakeSnapshot(customCamera.transform, false, HandleSnapshot);
		}
		if (GUI.Button(new Rect(5, 605, 220, 60), "Custom RenderTexture"))
		{
			// Releases the manager's current texture first; UseCustomRenderTexture only swaps its
			// field, and the camera picks it up on the next capture toggle.
			if (ImageCameraManager.ImageTexture != null) ImageCameraManager.ImageTexture.Release();
			RenderTexture customRenderTexture = new RenderTexture(512, 512, 8, RenderTextureFormat.RGB565, RenderTextureReadWrite.Default);
			ImageCameraManager.UseCustomRenderTexture(customRenderTexture);
		}
		
		// With a ratio of 0.5625 a preview is about 140.6 by 225 pixels, 5 pixels from the bottom
		// and right edges; the converted copy sits directly to the left of the live one.
		float sizeX = 250 * _aspectRatio;
		float sizeY = 400 * _aspectRatio;
		
		if (_renderTexture != null)
			GUI.DrawTexture(new Rect(Screen.width - (sizeX + 5),Screen.height - (sizeY + 5), sizeX, sizeY), _renderTexture);
		if (_convertedTexture != null)
			GUI.DrawTexture(new Rect(Screen.width - (sizeX * 2 + 5),Screen.height - (sizeY + 5), sizeX, sizeY), _convertedTexture);
	}
	
	void HandleSnapshot(Texture2D snap)
	{
		DalvarenDebug.Log("Snapped!", DalvarenDebug.Priority.Low); 
		_convertedTexture = snap;
	}
}
