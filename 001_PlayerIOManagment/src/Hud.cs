/*
 * Chooses which HUD sub-panels are visible each time the HUD is shown, from the match type and
 * whether the FTUE manager is active. It forwards mulligan presses so the life-count panel hides
 * when there are no misses. On hide it unsubscribes and calls each sub-panel's Deinit.
 */
using UnityEngine;
using System;

public class Hud : GuiPanel
{
    public PowerUpPanel powerUpPanel;
    public LifeCountPanel lifeCountPanel;
    public ShotFeedbackPanel shotFeedBackPanel;
    public RewardPopupPanel rewardPopupPanel;
    public BlitzTimerPanel blitzTimerPanel;
    public MulliganPanel mulliganPanel;
    public TargetScorePanel targetScorePanel;

    protected override void OnShown()
    {
        // Blitz and Challenge count as timed: they show the timer instead of lives and mulligan,
        // and Challenge also hides power-ups.
        bool isMatchTimed = StageManager.CurrentMatchType == MatchData.Type.Blitz || StageManager.CurrentMatchType == MatchData.Type.Challenge;

        bool showLifeCount = !(isMatchTimed || Singleton<FTUEManager>.Instance.isActive);
        bool showMulligan = !(isMatchTimed || Singleton<FTUEManager>.Instance.isActive);
        bool showTimer = isMatchTimed;
        bool showPowerups = !Singleton<FTUEManager>.Instance.isActive && !(StageManager.CurrentMatchType == MatchData.Type.Challenge);

        lifeCountPanel.gameObject.SetActive(showLifeCount);
        mulliganPanel.gameObject.SetActive(showMulligan);
        blitzTimerPanel.gameObject.SetActive(showTimer);
        shotFeedBackPanel.gameObject.SetActive(true);
        powerUpPanel.gameObject.SetActive(showPowerups);
        // The target score panel uses the same visibility as the life count.
        targetScorePanel.gameObject.SetActive(showLifeCount);

        // Added on every show and removed in OnHidden, so shows and hides must alternate or the
        // handler runs more than once.
        mulliganPanel.HandleMulliganOnPress += DirectMulliganPress;
    }

    public void DirectMulliganPress()
    {
        if (StageManager.matchStateData.matchScoreRecord.Misses == 0)
        {
            lifeCountPanel.HidePanel();
            lifeCountPanel._isOpen = false;
        }
    }

    protected override void OnHidden()
    {
        mulliganPanel.HandleMulliganOnPress -= DirectMulliganPress;
        powerUpPanel.Deinit();
        lifeCountPanel.Deinit();
        blitzTimerPanel.Deinit();
        shotFeedBackPanel.Deinit();
        mulliganPanel.Deinit();
    }
}
