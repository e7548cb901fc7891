/*
 * Shows the challenger model in the challenge-accepted pose and keeps it cycling through idle
 * animations with matching face animations. Awake attaches an event near the end of each of the
 * three idle clips that calls PlayNextIdle, so each finished clip picks the next one; it then
 * hides the object. SetPositionMode either moves it to the reference transform, shows it and
 * starts Warmup, or resets it locally and hides it. Body animations are paired with face clips by
 * name, and blend shapes are cleared when none matches.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ChallengerModelAligner : Singleton<ChallengerModelAligner> {
	
	public Transform playerModelPosRef;
	
	
	PositionMode _curPositionMode;
	
	[System.Serializable]
	public class PositionModeFaceLink {
		public AnimationClip faceAnimation;
		public string animationName;
	}
	public PositionModeFaceLink[] faceAnimations;
	public Animation playerGeoAnimation;
	
	void Awake() {
		RegisterSingleton(this);
		
        // Events fire 0.1 s before each clip ends, so a 2 s Idle1 gets its event at 1.9 s and the
        // next pick begins before the current clip stops.
        const float eventDelay = 0.1f;
        AddAnimEvent("Idle1", "PlayNextIdle", animation["Idle1"].length - eventDelay);
		AddAnimEvent("Warmup", "PlayNextIdle", animation["Warmup"].length - eventDelay);
		AddAnimEvent("Warmup_Knee", "PlayNextIdle", animation["Warmup_Knee"].length - eventDelay);
		
		gameObject.SetActive(false);
	}
	
	public void SetPositionMode(PositionMode positionMode) {
		
		_curPositionMode = positionMode;
		
		switch(_curPositionMode) {
		case PositionMode.ChallengeAccepted:
			transform.position = playerModelPosRef.position;
			transform.rotation = playerModelPosRef.rotation;
            gameObject.SetActive(true);
			
			PlayFirstMatchingFaceAnim("Warmup");

			animation.Stop();
            animation.Play("Warmup");
			break;
		default:
			transform.localPosition = Vector3.zero;
			transform.localRotation = Quaternion.identity;
            gameObject.SetActive(false);
			break;
		}
	}
	
	
	public void PlayNextIdle() {
        Debug.Log("PlayNextIdle");
        string animName;
        var rand = UnityEngine.Random.value;
		// A value above 0.9 gives Warmup_Knee, above 0.7 gives Warmup, and otherwise Idle1, so
		// roughly 10%, 20% and 70%.
		if (rand > 0.9f) {
            animName = "Warmup_Knee";
		}
		else if (rand > 0.7f) {
            animName = "Warmup";
        }
        else {
            animName = "Idle1";
        }
        Debug.Log(animName);
	    PlayFirstMatchingFaceAnim(animName);
		animation.Stop();
		animation.Play(animName);

	}
	
	void AddAnimEvent(string clipName, string functionName, float time) {
		var animEvent = new AnimationEvent();
		animEvent.functionName = functionName;
		animEvent.time = time;
		animation.GetClip(clipName).AddEvent(animEvent);
	}
	
	
	IEnumerator StartAnimLoop(PositionMode curPostionMode, string loopName, string oneName) {
		
		animation.Play(oneName);
		PlayFirstMatchingFaceAnim(oneName);
		yield return new WaitForSeconds(animation[oneName].length);
		
		if (_curPositionMode == curPostionMode) {
			PlayFirstMatchingFaceAnim(loopName);
			animation.Play(loopName);
		}
		
	}
	
	void PlayFirstMatchingFaceAnim(string animName) {
		foreach(var posMode2Face in faceAnimations) {
			if(posMode2Face.animationName == animName) {
				DalvarenDebug.Log("Playing " + animName + " Blendshape Animation");
				playerGeoAnimation.clip = posMode2Face.faceAnimation;
				playerGeoAnimation.Play();
				return;
			}
		}
		// no matching face animation, so reset the blend shapes
		playerGeoAnimation.Stop();
		playerGeoAnimation.clip = null;
		var skinnedMeshRenderer = playerGeoAnimation.GetComponent<SkinnedMeshRenderer>();
		skinnedMeshRenderer.SetBlendShapeWeight(0, 0f);
		skinnedMeshRenderer.SetBlendShapeWeight(1, 0f);
		skinnedMeshRenderer.SetBlendShapeWeight(2, 0f);
		skinnedMeshRenderer.SetBlendShapeWeight(3, 0f);
		return;
	}
}
