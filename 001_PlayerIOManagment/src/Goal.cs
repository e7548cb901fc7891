/*
 * Decides goal or miss from the ball's path. From Initialize it watches the kicker's ball each
 * frame in the goal's own space (bottomCenter: x across, y up, z into the net). When the ball's
 * centre crosses the goal line plane (z = 0) inside the mouth (between the posts and under the bar,
 * less the ball's radius) it is a goal; crossing it anywhere else is a miss, and so is a ball that
 * stops, falls through the ground or is still flying after timeout. TriggerMissHelper lets
 * ScenarioLogic call a miss (ball coming back, its own time-out). One result per Initialize. With the
 * MultiBall power-up on, its extra balls are watched too: the first ball to cross inside scores.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class Goal : MonoBehaviour {
	public event Action<Rigidbody> OnGoal;
	public event Action OnMiss;
	public event Action OnGoodGoalViz;

	public Transform bottomCenter;
	public GameObject hitPointSprite;

	public float halfWidth = 3.66f;
	public float height = 2.44f;
	public float ballRadius = 0.11f;
	// No ground in the engine stand-in: a ball aimed along the ground may cross a little below it.
	public float groundTolerance = 0.3f;
	public float fallDepth = 1f;
	public float timeout = 5f;
	// A goal this close to a post or the bar counts as a good one.
	public float goodGoalDistance = 0.8f;

	private Rigidbody ball;
	private Vector3 lastLocal;
	private bool watching;
	private float flightTime;
	private bool mainOut;
	private readonly Dictionary<Rigidbody, Vector3> extraLast = new Dictionary<Rigidbody, Vector3>();

	public void Initialize() {
		PrototypePlayer player = (PrototypePlayer)FindObjectOfType(typeof(PrototypePlayer));
		ball = player != null ? player.ballRigidbody : null;
		watching = ball != null;
		flightTime = 0f;
		mainOut = false;
		extraLast.Clear();
		if(watching) {
			lastLocal = bottomCenter.InverseTransformPoint(ball.position);
		}
		if(hitPointSprite != null) {
			hitPointSprite.SetActive(false);
		}
	}

	public void Deinitialize() {
		watching = false;
	}

	public void TriggerMissHelper(int reason) {
		if(!watching) {
			return;
		}
		Miss("called by the scenario (" + reason + ")");
	}

	public void ShowHitPointSprite(Vector3 relativeTarget, Vector3 worldPosition) {
		if(hitPointSprite == null) {
			return;
		}
		hitPointSprite.transform.position = bottomCenter.TransformPoint(new Vector3(relativeTarget.x, relativeTarget.y, 0f));
		hitPointSprite.SetActive(true);
	}

	void Update() {
		if(!watching) {
			return;
		}
		Vector3 local = bottomCenter.InverseTransformPoint(ball.position);
		if(ball.isKinematic) {
			lastLocal = local;
			return;
		}
		flightTime += Time.deltaTime;
		MultiBall multi = PowerupManager.FindFirstPowerupOfType<MultiBall>();
		if(multi != null) {
			foreach(Rigidbody extra in multi.balls) {
				Vector3 at = bottomCenter.InverseTransformPoint(extra.position), before;
				if(extraLast.TryGetValue(extra, out before) && before.z < 0f && at.z >= 0f) {
					Vector3 hit = Vector3.Lerp(before, at, -before.z / (at.z - before.z));
					if(InMouth(hit)) {
						Scored(hit, extra);
						return;
					}
				}
				extraLast[extra] = at;
			}
		}
		if(mainOut) {
			if(flightTime > timeout) {
				Miss("no ball crossed inside the goal");
			}
		}
		else if(lastLocal.z < 0f && local.z >= 0f) {
			Vector3 cross = Vector3.Lerp(lastLocal, local, -lastLocal.z / (local.z - lastLocal.z));
			if(InMouth(cross)) {
				Scored(cross, ball);
			}
			else if(multi != null) {
				mainOut = true;
			}
			else {
				Miss("crossed the line outside the goal at " + cross);
			}
		}
		else if(local.y < -fallDepth || flightTime > timeout || ball.velocity.sqrMagnitude < 0.01f) {
			Miss("fell, stopped or timed out at " + local);
		}
		lastLocal = local;
	}

	bool InMouth(Vector3 cross) {
		return Mathf.Abs(cross.x) <= halfWidth - ballRadius && cross.y <= height - ballRadius && cross.y >= -groundTolerance;
	}

	void Scored(Vector3 cross, Rigidbody scored) {
		watching = false;
		DalvarenDebug.Log("Goal: scored at " + cross, DalvarenDebug.Priority.Low);
		if((Mathf.Abs(cross.x) >= halfWidth - goodGoalDistance || cross.y >= height - goodGoalDistance) && OnGoodGoalViz != null) {
			OnGoodGoalViz();
		}
		if(OnGoal != null) {
			OnGoal(scored);
		}
	}

	void Miss(string why) {
		watching = false;
		DalvarenDebug.Log("Goal: missed, " + why, DalvarenDebug.Priority.Low);
		if(OnMiss != null) {
			OnMiss();
		}
	}
}
