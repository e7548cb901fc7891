/*
 * The StageSelect state: reads the player's scores again, then shows the stages; a pressed open
 * stage becomes the current stage and leads to MatchSelect. The first visit after a stage has
 * opened celebrates it.
 */
using UnityEngine;

public class StageSelectLogic : StateBase {
	private const string UnlockedStageKey = "UnlockedStage";

	public StageSelectPanel panel;

	protected override void OnAwake() {
		base.OnAwake();
		panel.OnStageButtonPressed += HandleOnStageButtonPressed;
	}

	protected override void Init() {
		base.Init();
		PlayerIOManager.AuthenticatedConnection.RefreshPlayerScoreObject(delegate(bool ok) {
			if(isRunning) {
				ShowStages();
			}
		});
	}

	void ShowStages() {
		Stage latest = Stage.Backlot;
		while(!StageManager.Instance.IsStageLocked(latest + 1)) {
			latest++;
		}
		panel.celebrationTime = (int)latest > PlayerPrefs.GetInt(UnlockedStageKey, 0);
		panel.celebrationStage = latest;
		PlayerPrefs.SetInt(UnlockedStageKey, (int)latest);
		panel.Show(true);
	}

	protected override void DeInit() {
		base.DeInit();
		panel.Hide(true);
	}

	void Update() {
		if(isRunning && Input.GetKeyDown(KeyCode.Escape)) {
			fsm.ChangeState(States.Home);
		}
	}

	void HandleOnStageButtonPressed(Stage stage) {
		StageManager.currentStage = stage;
		fsm.ChangeState(States.MatchSelect);
	}
}
