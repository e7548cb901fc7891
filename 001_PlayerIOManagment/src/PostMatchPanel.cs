/*
 * The result screen after a match: passed or failed, the score and goals, the match balls the
 * server gave, the rewards received during the match and, after a blitz, the ranks.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class PostMatchPanel : GuiPanel {
	public event Action OnContinue;

	public UILabel resultLabel;
	public UILabel scoreLabel;
	public UILabel goalsLabel;
	public UILabel ballsLabel;
	public UILabel ranksLabel;
	public ItemListPanel itemListPanel;
	public GameObject continueButton;

	protected override void Awake() {
		base.Awake();
		UIEventListener.Get(continueButton).onClick += delegate(GameObject go) {
			if(OnContinue != null) {
				OnContinue();
			}
		};
	}

	public void SetResult(bool passed, int score, int goals, int shots) {
		resultLabel.text = L.C(passed ? "MATCH COMPLETE!" : "MATCH FAILED");
		scoreLabel.text = score.ToString();
		goalsLabel.text = goals + " / " + shots;
		ballsLabel.text = string.Empty;
		ranksLabel.text = string.Empty;
	}

	public void SetBalls(byte[] balls) {
		string text = string.Empty;
		for(int i = 0; i < balls.Length && i < (int)MatchBall.NumMatchBalls; i++) {
			if(balls[i] == 1) {
				text += (text.Length > 0 ? " " : "") + L.C(((MatchBall)i).ToString()).ToUpper();
			}
		}
		ballsLabel.text = text;
	}

	public void SetRewards(List<ItemListData> rewards) {
		itemListPanel.Close();
		itemListPanel.SetDataList(rewards);
	}

	public void SetRanks(List<PostBlitzUserData> ranks) {
		string text = string.Empty;
		foreach(PostBlitzUserData user in ranks) {
			text += user.rank + ". " + user.username + "  " + user.score + "\n";
		}
		ranksLabel.text = text;
	}
}
