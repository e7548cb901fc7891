/*
 * The PostChallenge state: sends the finished challenge (challengefinish) and waits for the other
 * player's; when the server's result comes (challengecomplete) it shows both final scores and the
 * crowns won or lost, and reloads the vault. Continue leaves the challenge and goes Home.
 */
using UnityEngine;
using PlayerIOClient;

public class PostChallengeLogic : StateBase {
	public PostChallengePanel panel;

	private Connection challenge;

	protected override void OnAwake() {
		base.OnAwake();
		panel.OnContinue += HandleOnContinue;
	}

	protected override void Init() {
		base.Init();
		Singleton<PlayerModelAligner>.Instance.SetPositionMode(PositionMode.PostMatch);
		panel.SetWaiting(StageManager.matchStateData.matchScoreRecord.Score);
		panel.Show(true);
		challenge = PlayerIOManager.AuthenticatedConnection.Challenge;
		challenge.OnMessage += HandleChallengeMessage;
		PlayerIOManager.AuthenticationWrapper.SubmitChallenge(StageManager.matchStateData.matchScoreRecord, delegate(bool ok, System.Collections.Generic.List<PostBlitzUserData> none) {
			if(!ok) {
				GuiManager.Instance.popupPanel.ShowPanel(L.C("Your match could not be saved."), false);
			}
		});
	}

	protected override void DeInit() {
		base.DeInit();
		challenge.OnMessage -= HandleChallengeMessage;
		panel.Hide(true);
	}

	// The callback system has already read the result into Data.Persistent.
	void HandleChallengeMessage(object sender, Message message) {
		if(isRunning && message.Type == "challengecomplete") {
			panel.SetResult(Data.Persistent.challengeScore, Data.Persistent.challengerScore, Data.Persistent.challengeCrownsDelta);
			PlayerIOManager.AuthenticatedConnection.RefreshVault();
		}
	}

	void HandleOnContinue() {
		if(!isRunning) {
			return;
		}
		LeaveChallenge();
		fsm.ChangeState(States.Home);
	}

	// Gives up the challenge room (or the search still going) and puts the career and the top bar back.
	public static void LeaveChallenge() {
		PlayerIOManager.Database.DisconnectFromChallenge(delegate(bool done) { });
		Singleton<ChallengerModelAligner>.Instance.SetPositionMode(PositionMode.SinglePlayer);
		StageManager.CurrentMatchType = MatchData.Type.Career;
		GlobalPanel.HideChallengeScoring();
	}
}
