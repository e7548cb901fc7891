/*
 * A picture shown from a web address (a profile picture). The address is kept; nothing here
 * draws it.
 */
using UnityEngine;

public class WebTexture : MonoBehaviour {
	public string url = string.Empty;

	public void SetWebTextureUrl(string url) {
		this.url = url;
	}
}
