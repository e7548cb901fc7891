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

    private void HandleOnAchievementUnlocked(AchievementData obj)
    {
        DalvarenDebug.Log("Handle Achievement Unlock Event - " + obj.type, DalvarenDebug.Priority.Low);
        title.text = obj.Title;
        body.text = obj.Description;
    }

    private void PlayTween()
    {
        GuiManager.PlayTweenArray(tweenAlpha);
        GuiManager.PlayTweenArray(tweenScale);
    }
}
