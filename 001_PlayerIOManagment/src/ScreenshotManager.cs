/*
 * Takes a picture of a shot from the given camera (bullet-time kicks) and writes it as
 * Screenshot.png under the persistent data folder, the file a share posts.
 */
using System.IO;
using UnityEngine;

public class ScreenshotManager : Singleton<ScreenshotManager> {
	void Awake() {
		RegisterSingleton(this);
	}

	public void TakeScreenShot(Camera cam) {
		if(cam == null) {
			return;
		}
		RenderTexture target = new RenderTexture(Screen.width, Screen.height, 16);
		cam.targetTexture = target;
		cam.Render();
		RenderTexture.active = target;
		Texture2D shot = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
		shot.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
		cam.targetTexture = null;
		RenderTexture.active = null;
		string path = Path.Combine(Application.persistentDataPath, "Screenshot.png");
		File.WriteAllBytes(path, shot.EncodeToPNG());
		DalvarenDebug.Log("Screenshot taken from " + cam.name + ": " + path, DalvarenDebug.Priority.Low);
	}
}
