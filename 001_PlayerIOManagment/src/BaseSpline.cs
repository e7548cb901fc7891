/*
 * A spline path through its points, taken as straight runs between them: the gesture panel lays its pattern's path
 * on it (in screen pixels) and measures a trace against it, and SplineWalker walks along it.
 */
using UnityEngine;

public class BaseSpline : MonoBehaviour {
	public enum SplineWrapMode { Once, Loop, PingPong, Repeat }

	public SplineWrapMode wrapMode = SplineWrapMode.Once;
	public Vector2[] points = new Vector2[0];

	public float Length {
		get {
			float length = 0f;
			for(int i = 1; i < points.Length; i++) {
				length += Vector2.Distance(points[i - 1], points[i]);
			}
			return length;
		}
	}

	// The point at distance pos along the path, pinned to its ends.
	public Vector2 GetPosition(float pos) {
		for(int i = 1; i < points.Length; i++) {
			float step = Vector2.Distance(points[i - 1], points[i]);
			if(pos <= step) {
				return Vector2.Lerp(points[i - 1], points[i], step > 0f ? pos / step : 1f);
			}
			pos -= step;
		}
		return points[points.Length - 1];
	}
}
