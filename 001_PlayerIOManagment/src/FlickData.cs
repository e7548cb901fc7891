/*
 * The samples of one swipe as FlickTracker collects them (dataPoints filtered by distance,
 * unfilteredDataPoints all of them), how long it has run and whether the finger is lifted.
 * GetWorldTarget turns a viewport heading into the point on the goal line the kick aims at.
 */
using UnityEngine;
using System.Collections.Generic;

public class FlickData {
	public List<FlickDataPoint> dataPoints = new List<FlickDataPoint>();
	public List<FlickDataPoint> unfilteredDataPoints = new List<FlickDataPoint>();
	public float duration;
	public bool isComplete;
	public int numNewDataPointsSinceLastContinue;

	public FlickDataPoint FirstDataPoint { get { return dataPoints[0]; } }
	public FlickDataPoint LastDataPoint { get { return dataPoints[dataPoints.Count - 1]; } }
	public Vector2 LastScreenPos { get { return dataPoints.Count > 0 ? LastDataPoint.screenPos : Vector2.zero; } }

	// The viewport move between the last two filtered samples.
	public Vector2 LastViewportDelta {
		get {
			if(dataPoints.Count < 2) {
				return Vector2.zero;
			}
			return dataPoints[dataPoints.Count - 1].viewportPos - dataPoints[dataPoints.Count - 2].viewportPos;
		}
	}

	/// The heading, taken from the ball's place on the screen, gives a direction over the ground; the target is
	/// where that direction meets the goal line (z = goalZ), at the wanted height. False when it points away from the goal.
	public bool GetWorldTarget(Camera cam, Vector3 ballKickPos, Vector2 viewportHeading, float height, float goalZ, out Vector3 worldTarget) {
		worldTarget = Vector3.zero;
		if(cam == null || viewportHeading == Vector2.zero) {
			return false;
		}
		Vector3 aim = cam.WorldToViewportPoint(ballKickPos) + new Vector3(viewportHeading.x, viewportHeading.y, 0f) * 0.1f;
		Ray ray = cam.ViewportPointToRay(new Vector3(aim.x, aim.y, 0f));
		Plane ground = new Plane(Vector3.up, ballKickPos);
		float enter;
		Vector3 dir = ground.Raycast(ray, out enter) ? ray.GetPoint(enter) - ballKickPos : ray.direction;
		dir.y = 0f;
		if(dir.z <= 0.001f) {
			return false;
		}
		worldTarget = ballKickPos + dir * ((goalZ - ballKickPos.z) / dir.z);
		worldTarget.y = height;
		return true;
	}
}
