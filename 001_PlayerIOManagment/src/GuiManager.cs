/*
 * The screens' shared pieces: the popup (popupPanel, also reached as Popup), the stall panel shown
 * while the game waits and the crown store, plus tween and feedback-label helpers. The purchase
 * confirmation is in GuiManagerPurchase.cs. It starts the achievement panel.
 */
using UnityEngine;
using System;

public partial class GuiManager : Singleton<GuiManager> {
	public PopupPanel popupPanel;
	public StallPanel stallPanel;
	public CrownStorePopup crownStorePopup;
	public AchievementPanel achievementPanel;

	public PopupPanel Popup { get { return popupPanel; } }

	void Awake() {
		RegisterSingleton(this);
	}

	void Start() {
		achievementPanel.InitAchievementPanel();
	}

	public void SetStallPanelActive(bool active, bool canTimeOut = true) {
		if(active)
			stallPanel.Open(StallPanel.DEFAULT_HOLD_TIME, canTimeOut);
		else
			stallPanel.Close();
	}

	// Shows text on the label at the target's position and plays the label's tweens.
	public void ShowFeedbackLabel(GameObject target, UILabel label, string text) {
		label.text = text;
		label.transform.position = target.transform.position;
		label.gameObject.SetActive(true);
		PlayTweenArray(label.gameObject.GetComponents<UITweener>());
	}

	public static void PlayTweenArray(UITweener[] tweens) {
		foreach(UITweener tween in tweens) {
			tween.Reset();
			tween.Play(true);
		}
	}
}
