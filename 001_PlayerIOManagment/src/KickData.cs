/*
 * What FlickInterpreter makes of a swipe: the swipe, the viewport heading and the world point
 * aimed at. A struct, so KickHandler can clear isValid before any kick was made.
 */
using UnityEngine;

public struct KickData {
	public FlickData flickData;
	public bool isValid;
	public Vector2 viewportHeading;
	public Vector3 worldTarget;

	public override string ToString() {
		return string.Format("[KickData: isValid={0}, viewportHeading={1}, worldTarget={2}]", isValid, viewportHeading, worldTarget);
	}
}
