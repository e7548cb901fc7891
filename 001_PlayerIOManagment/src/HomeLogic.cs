/*
 * The Home hub's state: shows HomePanel with the top bar and changes to the state each of its
 * buttons names. The bug report link prepares a report.
 */
using UnityEngine;

public class HomeLogic : StateBase {
	public HomePanel panel;

	void Start() {
		panel.OnSinglePlayer += () => fsm.ChangeState(States.StageSelect);
		panel.OnChallenge += () => fsm.ChangeState(States.ChallengePreMatch);
		panel.OnLockerRoom += () => fsm.ChangeState(States.LockerRoom);
		panel.OnBlitz += () => fsm.ChangeState(States.BlitzPreMatch);
		panel.OnVault += () => fsm.ChangeState(States.Vault);
		panel.OnLeaderboard += () => fsm.ChangeState(States.Leaderboard);
		panel.OnBugReport += () => BugReporter.PrepareReport(false);
	}

	protected override void Init() {
		base.Init();
		Data.Persistent.numTimesEnteringTheHomeMenu++;
		GlobalPanel.SetStyles(GlobalPanel.Style.CloseOff);
		panel.Show(true);
	}

	protected override void DeInit() {
		base.DeInit();
		panel.Hide(true);
	}
}
