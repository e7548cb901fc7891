/*
 * The bullet-time gesture: Serve shows the pattern to trace and blocks swipes at the ball while it
 * is up. Tracing is not read here: the gesture ends after its time window (shorter when harder)
 * with nothing traced, which lets the approach run on at normal speed.
 */
using UnityEngine;
using System;
using System.Collections;

public class GesturePanel : MonoBehaviour {
	public static bool isBlockingInput;

	public event Action<GestureResult> OnGestureComplete;

	public BaseSpline spline;
	public float maxServeTime = 2f;

	public void Serve(GesturePattern pattern, float difficulty) {
		isBlockingInput = true;
		StopCoroutine("ServeWindow");
		StartCoroutine("ServeWindow", maxServeTime * (1f - 0.5f * Mathf.Clamp01(difficulty)));
	}

	IEnumerator ServeWindow(float seconds) {
		yield return new WaitForSeconds(seconds);
		Complete(new GestureResult());
	}

	void Complete(GestureResult result) {
		RemoveMap();
		if(OnGestureComplete != null) {
			OnGestureComplete(result);
		}
	}

	public void RemoveMap() {
		StopCoroutine("ServeWindow");
		isBlockingInput = false;
	}
}
