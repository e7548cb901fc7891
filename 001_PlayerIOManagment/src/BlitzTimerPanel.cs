/*
 * Shows the remaining match time as minutes and seconds, rebuilt every frame from StageManager's
 * match state, with a colour tag added once five or fewer seconds remain. Each time the panel is
 * enabled it waits 0.6 seconds and then plays the timer tweens forward.
 */
using UnityEngine;
using System.Collections;
using System;

public class BlitzTimerPanel : UIPanel
{
    public string timeString;
    public UITweener[] timerAnimate;

    public UILabel timeLabel;

	public void OnEnable ()
    {
        StartCoroutine(HandleTimerStartAnimation());
	}
	
    public IEnumerator HandleTimerStartAnimation()
    {
        yield return new WaitForSeconds(.6f);
        ToggleTimerOpen(true);
    }

	// Update is called once per frame
	public void Update ()
    {
        TimeSpan timeSpanRemaining = TimeSpan.FromSeconds(StageManager.matchStateData.TimeRemaining);
		// For example 75.4 seconds becomes 1 minute 15 seconds and shows 01:15; only the Minutes
		// and Seconds components are used, so whole hours are not shown.
		timeString = string.Format("{0:D2}:{1:D2}", timeSpanRemaining.Minutes, timeSpanRemaining.Seconds);

        if (StageManager.matchStateData.TimeRemaining <= 5)
        {
            timeLabel.text = ("[ff0000]" + timeString);
        }
        else
        {
            timeLabel.text = timeString;
        }
	}

    public void ToggleTimerOpen(bool direction)
    {
        foreach (UITweener anim in timerAnimate)
        {
            anim.Play(direction);
        }
    }

    public void Deinit()
    {}
}
