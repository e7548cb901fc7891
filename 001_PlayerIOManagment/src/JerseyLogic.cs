/*
 * Renders a jersey's name and number labels through a dedicated camera into a render texture, then
 * applies that texture to a shirt's skinned mesh as an extra material. The cameras stay off until
 * Init points the texture camera at the render texture and enables both; Deinit reverses this and
 * stops any pending snapshot. Each public entry waits for the shirt to report loaded, and
 * QuickSnapShot turns capture on, waits for a shirt and renderer, sets the overlay material, then
 * turns capture off after one more frame. Label edits and resuming the app run it again.
 */
using UnityEngine;
using System;
using System.Collections;

public class JerseyLogic : MonoBehaviour {
	public Camera jerseyUICamera;
	public Camera jerseyTextureCamera;
	public UILabel jerseyNameLabel;
	public UILabel jerseyNumberLabel;
	public UITexture jerseyUITexture;
	public bool isBen;
	public Material jersyMat;
	
	private RenderTexture _jerseyRenderTexture;
	public RenderTexture jerseyRenderTexture {
		get { return _jerseyRenderTexture; }
	}
	private Texture2D _jerseyTexture;
	private Shirt _jersey; // The shirt currently being worked on
	
	public int renderTextureWidth = 1024;
	public int renderTextureHeight = 1024;
	
	void Start() {
		jerseyUICamera.enabled = false;
		jerseyTextureCamera.enabled = false;
		
		// Size comes from the inspector fields when Start runs, 1024 by 1024 by default; the
		// material created below samples this texture, so the overlay shows whatever the camera
		// last rendered.
		_jerseyRenderTexture = new RenderTexture(renderTextureWidth, renderTextureHeight, 16, RenderTextureFormat.ARGB32, RenderTextureReadWrite.Default);
		
		jersyMat = new Material(Shader.Find("Unlit/Transparent"));
		jersyMat.mainTexture = _jerseyRenderTexture;
	}
	
	public void Init()
	{
		jerseyTextureCamera.targetTexture = _jerseyRenderTexture;
		jerseyUICamera.enabled = true;
		jerseyTextureCamera.enabled = true;
	}
	
	public void Deinit()
	{
		// Stopping by name only works because every snapshot coroutine here is started with the
		// string overload.
		StopCoroutine("QuickSnapShot");
		jerseyTextureCamera.targetTexture = null;
		jerseyTextureCamera.enabled = false;
		jerseyUICamera.enabled = false;
	}
	
	public void ToggleCapture(bool toggle)
	{
		if (toggle)
		{
			Init();
		}
		else
		{
			Deinit();
		}
	}
	
	public void SetJerseyTextureWithData(Shirt jersey, string name, string number)
	{
		StartCoroutine(WaitForTextureLoad(jersey, delegate
		{
			jerseyNameLabel.text = name;
			jerseyNumberLabel.text = number;
			SetJerseyTexture(jersey);
		}));
	}
	
	public void StartJerseyCaptureWithData(Shirt jersey, string name, string number)
	{
		StartCoroutine(WaitForTextureLoad(jersey, delegate
		{
			jerseyNameLabel.text = name;
			jerseyNumberLabel.text = number;
			
			jerseyUITexture.mainTexture = jersey.material.mainTexture;
			// Here the shirt's original texture is handed to the UI texture and the shirt's own
			// material shows the live render texture; capture stays on until Deinit or
			// ToggleCapture(false).
			jersey.material.mainTexture = _jerseyRenderTexture;
			
			Init();
		}));
	}
	
	// Sets up the snapshot camera, which captures a frame of the jersey for use on the store model.
	public void SetJerseyTexture(Shirt jersey)
	{	
		_jersey = jersey;
		
		StartCoroutine(WaitForTextureLoad(jersey, 
		delegate
		{
			// Clears colour and depth of the active render target to black before the snapshot is
			// scheduled.
			GL.Clear(true, true, Color.black);	
			
			jerseyUITexture.mainTexture = jersey.material.mainTexture;
			
			StartCoroutine("QuickSnapShot", jersey);
		}));
	}
	
	IEnumerator WaitForTextureLoad(Shirt jersey, Action OnComplete = null)
	{
		while(!jersey.isLoaded)
		{
			yield return 0; // Loading texture
		}
		
		if (OnComplete != null) OnComplete();
	}
	
	IEnumerator QuickSnapShot(Shirt jersey)
	{					
		if (isBen)
		{
			yield break;
		}
		
		Init();
		yield return new WaitForEndOfFrame();
		
		// Refresh or a resume can pass a null shirt before SetJerseyTexture stores one, so this
		// polls the field once per frame.
		while (jersey == null)
		{
			yield return new WaitForEndOfFrame();
			jersey = _jersey;
		}
		
		SkinnedMeshRenderer renderer = jersey.GetSkinnedMeshRenderer();
		
		while (renderer == null)
		{
			yield return new WaitForEndOfFrame();
			renderer = jersey.GetSkinnedMeshRenderer();
		}
		
		var mats = new System.Collections.Generic.List<Material>(renderer.materials);
		
		// One material gets the overlay appended as a second slot; two has its second slot
		// replaced; any other count is assigned back unchanged.
		if (mats.Count == 1)
		{
			mats.Add(jersyMat);
		}
		else if (mats.Count == 2)
		{
			mats[1] = jersyMat;
		}
		
		renderer.materials = mats.ToArray();
		
		// Leaves one frame for the camera to render the labels before Deinit disables it and
		// clears its target.
		yield return new WaitForEndOfFrame();
		
		Deinit();
	}
	
	//Getters and Setters for the Textboxes start here.
	public void UpdateJerseyName(string nameText)
	{
		jerseyNameLabel.text = nameText;
		Refresh();
	}
	
	public void UpdateJerseyNumber(string numberText)
	{
		jerseyNumberLabel.text = numberText;
		Refresh();
	}
	//Getters and Setters for the Textboxes end here.
	
	public void Refresh()
	{
		StartCoroutine("QuickSnapShot", _jersey);
	}
	
	IEnumerator OnApplicationPause(bool paused)
	{	// Fixes bug with losing camera output or mat tex on pause
		
		if (!paused) // resumed
		{
			// Runs 121 frames after resuming and reruns the snapshot at i = 0, 30, 60, 90 and 120,
			// waiting for each to finish.
			for (int i = 0; i <= 120; i++)
			{
				yield return null;
				
				if (i % 30 == 0)
				{
					yield return StartCoroutine("QuickSnapShot", _jersey);
				}
			}
		}
		
		yield break;
	}
}
