/*
 * Plays the tutorials, each a Tutorial child found by its name, one at a time, through the
 * TutorialPanel that listens to its events. A tutorial with a next one hands on to it when it
 * finishes. A name with no tutorial is only logged.
 */
using UnityEngine;
using System;

public class TutorialManager : Singleton<TutorialManager> {
	public event Action<Tutorial> OnTutorialStarted;
	public event Action<Tutorial> OnTutorialFinsihed;

	public TutorialPanel panel;

	private Tutorial current;

	void Awake() {
		RegisterSingleton(this);
		panel.InitTutorialPanel();
	}

	public bool IsTutorialActive { get { return current != null; } }
	public bool IsBlockingInput { get { return current != null && current.blocksInput; } }

	public void StartTutorial(string tutorialName) {
		Transform child = transform.Find(tutorialName);
		Tutorial tutorial = child != null ? child.GetComponent<Tutorial>() : null;
		if (tutorial == null) {
			DalvarenDebug.Log("Tutorial not played: " + tutorialName, DalvarenDebug.Priority.Low);
			return;
		}
		if (current != null) {
			FinishTutorial(current.name);
		}
		current = tutorial;
		if (OnTutorialStarted != null) {
			OnTutorialStarted(tutorial);
		}
	}

	public void StartPowerupTutorial(PowerupType type) {
		StartTutorial("Powerup " + type);
	}

	public void FinishTutorial(string tutorialName) {
		if (current == null || current.name != tutorialName) {
			return;
		}
		Tutorial finished = current;
		current = null;
		if (OnTutorialFinsihed != null) {
			OnTutorialFinsihed(finished);
		}
		if (finished.nextTutorial) {
			StartTutorial(finished.nextTutorial.name);
		}
	}

	// A click that reaches the widget the tutorial points at goes on to it and finishes the tutorial.
	public void OnTutorialTargetClicked(GameObject target) {
		if (current != null && current.target != null && current.target.gameObject == target) {
			target.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
			FinishTutorial(current.name);
		}
	}
}
