/*
 * Raises the static OnAnimationComplete event when AnimationDone is called, if any listener is
 * subscribed.
 */
using UnityEngine;

public class GoalieAnimationEventAnnouncer : MonoBehaviour {

	public static event System.Action OnAnimationComplete;
	
	public void AnimationDone()
	{
		if(OnAnimationComplete != null)
			OnAnimationComplete();
	}
}
