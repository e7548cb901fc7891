/*
 * One match on the match select screen: its number, high score and earned match balls from the
 * stage's match info, and the friends stuck on it. The first match is open; a later one opens once
 * the match before it has its completion ball. Pressing the slot passes (open, index) on.
 */
using UnityEngine;
using System;

public class MatchSlot : MonoBehaviour {
	public event Action<bool, int> OnMatchSlotPressed;

	public UIPanel panel;
	public TweenAlpha introAnim;
	public UILabel matchLabel;
	public UILabel highScoreLabel;
	public UILabel ballsLabel;
	public GameObject lockedGroup;
	public GameObject socialGroup;
	public UILabel socialCountLabel;

	private int _index;
	private bool _isOpen;

	void Awake() {
		UIEventListener.Get(gameObject).onClick += OnSlotPressed;
	}

	static MatchInfo Info(int index) {
		MatchInfo[] infos = StageManager.CurrentStageMatchInfo;
		return infos != null && index >= 0 && index < infos.Length ? infos[index] : new MatchInfo();
	}

	static bool HasBall(MatchInfo info, MatchBall ball) {
		return info.matchBalls != null && info.matchBalls.Length > (int)ball && info.matchBalls[(int)ball];
	}

	public void InitWithData(int index) {
		_index = index;
		gameObject.SetActive(true);	// cloned from the template the panel hid
		MatchInfo info = Info(index);
		_isOpen = index == 0 || HasBall(Info(index - 1), MatchBall.Completion);

		matchLabel.text = L.C("MATCH") + " " + (index + 1);
		highScoreLabel.text = info.highScore.ToString();
		string balls = "";
		for(MatchBall ball = MatchBall.Completion; ball < MatchBall.NumMatchBalls; ball++) {
			if(HasBall(info, ball)) {
				balls += (balls.Length > 0 ? " " : "") + L.C(ball.ToString()).ToUpper();
			}
		}
		ballsLabel.text = balls;
		lockedGroup.SetActive(!_isOpen);

		introAnim.Reset();
		introAnim.Play(true);
		panel.alpha = 1f;
	}

	public void ClearSocialOverlay() {
		socialGroup.SetActive(false);
	}

	public void UpdateSocialOverlay(MatchSocialInfo info) {
		socialCountLabel.text = info.numFriendsStuckHere.ToString();
		socialGroup.SetActive(info.numFriendsStuckHere > 0);
	}

	void OnSlotPressed(GameObject go) {
		if(OnMatchSlotPressed != null) {
			OnMatchSlotPressed(_isOpen, _index);
		}
	}
}
