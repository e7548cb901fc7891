/*
 * The PostMatch state: shows the finished match's result and the rewards received in it, and sends
 * the match to the server (matchfinish); the match balls it answers with are shown, and after a
 * blitz the ranks. Continue leads back to MatchSelect (Home after a blitz).
 */
using UnityEngine;
using System.Collections.Generic;

public class PostMatchLogic : StateBase {
	public PostMatchPanel panel;

	private bool IsBlitz { get { return StageManager.CurrentMatchType == MatchData.Type.Blitz; } }

	protected override void OnAwake() {
		base.OnAwake();
		panel.OnContinue += HandleOnContinue;
	}

	protected override void Init() {
		base.Init();
		MatchStateData state = StageManager.matchStateData;
		MatchScoreRecord record = state.matchScoreRecord;
		bool passed = IsBlitz || record.Misses < 3;
		Singleton<PlayerModelAligner>.Instance.SetPositionMode(passed ? PositionMode.PostMatch : PositionMode.FailMatch);
		GlobalPanel.SetStyles(GlobalPanel.Style.Default);
		panel.SetResult(passed, record.Score, record.Goals, record.scenarioScores.Count);
		panel.SetRewards(state.itemsReceived);
		panel.Show(true);
		GuiManager.Instance.SetStallPanelActive(true);
		if(IsBlitz) {
			PlayerIOManager.AuthenticationWrapper.SubmitBlitz(record, HandleOnBlitzSubmitted);
		}
		else {
			PlayerIOManager.AuthenticationWrapper.SubmitMatch(record, HandleOnMatchSubmitted);
		}
	}

	protected override void DeInit() {
		base.DeInit();
		panel.Hide(true);
	}

	void HandleOnMatchSubmitted(byte[] balls, bool ok) {
		GuiManager.Instance.SetStallPanelActive(false);
		if(!ok) {
			GuiManager.Instance.popupPanel.ShowPanel(L.C("Your match could not be saved."), false);
			return;
		}
		panel.SetBalls(balls);
		PlayerIOManager.AuthenticatedConnection.RefreshVault();
	}

	void HandleOnBlitzSubmitted(bool ok, List<PostBlitzUserData> ranks) {
		GuiManager.Instance.SetStallPanelActive(false);
		if(ok && ranks != null) {
			panel.SetRanks(ranks);
		}
	}

	void HandleOnContinue() {
		if(isRunning) {
			fsm.ChangeState(IsBlitz ? States.Home : States.MatchSelect);
		}
	}
}
