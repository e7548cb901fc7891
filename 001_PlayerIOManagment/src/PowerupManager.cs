/*
 * The power-ups of the shot being taken. From Initialize (the approach is over) until the kick the
 * player can switch one of each type on: a free one (the scenario's granted FreeType, or those the
 * worn clothing gives) at once, a paid one once the server has spent it (consumepowerup: one owned,
 * else its price in crowns; too few crowns opens the crown store). They last for the one shot:
 * FireBall burns through the goalie's hands, FreezeBall freezes the goalie, MagnetBall pulls the
 * ball into the goal mouth, MultiBall kicks two more balls beside it, GoldenBall doubles the goal's
 * score. Each one used is recorded in the match's score record.
 */
using UnityEngine;
using System.Collections.Generic;

public static class PowerupManager {
	public static PowerupType FreeType = PowerupType.Undefined;

	public static float multiBallSpacing = 1.2f;

	private static readonly List<PowerupType> active = new List<PowerupType>();
	private static readonly List<Component> powerups = new List<Component>();
	private static Transform ball;
	private static Transform impactBone;
	private static Vector3 goalPosition;
	private static bool purchasing;

	private static PowerupAudioController Audio {
		get { return (PowerupAudioController)Object.FindObjectOfType(typeof(PowerupAudioController)); }
	}

	public static void Initialize(Transform ball, Transform impactBone, Vector3 goalPosition) {
		PowerupManager.ball = ball;
		PowerupManager.impactBone = impactBone;
		PowerupManager.goalPosition = goalPosition;
		purchasing = true;
		if(Audio != null) Audio.Init();
	}

	public static void Deinitialize() {
		Clear();
		purchasing = false;
		FreeType = PowerupType.Undefined;
		if(Audio != null) Audio.DeInit();
	}

	public static void DisablePurchasing() {
		purchasing = false;
	}

	public static void HandleOnKick() {
		if(Audio != null) Audio.PlayKickSFX();
	}

	public static void HandleOnGoal() {
		if(Audio != null) Audio.PlayGoalSFX();
	}

	public static void HandleOnMiss() {
	}

	public static void HandleScenarioEnd() {
		active.Clear();
	}

	public static bool PowerupIsActive(PowerupType type) {
		return active.Contains(type);
	}

	public static void ActivatePowerup(PowerupType type, bool free) {
		ActivatePowerup(type, free, null, null, Vector3.zero);
	}

	public static void ActivatePowerup(PowerupType type, bool free, Transform ball, Transform impactBone, Vector3 goalPosition) {
		if(ball != null) {
			PowerupManager.ball = ball;
			PowerupManager.impactBone = impactBone;
			PowerupManager.goalPosition = goalPosition;
		}
		if(type == PowerupType.Undefined || PowerupIsActive(type) || PowerupManager.ball == null) {
			return;
		}
		if(free) {
			if(type == FreeType) FreeType = PowerupType.Undefined;
			Apply(type);
			return;
		}
		if(!purchasing) {
			return;
		}
		PlayerIOManager.AuthenticationWrapper.ConsumePowerup(type, delegate(bool ok) {
			if(!ok) {
				DalvarenDebug.LogWarning("Power-up not bought: " + type, DalvarenDebug.Priority.High);
				GuiManager.Instance.crownStorePopup.Open(null);
			}
			else if(purchasing && !PowerupIsActive(type)) {
				Apply(type);
			}
		});
	}

	public static T FindFirstPowerupOfType<T>() where T : Component {
		foreach(Component c in powerups) {
			if(c is T && c != null) return (T)c;
		}
		return null;
	}

	static void Apply(PowerupType type) {
		DalvarenDebug.Log("Power-up on: " + type, DalvarenDebug.Priority.Low);
		active.Add(type);
		if(StageManager.matchStateData != null) {
			StageManager.matchStateData.matchScoreRecord.powerupsUsed.Add(type);
		}
		if(Audio != null) Audio.AddPower(AudioName(type));
		if(type == PowerupType.MagnetBall) {
			Magnet magnet = ball.gameObject.AddComponent<Magnet>();
			magnet.goal = goalPosition;
			powerups.Add(magnet);
		}
		else if(type == PowerupType.MultiBall) {
			MultiBall multi = new GameObject("MultiBall").AddComponent<MultiBall>();
			foreach(float side in new float[] { -multiBallSpacing, multiBallSpacing }) {
				Rigidbody extra = new GameObject("ExtraBall").AddComponent<Rigidbody>();
				extra.transform.parent = multi.transform;
				extra.position = ball.position + new Vector3(side, 0f, 0f);
				extra.isKinematic = true;
				multi.balls.Add(extra);
			}
			powerups.Add(multi);
		}
	}

	static void Clear() {
		active.Clear();
		foreach(Component c in powerups) {
			if(c != null) Object.Destroy(c is MultiBall ? (Object)c.gameObject : c);
		}
		powerups.Clear();
	}

	// The names the power-up sounds go by.
	static string AudioName(PowerupType type) {
		switch(type) {
			case PowerupType.FireBall: return "Fireball";
			case PowerupType.FreezeBall: return "Iceball";
			case PowerupType.MagnetBall: return "Magnetball";
			case PowerupType.MultiBall: return "Multiball";
			default: return "Goldenball";
		}
	}

	// Once the ball flies toward the goal, bends its path so that it crosses the goal line at the goal's middle.
	public class Magnet : MonoBehaviour {
		public Vector3 goal;
		public float pull = 0.15f;
		public float aimHeight = 1f;

		void FixedUpdate() {
			Rigidbody body = GetComponent<Rigidbody>();
			if(body == null || body.isKinematic) return;
			Vector3 p = body.position, v = body.velocity;
			if(v.z <= 0.5f || p.z >= goal.z) return;
			float t = (goal.z - p.z) / v.z;
			v.x = Mathf.Lerp(v.x, (goal.x - p.x) / t, pull);
			v.y = Mathf.Lerp(v.y, (goal.y + aimHeight - p.y - 0.5f * Physics.gravity.y * t * t) / t, pull);
			body.velocity = v;
		}
	}
}
