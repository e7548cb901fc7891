/*
 * Takes a picture of a shot from the given camera (bullet-time kicks); nothing is rendered here, so
 * it only renders the camera and logs it.
 */
using UnityEngine;

public class ScreenshotManager : Singleton<ScreenshotManager> {
	void Awake() {
		RegisterSingleton(this);
	}

	public void TakeScreenShot(Camera cam) {
		if(cam == null) {
			return;
		}
		cam.Render();
		DalvarenDebug.Log("Screenshot taken from " + cam.name, DalvarenDebug.Priority.Low);
	}
}
