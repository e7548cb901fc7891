/*
 * The Leaderboard state: shows LeaderboardPanel and lists the ranks the server gives for each
 * category and range the panel asks for. Connecting Facebook links the account and asks again.
 */
using UnityEngine;

public class LeaderboardLogic : StateBase {
	public LeaderboardPanel panel;

	protected override void OnAwake() {
		base.OnAwake();
		panel.ScoreCategoryClicked += (mode, type) => PlayerIOManager.Database.GetHighScores(mode, type, HandleHighScores);
		panel.AttemptFacebookConnect += () => PlayerIOManager.LoginWithFacebook(true, response => panel.UpdateUI());
	}

	protected override void Init() {
		base.Init();
		panel.Show(true);
		panel.UpdateUI();
	}

	protected override void DeInit() {
		base.DeInit();
		panel.Hide(true);
	}

	void HandleHighScores(LeaderboardData[] data) {
		if(isRunning) {
			panel.SetLeaderboardSlotData(data);
		}
	}
}
