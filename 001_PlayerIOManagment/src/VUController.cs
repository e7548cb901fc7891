/*
 * Mixes sample buffers pushed by other audio filters into this object's output and tracks the peak
 * sample. Sources call the static AddAudioSourceData. OnAudioFilterRead adds each stored buffer
 * onto its own, caps samples at 1, records the highest value and starts a fresh list. A coroutine
 * turns that peak into decibels every 0.2 s and then resets it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class VUController : MonoBehaviour {

	public float decibelLevelMeter;
	private static List<float[]> systemSamples;
	private static float highestLevel;
	
	private void Start() {
		systemSamples = new List<float[]>();
		highestLevel = 0;
		decibelLevelMeter = 0;
		StartCoroutine("LevelUpdater");
	}
	
	private void Update() {}
	
	private void OnAudioFilterRead (float[] audioData, int channels) {
		int sizeOfEvaluatedData = 0;
		
		//Get a sample of the current one
		sizeOfEvaluatedData = audioData.Length;
		
		//Sum all the crazy stuff.
		foreach(float[] sourceData in systemSamples) {
			for(int i = 0; i < sourceData.Length; i++) {
				// A source buffer longer than this one is cut to this buffer's length.
				if(i < sizeOfEvaluatedData) {
					audioData[i] += sourceData[i];
					if(audioData[i] > 1f) {
						audioData[i] = 1f;
					}
					if (audioData[i] > highestLevel) {
						highestLevel = audioData[i];
					}
				}
			}
		}
		
		//Reset
		systemSamples = new List<float[]>();
	}
	
	public static void AddAudioSourceData(float[] dataFromSource) {
		float[] newFloatArray = new float[dataFromSource.Length];
		// The copy keeps each stored buffer as it was when added.
		System.Array.Copy(dataFromSource, newFloatArray, dataFromSource.Length);
		systemSamples.Add(newFloatArray);
	}
	
	/***Coroutines***/
	IEnumerator LevelUpdater() {
		float levelInDecibels = 0;
		while(true) {
			// This converts the peak to 20·log10. A peak of 1 gives 0 dB and 0.1 gives -20 dB,
			// while a peak of 0 gives negative infinity.
			levelInDecibels = 20f * Mathf.Log(highestLevel, 10f);
			decibelLevelMeter = levelInDecibels;
			highestLevel = 0;
			yield return new WaitForSeconds(0.2f);
		}
	}
}
