using UnityEngine;
using System.Collections;
using System;

/// <summary>
/// ImageCameraManager
/// Utility class that generates snapshots of the game world
/// Default camera settings : Render Texture with Orthographic Lens
/// </summary>
public class ImageCameraManager : Singleton<ImageCameraManager>
{
    private static Camera _imageCamera;
	private static GameObject _imageCameraHolder;
	private static RenderTexture _imageTexture;
	
	private static string _holderName = "[IMAGE CAMERA]";
	
	public static RenderTexture ImageTexture
	{
		get { return _imageTexture; }
	}
	
	#region Monobehaviour Methods
	// Use this for initialization
	void Awake () 
	{
		RegisterSingleton(this);
	}
	
	void Start ()
	{
		InitializeCameraRig();
	}

	#endregion
	
	#region preset initializers
	
	static void InitializeCameraRig()
	{
		if (_imageCameraHolder != null) return;
		
		ResetRenderTextureDefaults();
		
		_imageCameraHolder = new GameObject(_holderName);
		ResetHolderDefaults();
		
		
		_imageCamera = _imageCameraHolder.AddComponent<Camera>();
		ResetCameraDefaults();
	}
	
	// Called by ImageCameraTest to reset the ImageTexture - useful for when game resolution changes
	public static void ResetRenderTextureDefaults()
	{
		if (_imageTexture != null) _imageTexture.Release();
		_imageTexture = new RenderTexture(Screen.width, Screen.height, 16, RenderTextureFormat.ARGB32, RenderTextureReadWrite.Default);
	}
	
	// called by ImageCameraTest to reset the holder defaults
	public static void ResetHolderDefaults()
	{
		_imageCameraHolder.transform.parent = ImageCameraManager.Instance.gameObject.transform;
		_imageCameraHolder.transform.position = Vector3.zero;
		_imageCameraHolder.transform.rotation = Quaternion.identity;
	}
	
	// called by InitializeCameraRig on start up, sets the default camera settings
	public static void ResetCameraDefaults()
	{
		_imageCamera.enabled = false;
		_imageCamera.orthographic = true;
		_imageCamera.orthographicSize = 1;
		_imageCamera.nearClipPlane = .01f;
		_imageCamera.farClipPlane = 1000;
		_imageCamera.targetTexture = _imageTexture;
		_imageCamera.clearFlags = CameraClearFlags.Depth;
	}
	#endregion
	#region general setup utilities
	
	// replace the default camera with a custom camera
	public static void UseCustomCamera(Camera camera, RenderTexture rTex = null)
	{
		_imageCamera = camera;
		
		if (_imageCamera.targetTexture == null)
			_imageCamera.targetTexture = (rTex == null) ? _imageTexture : rTex;
		_imageTexture = _imageCamera.targetTexture;
	}
	
	// replace the default render texture with a new one
	public static void UseCustomRenderTexture(RenderTexture customRenderTexture)
	{
		_imageTexture = customRenderTexture;
	}
	
	// adjust the settings of the default render texture
	public static void CustomizeRenderTexture(int width, int height, int depth = 16, RenderTextureFormat format = RenderTextureFormat.ARGB32)
	{
		_imageTexture.width = width;
		_imageTexture.height = height;
		_imageTexture.depth = depth;
		_imageTexture.format = format;
	}
	
	// match all settings of the camera to that of another
	public static void MatchCameraSettings(Camera matchCamera)
	{
		_imageCamera.clearFlags = matchCamera.clearFlags;
		_imageCamera.orthographic = matchCamera.orthographic;
		_imageCamera.orthographicSize = matchCamera.orthographicSize;
		_imageCamera.fieldOfView = matchCamera.fieldOfView;
		_imageCamera.nearClipPlane = matchCamera.nearClipPlane;
		_imageCamera.farClipPlane = matchCamera.farClipPlane;
		_imageCamera.transform.position = matchCamera.transform.position;
		_imageCamera.transform.rotation = matchCamera.transform.rotation;
	}
	#endregion
	#region capture
	
	public static RenderTexture BeginCapture(Transform location = null)
	{
		if (location != null) MoveCameraHolder(location);
		
		ToggleCompositeCamera(true);
		
		return _imageTexture;
	}
	
	// resets the transform, recording, and image capture back to default
	public static void StopCapture(bool reset = false)
	{
		ToggleCompositeCamera(false);
		if (reset) ResetCameraDefaults();
		if (reset) ResetHolderDefaults();
	}
	
	// captures a render texture of the scene for a single frame
	public static void TakeSnapshot(Transform location = null, bool reset = false, Action<RenderTexture> OnComplete = null)
	{
		if (location != null) MoveCameraHolder(location);
		
		ToggleCompositeCamera(true);
		
		Singleton<ImageCameraManager>.Instance.StartCoroutine(WaitForFrameAndExecute( 
			delegate
			{
				if (reset)
				{
					ResetCameraDefaults();
					ResetHolderDefaults();
				}
					
				ToggleCompositeCamera(false);
					
				if (OnComplete != null) OnComplete(_imageTexture);
				return;
			}
			));
	}
	
	public static void TakeSnapshot(Transform location = null, bool reset = false, Action<Texture2D> OnComplete = null)
	{
		if (location != null) MoveCameraHolder(location);
		
		ToggleCompositeCamera(true);
		
		Singleton<ImageCameraManager>.Instance.StartCoroutine(WaitForFrameAndExecute( 
			delegate
			{
				if (reset)
				{
					ResetCameraDefaults();
					ResetHolderDefaults();
				}
					
				ToggleCompositeCamera(false);
					
				if (OnComplete != null) OnComplete(GetRenderTextureAsTexture2D(_imageTexture));
				return;
			}
			));
	}
	
	#endregion
	#region utilities
	
	public static Texture2D GetRenderTextureAsTexture2D(RenderTexture rTex = null)
	{
		RenderTexture currentRenderTexture = (rTex == null) ? _imageTexture : rTex;
		RenderTexture.active = currentRenderTexture;
		
		Texture2D tex = new Texture2D(currentRenderTexture.width, currentRenderTexture.height, TextureFormat.ARGB32, false);
		tex.ReadPixels(new Rect(0, 0, currentRenderTexture.width, currentRenderTexture.height), 0, 0);
		tex.Apply();
		
		return tex;
	}
	
	#endregion
	#region private helpers
	
	static void MoveCameraHolder(Transform location)
	{
		_imageCameraHolder.transform.position = location.position;
		_imageCameraHolder.transform.rotation = location.rotation;
	}
	
	// enable or disable the RenderTexture and the image camera.
	static void ToggleCompositeCamera(bool toggle)
	{
		_imageCamera.targetTexture = (toggle) ? _imageTexture : null;
		_imageCamera.enabled = toggle;
	}
	
	static IEnumerator WaitForFrameAndExecute(Action OnComplete)
	{
		yield return new WaitForEndOfFrame();
		OnComplete();
	}
	#endregion
}
