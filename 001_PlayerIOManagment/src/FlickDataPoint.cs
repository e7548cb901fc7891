/*
 * One sample of a touch drag: where it was on the screen in pixels and in the camera's viewport.
 */
using UnityEngine;

public class FlickDataPoint {
	public Vector2 screenPos;
	public Vector2 viewportPos;

	public FlickDataPoint(Vector2 screenPos, Vector3 viewportPos) {
		this.screenPos = screenPos;
		this.viewportPos = viewportPos;
	}
}
