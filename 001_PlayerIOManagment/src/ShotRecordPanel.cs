/*
 * Shows goals out of scenarios per match in two labels refreshed every frame. Init waits one
 * second and then plays the label in-tweens when the panel is active; otherwise it only logs a
 * warning.
 */
using UnityEngine;
using System.Collections;

public class ShotRecordPanel : GuiPanel
{
    public UITweener[] labelAnimateIn;
    public UITweener[] labelAnimateOut;

    public UILabel scoreLabel;
    public UILabel scoreLabelDoop;


    public override void Init()
    {
        // Unity cannot start a coroutine on an inactive GameObject, so an inactive panel only
        // logs.
        if (gameObject.activeSelf == true)
        {
            StartCoroutine(HandleTimerStartAnimation());
        }
        else
        {
            DalvarenDebug.LogWarning("Panel - Shots not active.", DalvarenDebug.Priority.Low);
        }
    }

    public IEnumerator HandleTimerStartAnimation()
    {
        yield return new WaitForSeconds(1.0f);
        GuiManager.PlayTweenArray(labelAnimateIn);
    }

    public void Update()
    {
        scoreLabel.text = "[ffffff]" + StageManager.matchStateData.goals + " / " + StageManager.matchStateData.ScenariosPerMatch;
        scoreLabelDoop.text = "[ffffff]" + StageManager.matchStateData.goals + " / " + StageManager.matchStateData.ScenariosPerMatch;
    }
}
