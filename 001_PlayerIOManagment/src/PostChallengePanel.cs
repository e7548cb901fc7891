/*
 * The result of a challenge: waiting for the opponent, then won, lost or drawn with both scores and
 * the crowns won or lost.
 */
using UnityEngine;
using System;

public class PostChallengePanel : GuiPanel {
	public event Action OnContinue;

	public UILabel resultLabel;
	public UILabel scoreLabel;
	public UILabel opponentScoreLabel;
	public UILabel crownsLabel;
	public GameObject continueButton;

	protected override void Awake() {
		base.Awake();
		UIEventListener.Get(continueButton).onClick += delegate(GameObject go) {
			if(OnContinue != null) {
				OnContinue();
			}
		};
	}

	public void SetWaiting(int score) {
		resultLabel.text = L.C("WAITING FOR YOUR OPPONENT...");
		scoreLabel.text = score.ToString();
		opponentScoreLabel.text = string.Empty;
		crownsLabel.text = string.Empty;
	}

	public void SetResult(int score, int opponentScore, int crownsDelta) {
		resultLabel.text = L.C(score > opponentScore ? "YOU WIN!" : score < opponentScore ? "YOU LOSE" : "DRAW");
		scoreLabel.text = score.ToString();
		opponentScoreLabel.text = opponentScore.ToString();
		crownsLabel.text = (crownsDelta > 0 ? "+" : "") + crownsDelta;
	}
}
