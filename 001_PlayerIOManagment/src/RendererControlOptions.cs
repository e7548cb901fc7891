/*
 * Inspector settings: a disable-on-awake flag and an iPhoneGeneration value to disable.
 */
using UnityEngine;

public class RendererControlOptions: BaseBehavior {

	public bool disableOnAwake = true;
	public iPhoneGeneration generationToDisable = iPhoneGeneration.iPhone4;
}
