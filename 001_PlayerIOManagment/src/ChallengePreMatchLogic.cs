/*
 * The ChallengePreMatch state: looks for an opponent (a waiting player's Challenge room, else one of
 * its own to wait in), then shows who was found, dressed in their outfit, and the two scores on the
 * top bar; once both players are ready the challenge is played as a blitz of the random scenarios
 * the server chose for both. Leaving before the match starts (the top bar's close button, Escape)
 * gives up the search or the room.
 */
using UnityEngine;

public class ChallengePreMatchLogic : StateBase {
	public ChallengePreMatchPanel panel;

	private bool matchStarting;

	protected override void Init() {
		base.Init();
		matchStarting = false;
		StageManager.CurrentMatchType = MatchData.Type.Challenge;
		Data.Persistent.challengeScore = 0;
		Data.Persistent.challengerScore = 0;
		GlobalPanel.SetStyles(GlobalPanel.Style.Default);
		panel.SetSearching();
		panel.Show(true);
		PlayerIOManager.Database.FindChallengeGame((int)Bot.MutiplayerType.beginner, HandleOnChallengeDataReceived);
	}

	protected override void DeInit() {
		base.DeInit();
		panel.Hide(true);
		if(!matchStarting) {
			PostChallengeLogic.LeaveChallenge();
		}
	}

	void Update() {
		if(isRunning && Input.GetKeyDown(KeyCode.Escape)) {
			fsm.ChangeState(States.Home);
		}
	}

	void HandleOnChallengeDataReceived(ChallengeData data) {
		if(!isRunning) {
			return;
		}
		if(!data.opponentFound) {
			panel.SetNotFound();
			return;
		}
		Singleton<StageManager>.Instance.blitzData = new BlitzData { canDoBlitz = true, randomBlitz = data.randomBlitz };
		StageManager.currentStage = (Stage)data.randomBlitz.stage;
		Singleton<ChallengerMannequin>.Instance.LoadOutfit(data.opponentOutfit);
		Singleton<ChallengerModelAligner>.Instance.SetPositionMode(PositionMode.ChallengeAccepted);
		panel.SetOpponent(data.opponentName);
		GlobalPanel.RefreshScoringMode();
		PlayerIOManager.Database.BeginChallengeGame(delegate(bool ok) {
			if(isRunning && ok) {
				matchStarting = true;
				fsm.ChangeState(States.Blitz);
			}
		});
	}
}
