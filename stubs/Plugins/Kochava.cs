// Stand-in for the Kochava SDK: holds the app version; Instance is the one in the scene (null when there is none).
using UnityEngine;

public class Kochava : MonoBehaviour {
	public string appVersion = "";

	public static Kochava Instance { get; private set; }

	void Awake() {
		Instance = this;
	}
}
