/*
 * One tutorial step, a child of TutorialManager found by its name: the instructions shown, the
 * widget pointed at (its collider) or else where on screen the instructions sit, whether other
 * input is blocked, how long it shows before it finishes by itself (0: until finished), and the
 * step that follows it.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour {
	public enum ScreenPosition {
		Bottom = -250,
		Middle = 0,
		Top = 250,
	}

	public string Instructions = string.Empty;
	public bool blocksInput;
	public ScreenPosition screenPos = ScreenPosition.Middle;
	public float time;

	// Left empty unless a step sets them (none of the first-time match's steps does).
	[HideInInspector]
	public Tutorial nextTutorial;
	[HideInInspector]
	public BoxCollider target;
}
