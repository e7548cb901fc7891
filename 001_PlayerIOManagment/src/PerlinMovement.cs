/*
 * Moves the object's local position every frame along a smooth wandering path between min and max,
 * using Perlin noise sampled over time. Run picks a random offset for each axis so that axes and
 * instances differ, then starts the loop by name so that Stop can end it.
 */
using UnityEngine;
using System.Collections;
using System;

public class PerlinMovement : MonoBehaviour {
	private Vector3 offset;
	
	public Vector3 min = -Vector3.one;
	public Vector3 max = Vector3.one;
	public Vector3 speed = Vector3.one;
	public bool runOnAwake = true;
	
	void Awake() {
		if(runOnAwake) {
			Run();
		}
	}
	
	public void Run() {
		Stop();
		offset = new Vector3(UnityEngine.Random.Range(-100f,100f), UnityEngine.Random.Range(-100f,100f), UnityEngine.Random.Range(-100f,100f));
		StartCoroutine("Calculate");
	}
	public void Stop() {
		StopCoroutine("Calculate");
	}

	IEnumerator Calculate() {
		// The range is computed once when the loop starts, so a later change to max only takes
		// effect after Run is called again.
		var range = max - min;
		
		while(true) {
			var x = range.x * Mathf.PerlinNoise((Time.time + offset.x) * speed.x, 0);
			var y = range.y * Mathf.PerlinNoise((Time.time + offset.y) * speed.y, 0);
			var z = range.z * Mathf.PerlinNoise((Time.time + offset.z) * speed.z, 0);
			var currentPosition = transform.localPosition;
			// Example: min.x -1, max.x 1 and noise 0.25 give -1 + 2 × 0.25 = -0.5.
			currentPosition = min + new Vector3(x, y, z);
			transform.localPosition = currentPosition;
			
			yield return null;
		}
	}
}
