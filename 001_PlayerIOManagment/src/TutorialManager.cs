/*
 * The in-game tutorials, as far as a match calls them: no tutorial runs, so none blocks input and
 * a requested one is only logged (the tutorial issue fills this in).
 */
using UnityEngine;

public class TutorialManager : Singleton<TutorialManager> {
	void Awake() {
		RegisterSingleton(this);
	}

	public bool IsTutorialActive { get { return false; } }
	public bool IsBlockingInput { get { return false; } }

	public void StartTutorial(string tutorialName) {
		DalvarenDebug.Log("Tutorial not played: " + tutorialName, DalvarenDebug.Priority.Low);
	}

	public void StartPowerupTutorial(PowerupType type) {
		StartTutorial("Powerup " + type);
	}
}
