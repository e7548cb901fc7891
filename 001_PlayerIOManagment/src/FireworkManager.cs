/*
 * The stage-unlock celebration on the stage select screen: its cameras, fireworks and the trophy.
 */
using UnityEngine;
using System.Collections.Generic;

public class FireworkManager : MonoBehaviour {
	public FireworkPanel panel;
	public Camera[] cameras;
	public GameObject fireworkPrefab;
	public int fireworkCount = 3;

	private List<GameObject> fires = new List<GameObject>();

	public void ToggleCameras(bool on) {
		foreach(Camera cam in cameras) {
			cam.enabled = on;
		}
	}

	public void SpawnFires(bool on) {
		if(!on || fireworkPrefab == null) {
			return;
		}
		for(int i = 0; i < fireworkCount; i++) {
			var fire = Instantiate(fireworkPrefab);
			fire.transform.parent = transform;
			fires.Add(fire);
		}
	}

	public void ClearFires() {
		foreach(GameObject fire in fires) {
			Destroy(fire);
		}
		fires.Clear();
	}
}

public class FireworkPanel : MonoBehaviour {
	public UITweener[] trophyAnimation;

	public void AnimateTrophy(bool show) {
		foreach(UITweener t in trophyAnimation) {
			t.Play(show);
		}
	}
}
