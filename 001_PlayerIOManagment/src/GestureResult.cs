/*
 * The outcome of a bullet-time gesture: how much of the pattern was traced and the points it adds.
 */
public struct GestureResult {
	public float percentComplete;
	public int score;
}
