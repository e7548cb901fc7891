/*
 * The screen before a blitz: the stage's picture, the reward package of this blitz, and either the
 * play button (the player may enter) or the countdown to the next blitz with the retry button and
 * its price in crowns.
 */
using UnityEngine;
using System;

public class BlitzPreMatchPanel : GuiPanel {
	public event Action OnPlayClicked;
	public event Action OnFinishClicked;

	public UITexture stagePreviewTexture;
	public UILabel timeLabel;
	public UILabel rewardLabel;
	public UILabel retryCostLabel;
	public GameObject playButton;
	public GameObject retryButton;

	protected override void Awake() {
		base.Awake();
		UIEventListener.Get(playButton).onClick += delegate(GameObject go) {
			if(OnPlayClicked != null) {
				OnPlayClicked();
			}
		};
		UIEventListener.Get(retryButton).onClick += delegate(GameObject go) {
			if(OnFinishClicked != null) {
				OnFinishClicked();
			}
		};
	}

	public void SetNeutralState() {
		timeLabel.text = string.Empty;
		rewardLabel.text = string.Empty;
		retryCostLabel.text = string.Empty;
		playButton.SetActive(false);
		retryButton.SetActive(false);
	}

	public void SetData(bool canDoBlitz, string rewardPackage, int retryCost) {
		rewardLabel.text = rewardPackage;
		retryCostLabel.text = retryCost.ToString();
		playButton.SetActive(canDoBlitz);
		retryButton.SetActive(!canDoBlitz);
		if(canDoBlitz) {
			timeLabel.text = L.C("PLAY NOW!");
		}
	}

	public void SetTimeSpan(TimeSpan timeSpan) {
		timeLabel.text = string.Format("{0:D2}:{1:D2}", (int)timeSpan.TotalMinutes, timeSpan.Seconds);
	}
}
