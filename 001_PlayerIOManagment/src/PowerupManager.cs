/*
 * The power-ups in play. A match without power-ups only: none is ever active, and the scenario's
 * hooks do nothing yet (the power-up issue fills them).
 */
using UnityEngine;

public static class PowerupManager {
	public static PowerupType FreeType = PowerupType.Undefined;

	public static void Initialize(Transform ball, Transform impactBone, Vector3 goalPosition) {
	}

	public static void Deinitialize() {
	}

	public static void DisablePurchasing() {
	}

	public static void HandleOnKick() {
	}

	public static void HandleOnGoal() {
	}

	public static void HandleOnMiss() {
	}

	public static void HandleScenarioEnd() {
	}

	public static bool PowerupIsActive(PowerupType type) {
		return false;
	}

	public static void ActivatePowerup(PowerupType type, bool free) {
		ActivatePowerup(type, free, null, null, Vector3.zero);
	}

	public static void ActivatePowerup(PowerupType type, bool free, Transform ball, Transform impactBone, Vector3 goalPosition) {
		DalvarenDebug.Log("Power-up not played yet: " + type, DalvarenDebug.Priority.Low);
	}

	public static T FindFirstPowerupOfType<T>() where T : Component {
		return null;
	}
}
