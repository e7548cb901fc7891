/*
 * Shows an achievement popup. After InitAchievementPanel wires the button and the unlock event,
 * each unlock fills the title, body and crown labels. It then starts a coroutine that opens the
 * panel and closes it after five real-time seconds, unless a press closed it first. Opening and
 * closing go through SetAchievementPanelOpen, which pauses or unpauses and plays the in or out
 * tweens. The _isOpen flag makes a repeated call in the same direction do nothing.
 */
using UnityEngine;
using System.Collections;

public class AchievementPanel : GuiPanel
{
    public UITweener[] achievementAnimateIn;
    public UITweener[] achievementAnimateContIn;
    public UITweener[] achievementAnimateOut;

    private bool _isOpen;
    public UILabel titleLabel;
    public UILabel bodyLabel;
    public UILabel crownLabel;

    public string titleText = "title";
    public string bodyText = "body";

    public BoxCollider achievementCollider;

    public UIButton achievementButton;

    public void InitAchievementPanel()
    {
        UIEventListener.Get(achievementButton.gameObject).onClick += (GameObject go) =>
        {
            HandleAchievementPress();
        };

        // Removing before adding keeps exactly one subscription even if InitAchievementPanel runs
        // more than once.
        AchievementManager.OnAchievementUnlocked -= HandleAchievementEarned;
        AchievementManager.OnAchievementUnlocked += HandleAchievementEarned;

        gameObject.SetActive(true);

    }

    private void OnDestroy()
    {
        AchievementManager.OnAchievementUnlocked -= HandleAchievementEarned;
    }

    public IEnumerator CallAchievementAnimate()
    {

        GuiManager.PlayTweenArray(achievementAnimateIn);
        SetAchievementPanelOpen(true);

        // Time.realtimeSinceStartup keeps advancing regardless of Time.timeScale, so the five
        // seconds are real time even while paused.
        float start = Time.realtimeSinceStartup;
        while (Time.realtimeSinceStartup < start + 5)
            yield return null;

        // A press during the wait has already closed the panel, so the timed close is skipped and
        // Unpause is not repeated.
        if (_isOpen)
        {
            SetAchievementPanelOpen(false);
        }
    }

    private void HandleAchievementEarned(AchievementData data)
    {
        titleLabel.text = data.Title;
        bodyLabel.text = data.Description;
        crownLabel.text = "[crown] " + data.CrownReward.ToString();
        

        StartCoroutine(CallAchievementAnimate());
    }

    private void HandleAchievementPress()
    {
        DalvarenDebug.Log("Handled Achievement press", DalvarenDebug.Priority.Low);

        SetAchievementPanelOpen(false);
        GuiManager.PlayTweenArray(achievementAnimateOut);
    }

    private void SetAchievementPanelOpen(bool open)
    {
        if (_isOpen == open) return;

        _isOpen = open;

        if (open)
        {
            PauseManager.Pause();
            GuiManager.PlayTweenArray(achievementAnimateIn);
        }
        else
        {
            PauseManager.Unpause();
            GuiManager.PlayTweenArray(achievementAnimateOut);
        }
    }
}
