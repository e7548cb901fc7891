/*
 * The first-time match: a guided match on the FTUE stage (Stages/FTUE/Match0), each of its
 * scenarios with its tutorial step (flick, curl, target) shown until the kick, and the gesture hint
 * running. When the match ends, hasFinishedFTUE is kept and the game goes on to the screen the
 * loading screen picks after it: the account prompt for a guest, else Home.
 */
using UnityEngine;
using System.Collections;

public class FTUEManager : Singleton<FTUEManager> {
	// The tutorial step of each scenario in turn, named as its analytics event.
	static readonly string[] steps = { FlurryEvents.FTUE_FLICK, FlurryEvents.FTUE_CURL, FlurryEvents.FTUE_TARGET };

	[HideInInspector]
	public bool isActive = false;

	public FTUEGestureFxHelper gestureFx;

	private string step;

	void Awake() {
		RegisterSingleton(this);
		MatchLogic.OnMatchEnded += HandleOnMatchEnded;
		ScenarioLogic.OnScenarioStart += HandleOnScenarioStart;
	}

	void Start() {
		gestureFx.gameObject.SetActive(isActive);
	}

	public void StartFTUE() {
		isActive = true;
		StageManager.currentStage = Stage.FTUE;
		StageManager.currentMatch = 0;
		StageManager.CurrentMatchType = MatchData.Type.Career;
		StageManager.shouldIntroduceStage = true;
		gestureFx.gameObject.SetActive(true);
		Singleton<GlobalPanel>.Instance.fsm.ChangeState(States.SinglePlayer);
	}

	void HandleOnScenarioStart(string scenario) {
		if (!isActive) {
			return;
		}
		step = steps[Mathf.Min(StageManager.matchStateData.currentScenario, steps.Length - 1)];
		Singleton<TutorialManager>.Instance.StartTutorial(step);
	}

	public void HandleOnKick() {
		if (!isActive || step == null) {
			return;
		}
		Flurry.LogEvent(step);
		Singleton<TutorialManager>.Instance.FinishTutorial(step);
		step = null;
	}

	void HandleOnMatchEnded() {
		if (isActive) {
			StartCoroutine(FinishFTUE());
		}
	}

	IEnumerator FinishFTUE() {
		yield return new WaitForSeconds(0.65f);
		isActive = false;
		gestureFx.gameObject.SetActive(false);
		Data.Persistent.hasFinishedFTUE = true;
		Data.Instance.Save();
		StageManager.currentStage = Stage.Backlot;
		Singleton<GlobalPanel>.Instance.fsm.ChangeState(PlayerIOManager.AuthenticatedConnection.IsGuestAccount ? States.AccountCreation : States.Home);
	}
}
