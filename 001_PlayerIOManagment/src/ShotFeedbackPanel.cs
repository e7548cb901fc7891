/*
 * Shows per-shot feedback. HandleOnGoal shows the goal banner with a streak-based phrase and,
 * above one goal, the streak count. HandleOnMiss shows the miss label, and each positive recorded
 * score shows a "+ n" feedback label at the global score button. Each animation replays by
 * resetting and playing every tweener found on the banner or miss label. Update moves the whole
 * panel down while a reward popup was activated within the last two seconds.
 */
using UnityEngine;
using System;

public class ShotFeedbackPanel : GuiPanel
{
    public UILabel streakCountLabel;
    public UILabel goalLabel;
    public GameObject successObject;
    public GameObject streakObject;

    public UILabel missLabel;
    public UILabel scoreLabel;

    private UITweener[] successAnims;
    private UITweener[] missAnims;

    private string[,] _streakText;

    protected override void Awake()
    {
        ScenarioScoreRecord.OnScoreRecorded += HandleOnScore;

        successAnims = successObject.GetComponents<UITweener>();
        missAnims = missLabel.gameObject.GetComponents<UITweener>();

        // The starting position is stored so Update always offsets from it and never drifts.
        _initialPosition = this.transform.localPosition;

        // Ten rows indexed by streak length, three phrases per row, each translated once here.
        _streakText = new string[,] {
            { L.C("GOAL!"), L.C("GOAL!"), L.C("GOAL!") },
            { L.C("KEEP IT UP!"), L.C("WAY TO GO!"), L.C("GOOD JOB!") },
            { L.C("GREAT PLAY!"), L.C("SWEET!"), L.C("SO GOOD!") },
            { L.C("YOU'RE FANTASTIC!"), L.C("AMAZING!"), L.C("UNBELIEVABLE!")},
            { L.C("MUY EXCELLENTE!"), L.C("DIOS MIO!"), L.C("FANTASTICO!")},
            { L.C("YOU'RE INCREDIBLE"), L.C("MARVELOUS!"), L.C("WHO ARE YOU?!")},
            { L.C("STILL...GOING?!"), L.C("THIS IS LOCO!"), L.C("IMPOSSIBLE!")},
            { L.C("ARE YOU REAL?!?!"), L.C("CRAZY GOOD!"), L.C("EXTRAORDINARY!!")},
            { L.C("OMGEEZERS!!!"), L.C("TOTES AMAZEBALLS!!!"), L.C("AWESOME SAUCE!!!")},
            { L.C("PERFECTION"), L.C("PERFECTION"), L.C("PERFECTION")}
        };
    }

    public void HandleOnGoal()
    {
        streakObject.SetActive(StageManager.matchStateData.goalStreak > 1);

        streakCountLabel.text = StageManager.matchStateData.goalStreak.ToString();
        goalLabel.text = GetStreakText();

        successObject.SetActive(true);  
        foreach (UITweener anim in successAnims)
        {
            anim.Reset();
            anim.Play(true);
        }
    }

    void HandleOnSuccessAnimFinished(UITweener tween)
    {
        successObject.SetActive(false);
    }

    public void HandleOnMiss()
    {
        missLabel.gameObject.SetActive(true);

        foreach (UITweener anim in missAnims)
        {
            anim.Reset();
            anim.Play(true);
        }
    }

    public void HandleOnMissAnimFinished()
    {
        missLabel.gameObject.SetActive(false);
    }

    string GetStreakText()
    {
        // Streak 1 uses row 0, streaks of 10 or more use the last row, and 0 or less clamps to row
        // 0. The int Random.Range excludes 3, giving columns 0 to 2.
        var scoreIndex = Mathf.Clamp(StageManager.matchStateData.goalStreak - 1, 0, _streakText.GetLength(0) - 1);
        var randomIndex = UnityEngine.Random.Range(0, 3);
        return _streakText[scoreIndex, randomIndex];
    }

    public void HandleOnScore(int newScore)
    {
        // Zero and negative scores show nothing.
        if (newScore <= 0)
            return;

        var scoreString = "+ " + newScore.ToString();

        Singleton<GuiManager>.Instance.ShowFeedbackLabel(Singleton<GlobalPanel>.Instance.scoreButton, scoreLabel, scoreString);
    }

    Vector3 _initialPosition;

    public void Update()
    {
        const float duration = 2f;

        // For example a popup at t = 10 keeps the panel 150 units lower until t = 12.
        if (RewardPopupPanel.lastActivated + duration > Time.realtimeSinceStartup)
        {
            this.transform.localPosition = (_initialPosition + new Vector3(0, -150, 0));
        }
        else
        {
            this.transform.localPosition = (_initialPosition);
        }      
    }

    public void Deinit()
    {
        successObject.SetActive(false);
        
        missLabel.gameObject.SetActive(false);
    }
}
