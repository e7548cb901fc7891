using UnityEngine;

public class VUMeter : MonoBehaviour {
	
	//This class is really a UI element.  Places in the game will call this script when trying to
	//find a UI value.
	public float currentLevel;

	// This needs to be added to your respective audio players - should be an empty gameObject with the audioSource.
	//Note that you need a level for each source that the VUController will use.
	private void Start() {
	}
	
	private void Update() {
		
	}
	
	/***Functions***/
	private void OnAudioFilterRead (float[] audioData, int channels) {
		VUController.AddAudioSourceData(audioData);
	}
}
