/*
 * A spline path: the base the gesture's path and SplineWalker share; only its wrap modes are used.
 */
using UnityEngine;

public class BaseSpline : MonoBehaviour {
	public enum SplineWrapMode { Once, Loop, PingPong, Repeat }

	public SplineWrapMode wrapMode = SplineWrapMode.Once;
}
