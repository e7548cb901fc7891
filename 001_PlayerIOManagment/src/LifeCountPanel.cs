/*
 * Tracks the match's misses with a row of life icons and a sliding panel. While enabled it listens
 * to the match state's OnChange event. The panel slides in when misses are between one and three
 * and out otherwise. When the miss count differs from the last value seen, the icon at the new
 * count is brightened or the one above it is dimmed. Each icon changes by retargeting its
 * TweenAlpha and restarting it. Update shows the one-based scenario number out of the scenarios
 * per match.
 */
using UnityEngine;

public class LifeCountPanel : MonoBehaviour
{
    public int previousMisses = 0;
    [HideInInspector]
    public bool _isOpen = false;
    public bool _isPanelOpen = false;

    public UITweener[] slidePanelAnimation;
    public UITweener[] livesPanelAnimation;
    public UITweener[] lifeAnimations;

    public UILabel scoreLabel;

    public void Update()
    {
        // currentScenario is zero-based, so scenario 0 displays as 1.
        int scenario = StageManager.matchStateData.currentScenario + 1;
        scoreLabel.text = "[ffffff]" + scenario  + " [c24b00]/ " + StageManager.matchStateData.ScenariosPerMatch;
    }

    public void OnEnable()
    {
        StageManager.matchStateData.OnChange += HandleShotTaken;

        // Starting at zero means the first OnChange compares against no misses.
        previousMisses = 0;

        ResetLives();
    }

    public void OnDisable()
    {
        StageManager.matchStateData.OnChange -= HandleShotTaken;
        if (_isOpen) HidePanel();
        ToggleLivesPanelOpen(false);
    }

    public void ToggleLivesPanelOpen(bool direction)
    {
        foreach (UITweener anim in livesPanelAnimation)
        {
            anim.Play(direction);
        }

        if (direction == true) _isPanelOpen = true;
        if (direction == false) _isPanelOpen = false;
    }

    public void ResetLives()
    {
        for (int i = 0; i < lifeAnimations.Length; i++)
        {
            UITweener t = lifeAnimations[i];

            // Each life animation object must carry a TweenAlpha; the 0.01 second duration makes
            // this reset to the dim 0.3 alpha almost instant.
            TweenAlpha ta = t.gameObject.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
            ta.to = 0.3f;
            ta.duration = 0.01f;
            ta.Reset();
            ta.enabled = true;
        }

        _isPanelOpen = true;
    }

    public void ShowLife(int x)
    {
        // The tutorial is requested only while the zero-based scenario index is below 9.
        if(Singleton<StageManager>.Instance._matchStateData.currentScenario < 9) {
            Singleton<TutorialManager>.Instance.StartTutorial("TutorialLifeCount");
        }
        DalvarenDebug.Log("animating " + x, DalvarenDebug.Priority.Low);

        // x is a one-based life number, so it must lie between 1 and lifeAnimations.Length.
        UITweener t = lifeAnimations[x-1];

        TweenAlpha ta = t.gameObject.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
        ta.to = 1f;
        ta.Reset();
        ta.enabled = true;
    }

    public void HideLife(int x)
    {
        DalvarenDebug.Log("animating " + x, DalvarenDebug.Priority.Low);

        UITweener t = lifeAnimations[x-1];

        TweenAlpha ta = t.gameObject.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
        ta.to = 0.3f;
        ta.Reset();
        ta.enabled = true;
    }

    public void ShowPanel()
    {
        if (_isOpen) return;

        DalvarenDebug.Log("ShowingPanel", DalvarenDebug.Priority.Low );

        for (int i = 0; i < lifeAnimations.Length; i++)
        {
            UITweener t = lifeAnimations[i];

            TweenAlpha ta = t.gameObject.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
            ta.to = 0.3f;
            ta.duration = 0.5f;
            ta.Reset();
            ta.enabled = true;
        }

        foreach (UITweener anim in slidePanelAnimation)
        {
            anim.Play(true);
        }

        _isOpen = true;
    }

    public void HidePanel()
    {
        if (!_isOpen) return;

        DalvarenDebug.Log("HidingPanel", DalvarenDebug.Priority.Low);

        for (int i = 0; i < lifeAnimations.Length; i++)
        {
            UITweener t = lifeAnimations[i];

            TweenAlpha ta = t.gameObject.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
            ta.to = 0f;
            ta.duration = 0.5f;
            ta.Reset();
            ta.enabled = true;
        }

        foreach (UITweener anim in slidePanelAnimation)
        {
            anim.Play(false);
        }

        _isOpen = false;
    }


    private void HandleShotTaken(MatchChangeType type)
    {
        // Misses of 1 to 3 show the panel; 0, or 4 and more, hide it.
        if(StageManager.matchStateData.matchScoreRecord.Misses <= 0)
        {
           HidePanel();
           DalvarenDebug.Log("---hide", DalvarenDebug.Priority.Low);
        }
        else if(StageManager.matchStateData.matchScoreRecord.Misses >= 4)
        {
           HidePanel();
           DalvarenDebug.Log("---hide", DalvarenDebug.Priority.Low);
        }
        else
        {
            ShowPanel();
            DalvarenDebug.Log("---show", DalvarenDebug.Priority.Low);
        }

        // Only a change is acted on: going from 1 to 2 misses brightens icon 2 through
        // ShowLife(2), and going from 2 to 1 dims icon 2 through HideLife(2).
        if (previousMisses == StageManager.matchStateData.matchScoreRecord.Misses) return;
        if (previousMisses < StageManager.matchStateData.matchScoreRecord.Misses)
        {
           ShowLife(StageManager.matchStateData.matchScoreRecord.Misses);
        }
        else if (previousMisses > StageManager.matchStateData.matchScoreRecord.Misses)
        {
            HideLife(StageManager.matchStateData.matchScoreRecord.Misses + 1);
        }
        else
        {
            DalvarenDebug.Log("This should not be called: life count panel -  handle shot taken", DalvarenDebug.Priority.Low);
        }

        previousMisses = StageManager.matchStateData.matchScoreRecord.Misses;

    }

    public void Deinit()
    { }
}
