/*
 * Moves along a spline at speed (its units a second), on past its end as the spline's wrap mode says;
 * FTUEGestureFxHelper hands it the gesture panel's spline.
 */
using UnityEngine;

public class SplineWalker : MonoBehaviour {
	public float speed = 400f;
	private float pos;

	public BaseSpline Spline { get; set; }

	void Update() {
		if(Spline == null || Spline.Length <= 0f) {
			return;
		}
		pos = SplineUtil.WrapPosition(Spline.wrapMode, pos + speed * Time.deltaTime, Spline.Length);
		transform.localPosition = Spline.GetPosition(pos);
	}
}
