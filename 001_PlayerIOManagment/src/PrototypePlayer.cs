/*
 * The kicker in a match. ResetAndStart runs the approach by time: AnimTime grows by deltaTime times
 * AnimSpeed, the bullet-time trigger fires part way, and the approach ends at its length (the
 * player then waits at the ball). FlickKickTakeover, called once a swipe gave a kick, plays the
 * kick itself; its impact trigger is where ScenarioLogic has KickHandler push the ball. The ball
 * waits, kinematic, at GhostBallPosition in front of the player, higher for the airborne kick types.
 */
using UnityEngine;
using System;

public class PrototypePlayer : MonoBehaviour {
	public event Action OnBulletTimeAnimTrigger;
	public event Action<float> OnApproachAnimationStart;
	public event Action OnApproachAnimationComplete;
	public event Action OnKickImpactTrigger;

	public Rigidbody ballRigidbody;
	public GameObject ghostBall;
	public Transform impactBone;

	public float approachLength = 2f;
	[Range(0f, 1f)] public float bulletTimeTrigger = 0.6f;
	public float kickImpactDelay = 0.15f;
	public float ballDistance = 0.8f;

	private float animSpeed = 1f;
	private float animTime;
	private bool approaching;
	private bool bulletTimeFired;
	private bool kicking;
	private float kickTime;
	private float scrubGoal;
	private KickType kickType = KickType.FreeKick;

	public float AnimSpeed { get { return animSpeed; } set { animSpeed = value; } }
	public float AnimTime { get { return animTime; } }
	public bool IsApproaching { get { return approaching; } }
	public Transform ImpactBone { get { return impactBone; } }

	public Vector3 GhostBallPosition {
		get { return transform.position + transform.forward * ballDistance + Vector3.up * BallHeight(kickType); }
	}

	static float BallHeight(KickType type) {
		switch(type) {
		case KickType.Header: return 1.8f;
		case KickType.HighVolley: return 1.2f;
		case KickType.BicycleKick:
		case KickType.ScissorKick: return 1f;
		case KickType.Volley: return 0.5f;
		default: return 0.11f;
		}
	}

	public void SetPosition(Vector3 position, Vector3 lookAt) {
		transform.position = position;
		Vector3 dir = lookAt - position;
		dir.y = 0f;
		if(dir.sqrMagnitude > 0.0001f) {
			transform.rotation = Quaternion.LookRotation(dir);
		}
	}

	public void Reset() {
		approaching = false;
		kicking = false;
		bulletTimeFired = false;
		animTime = 0f;
		animSpeed = 1f;
		scrubGoal = 0f;
		PlaceBall();
	}

	public void ResetAndStart(KickType kickType) {
		this.kickType = kickType;
		Reset();
		approaching = true;
		if(OnApproachAnimationStart != null) {
			OnApproachAnimationStart(approachLength);
		}
	}

	// The swipe's progress winds the kick up; kept for the kick pose.
	public void SetScrubGoal(float goal) {
		scrubGoal = Mathf.Clamp01(goal);
	}

	public void FlickKickTakeover() {
		approaching = false;
		kicking = true;
		kickTime = scrubGoal * kickImpactDelay * 0.5f;
	}

	void PlaceBall() {
		if(ballRigidbody == null) {
			return;
		}
		ballRigidbody.isKinematic = true;
		ballRigidbody.velocity = Vector3.zero;
		ballRigidbody.position = GhostBallPosition;
		if(ghostBall != null) {
			ghostBall.transform.position = GhostBallPosition;
		}
	}

	void Update() {
		if(approaching) {
			animTime += Time.deltaTime * animSpeed;
			if(!bulletTimeFired && animTime >= approachLength * bulletTimeTrigger) {
				bulletTimeFired = true;
				if(OnBulletTimeAnimTrigger != null) {
					OnBulletTimeAnimTrigger();
				}
			}
			if(animTime >= approachLength) {
				animTime = approachLength;
				approaching = false;
				if(OnApproachAnimationComplete != null) {
					OnApproachAnimationComplete();
				}
			}
		}
		else if(kicking) {
			kickTime += Time.deltaTime;
			if(kickTime >= kickImpactDelay) {
				kicking = false;
				if(OnKickImpactTrigger != null) {
					OnKickImpactTrigger();
				}
			}
		}
	}
}
