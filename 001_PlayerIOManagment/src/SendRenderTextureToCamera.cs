/*
 * Replaces every camera image with a blit of m_renderTexture, so this camera shows whatever
 * another camera rendered into that texture.
 */
using UnityEngine;

public class SendRenderTextureToCamera : MonoBehaviour {
	public RenderTexture m_renderTexture = null;

	// our OnRenderImage is called after our components, so that we can intercept the render image from another camera that may have renderTarget set
	void OnRenderImage(RenderTexture source, RenderTexture destination)
	{
		Graphics.Blit(m_renderTexture, destination);
	}
}
