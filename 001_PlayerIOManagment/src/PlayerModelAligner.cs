/*
 * The player's own model outside the kicking scene, the twin of ChallengerModelAligner: it stands at
 * playerModelPosRef and idles in the menus, the locker room and after a match (celebrating or
 * disappointed first), and is hidden while a match is played.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(Animation))]
public class PlayerModelAligner : Singleton<PlayerModelAligner> {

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

		const float eventDelay = 0.1f;
		AddAnimEvent("Idle1", "PlayNextIdle", animation["Idle1"].length - eventDelay);
		AddAnimEvent("Warmup", "PlayNextIdle", animation["Warmup"].length - eventDelay);
		AddAnimEvent("Warmup_Knee", "PlayNextIdle", animation["Warmup_Knee"].length - eventDelay);

		gameObject.SetActive(false);
	}

	public void SetPositionMode(PositionMode positionMode) {

		_curPositionMode = positionMode;

		switch(_curPositionMode) {
		case PositionMode.SinglePlayer:
			transform.localPosition = Vector3.zero;
			transform.localRotation = Quaternion.identity;
			gameObject.SetActive(false);
			break;
		default:
			transform.position = playerModelPosRef.position;
			transform.rotation = playerModelPosRef.rotation;
			gameObject.SetActive(true);
			animation.Stop();
			if(positionMode == PositionMode.PostMatch || positionMode == PositionMode.PostChallenge) {
				StartCoroutine(StartAnimLoop(positionMode, "Idle1", "Celebrate"));
			}
			else if(positionMode == PositionMode.FailMatch || positionMode == PositionMode.FailChallenge) {
				StartCoroutine(StartAnimLoop(positionMode, "Idle1", "Disappointed"));
			}
			else {
				PlayFirstMatchingFaceAnim("Idle1");
				animation.Play("Idle1");
			}
			break;
		}
	}

	public void PlayNextIdle() {
		string animName;
		var rand = UnityEngine.Random.value;
		if (rand > 0.9f) {
			animName = "Warmup_Knee";
		}
		else if (rand > 0.7f) {
			animName = "Warmup";
		}
		else {
			animName = "Idle1";
		}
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
				playerGeoAnimation.clip = posMode2Face.faceAnimation;
				playerGeoAnimation.Play();
				return;
			}
		}
		// no matching face animation, so reset the blend shapes
		playerGeoAnimation.Stop();
		playerGeoAnimation.clip = null;
		var skinnedMeshRenderer = playerGeoAnimation.GetComponent<SkinnedMeshRenderer>();
		if(skinnedMeshRenderer != null) {
			for(int i = 0; i < 4; i++) {
				skinnedMeshRenderer.SetBlendShapeWeight(i, 0f);
			}
		}
	}
}
