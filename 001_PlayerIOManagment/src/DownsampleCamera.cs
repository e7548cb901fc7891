/*
 * Renders the game camera into a small render texture and shows that texture through a helper
 * child camera, so the scene is drawn at reduced resolution and scaled up. Init runs once from
 * Awake. It creates the helper, which carries a camera and a SendRenderTextureToCamera that holds
 * the texture. Each frame, LateUpdate chooses whether the game camera draws into the texture or
 * straight to the screen, and OnDisable or Shutdown undo that routing.
 */
using UnityEngine;

public class DownsampleCamera : MonoBehaviour {
	/// <summary>
	/// Size and depth-buffer bits of the render texture; changes take effect only when a texture is
	/// created.
	/// </summary>
	public int m_textureWidth = 256;
	public int m_textureHeight = 384;
	public int m_textureDepthBufferBPP = 16;
	public RenderTextureFormat m_textureFormat = RenderTextureFormat.Default;
	public bool m_debugToggleEveryScenario = true;
	public bool m_debugClickToRecreateTexture = false;

	private Camera m_sourceCam = null;
	private Camera m_outputCam = null;
	private SendRenderTextureToCamera m_sender = null;
	
	void Awake()
	{
		Init();
	}

	void OnEnable()
	{
	}
	
	void OnDestroy()
	{
		Shutdown();
	}

	void OnDisable()
	{
		// just turn off the render logic
		m_sourceCam.targetTexture = null;
		m_outputCam.enabled = false;
	}
	
	void Init()
	{
		if(m_sourceCam == null)
		{
			// the game camera
			m_sourceCam = GetComponent<Camera>();
			DalvarenDebug.Assert(m_sourceCam != null);

			// the downsample camera
			GameObject outputObject = new GameObject("DownsampleCameraHelper",
			                                         typeof(Transform),
			                                         typeof(Camera),
			                                         typeof(SendRenderTextureToCamera));
			outputObject.transform.parent = this.gameObject.transform;
			m_outputCam = outputObject.GetComponent<Camera>();
			m_outputCam.enabled = false;
			m_outputCam.cullingMask = 0;	// don't draw any renders normally, we'll render when we actually use the render texture itself
			m_outputCam.clearFlags = CameraClearFlags.Nothing;
			m_outputCam.useOcclusionCulling = false;
			
			// the render texture
			m_sender = outputObject.GetComponent<SendRenderTextureToCamera>();
			// The helper's sender owns the texture, and LateUpdate reads it from there.
			m_sender.m_renderTexture = CreateRenderTexture();
		}
	}

	// this is called when we're entirely killing this component, not just disabling it
	void Shutdown()
	{
		if(m_sourceCam != null)
		{
			m_sourceCam.targetTexture = null;
			m_outputCam.enabled = false;

			Destroy(m_sender.gameObject);
			m_sender = null;
			m_outputCam = null;
			m_sourceCam = null;
		}
	}
	
	RenderTexture CreateRenderTexture()
	{
		RenderTexture target = new RenderTexture(m_textureWidth, m_textureHeight, m_textureDepthBufferBPP, m_textureFormat);
		target.Create();
		return target;
	}

	void LateUpdate()
	{
		if(m_debugClickToRecreateTexture)
		{
			m_sender.m_renderTexture = CreateRenderTexture();
			m_debugClickToRecreateTexture = false;
		}
		
		// see if we're enabled at the moment, for debugging purposes
		bool bEnable = true;
		if(m_debugToggleEveryScenario)
		{
			// With the debug toggle on, only even scenario numbers downsample; scenario 3 gives 3
			// % 2 = 1 and renders at full resolution.
			bEnable = (StageManager.matchStateData.currentScenario % 2) == 0;
		}

		// have we lost our render texture?
		if(bEnable)
		{
			// When IsCreated reports false, the same texture object is created again before it is
			// used.
			if(!m_sender.m_renderTexture.IsCreated())
			{
				m_sender.m_renderTexture.Create();
				DalvarenDebug.Log("DownsampleCamera.cs: recreating lost render texture.", DalvarenDebug.Priority.Low);
			}
		}
		
		if(bEnable && m_sender.m_renderTexture.IsCreated())
		{
			m_sourceCam.targetTexture = m_sender.m_renderTexture;
			m_outputCam.enabled = true;
			// The helper takes the game camera's depth so that it draws in that camera's slot.
			m_outputCam.depth = m_sourceCam.depth;
		}
		else
		{
			m_sourceCam.targetTexture = null;
			m_outputCam.enabled = false;
		}
	}
}
