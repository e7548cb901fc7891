/*
 * Keeps two labels in step with the static achievement-unlocked event: the handler is attached in
 * Awake and removed in OnDestroy, and each unlock copies the achievement's title and description
 * into the labels. PlayTween plays the alpha and scale tween arrays through GuiManager.
 */
using UnityEngine;

public class AchievementFeedbackPanel : GuiPanel
{
    public UILabel title;
    public UILabel body;
    public TweenAlpha[] tweenAlpha;
    public TweenScale[] tweenScale;

    protected override void Awake()
    {
        base.Awake();

        AchievementManager.OnAchievementUnlocked += HandleOnAchievementUnlocked;
    }

    private void OnDestroy()
    {
        AchievementManager.OnAchievementUnlocked -= HandleOnAchievementUnlocked;
    }

    private void HandleOnAchievementUnlocked(AchievementData achievement)
    {
        DalvarenDebug.Log("Handle Achievement Unlock Event - " + achievement.type, DalvarenDebug.Priority.Low);
        title.text = achievement.Title;
        body.text = achievement.Description;
    }

    private void PlayTween()
    {
        GuiManager.PlayTweenArray(tweenAlpha);
        GuiManager.PlayTweenArray(tweenScale);
    }
}
