/*
 * The bullet-time gesture: Serve lays the pattern's path on the screen as the spline (in screen pixels, logged so
 * that it can be traced) and blocks swipes at the ball while it is up. The touch is followed along the path: its
 * checkpoints, evenly spaced, count as traced in order as the touch passes within the tolerance of each (tighter as
 * the difficulty rises). The gesture completes when the whole path is traced or its time window (shorter when
 * harder) runs out, with the share of the path traced and the points that share earns.
 */
using UnityEngine;
using System;
using System.Collections;

public class GesturePanel : MonoBehaviour {
	const int checkpoints = 24;

	// Each pattern's path in GesturePattern's order: x, y pairs in a square box (0 to 1, y up) centred on the screen.
	static readonly float[][] paths = {
		new float[] { .5f,1, 1,.5f, .5f,0, 0,.5f, .5f,1 },	// Diamond
		new float[] { 0,1, .75f,1, 1,.75f, 1,0 },	// DownHook: across, then hooks down
		new float[] { 1,1, 0,1, 0,0, 1,0, 1,.5f, .5f,.5f },	// G
		new float[] { .75f,1, .75f,.25f, .5f,0, .25f,0, 0,.25f },	// J
		new float[] { .75f,0, .75f,.75f, .5f,1, .25f,1, 0,.75f },	// LeftHook: up, then hooks left
		new float[] { 0,0, .75f,.5f, .5f,1, .25f,.5f, 1,0 },	// Loop
		new float[] { 0,0, 0,1, 1,0, 1,1 },	// N
		new float[] { 0,0, 0,1, 1,1, 1,.5f, 0,.5f },	// P
		new float[] { 0,1, .25f,.25f, .75f,0, 1,0 },	// RightSweep: down, then sweeps right
		new float[] { 0,0, 1,0, 1,1, 0,1, 0,.25f, .75f,.25f, .75f,.75f, .25f,.75f, .25f,.5f, .5f,.5f },	// Spiral
		new float[] { 0,1, .25f,0, .5f,.75f, .75f,0, 1,1 },	// W
		new float[] { 0,1, 1,1, 0,0, 1,0 } };	// Z

	public static bool isBlockingInput;

	public event Action<GestureResult> OnGestureComplete;

	public BaseSpline spline;
	public float maxServeTime = 3f;
	public float tolerance = 60f;
	public int maxScore = 20;

	private int traced;
	private float reach;
	private Vector2 lastTouch;

	public void Serve(GesturePattern pattern, float difficulty) {
		isBlockingInput = true;
		traced = 0;
		lastTouch = Input.mousePosition;
		reach = tolerance * (1.5f - Mathf.Clamp01(difficulty));
		float[] path = paths[(int)pattern - 1];
		float side = Screen.height * 0.8f;
		spline.points = new Vector2[path.Length / 2];
		for(int i = 0; i < spline.points.Length; i++) {
			spline.points[i] = new Vector2((Screen.width - side) / 2 + path[2 * i] * side, (Screen.height - side) / 2 + path[2 * i + 1] * side);
		}
		float seconds = maxServeTime * (1f - 0.5f * Mathf.Clamp01(difficulty));
		DalvarenDebug.Log("Gesture served: " + pattern + ", trace it within " + seconds + " s: " + string.Join(" ", Array.ConvertAll(spline.points, p => p.x + " " + p.y)), DalvarenDebug.Priority.Low);
		StopCoroutine("ServeWindow");
		StartCoroutine("ServeWindow", seconds);
	}

	void Update() {
		if(!isBlockingInput) {
			return;
		}
		foreach(Touch touch in Input.touches) {
			if(touch.phase == TouchPhase.Began) {
				lastTouch = touch.position;
			}
			while(traced <= checkpoints && Near(spline.GetPosition(traced * spline.Length / checkpoints), lastTouch, touch.position)) {
				traced++;
			}
			lastTouch = touch.position;
		}
		if(traced > checkpoints) {
			Complete();
		}
	}

	// Whether point comes within reach of the touch's move from a to b.
	bool Near(Vector2 point, Vector2 a, Vector2 b) {
		Vector2 move = b - a;
		float t = move.sqrMagnitude > 0f ? Mathf.Clamp01(Vector2.Dot(point - a, move) / move.sqrMagnitude) : 0f;
		return Vector2.Distance(a + move * t, point) <= reach;
	}

	IEnumerator ServeWindow(float seconds) {
		yield return new WaitForSeconds(seconds);
		Complete();
	}

	void Complete() {
		RemoveMap();
		GestureResult result = new GestureResult();
		result.percentComplete = traced / (checkpoints + 1f);
		result.score = Mathf.RoundToInt(maxScore * result.percentComplete);
		DalvarenDebug.Log("Gesture complete: " + Mathf.RoundToInt(result.percentComplete * 100f) + "% traced, score " + result.score, DalvarenDebug.Priority.Low);
		if(OnGestureComplete != null) {
			OnGestureComplete(result);
		}
	}

	public void RemoveMap() {
		StopCoroutine("ServeWindow");
		isBlockingInput = false;
	}
}
