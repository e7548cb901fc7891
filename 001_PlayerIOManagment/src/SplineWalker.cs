/*
 * Moves along a spline; FTUEGestureFxHelper hands it the gesture panel's spline.
 */
using UnityEngine;

public class SplineWalker : MonoBehaviour {
	public BaseSpline Spline { get; set; }
}
