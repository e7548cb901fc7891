/*
 * Drives the home menu. Start turns each button click into a public event for another component to
 * handle; the clothing alert marker raises OnLockerRoom like the locker room button. Each time the
 * panel is shown, the career progress bar and the clothing alert are refreshed. _hasAnimatedIn,
 * set when the tween-in completes, decides whether assigning ClothingAlertItemName refreshes the
 * alert straight away.
 */
using System;
using UnityEngine;

public class HomePanel : GuiPanel
{
    public UITable buttonTable;

    public UIButton singlePlayer;
    public UIButton challenge;
    public UIButton lockerRoom;
    public UIButton blitz;
    public UIButton vault;
    public UIButton leaderboard;
    public UILabel progressLabel;
    public UISlider progressBar;
    public UILabel bugReportLink;
    public GameObject blitzAlertMarker;
    public GameObject clothingAlertMarker;
    public UISprite clothingAlertSprite;
    public string _clothingAlertItemName;
    /// <summary>
    /// Set once the tween-in finishes. Before that, the ClothingAlertItemName setter stores the
    /// name without touching the marker.
    /// </summary>
    private bool _hasAnimatedIn = false;

    public event Action OnSinglePlayer;
    public event Action OnChallenge;
    public event Action OnLockerRoom;
    public event Action OnBlitz;
    public event Action OnVault;
    public event Action OnLeaderboard;
    public event Action OnBugReport;

    void Start()
    {
        UIEventListener.Get(singlePlayer.gameObject).onClick += (GameObject go) =>
        {
            OnSinglePlayer();
        };

        UIEventListener.Get(lockerRoom.gameObject).onClick += (GameObject go) =>
        {
            OnLockerRoom();
        };

        UIEventListener.Get(clothingAlertMarker).onClick += (GameObject go) =>
        {
            OnLockerRoom();
        };

        UIEventListener.Get(blitz.gameObject).onClick += (GameObject go) =>
        {
            OnBlitz();
        };

        UIEventListener.Get(vault.gameObject).onClick += (GameObject go) =>
        {
            OnVault();
        };

        UIEventListener.Get(leaderboard.gameObject).onClick += (GameObject go) =>
        {
            OnLeaderboard();
        };

        UIEventListener.Get(bugReportLink.gameObject).onClick += (GameObject go) =>
        {
            OnBugReport();
        };

        UIEventListener.Get(challenge.gameObject).onClick += (GameObject go) =>
        {
            OnChallenge();
        };

        OnTweenInComplete += HandleOnTweenInComplete;
    }

    protected override void OnShown()
    {
        UpdateUI();
    }

    void HandleOnTweenInComplete()
    {
        _hasAnimatedIn = true;
        UpdateClothingAlert();
    }

    /// <summary>
    /// The percentage comes from the real progress values, but the label is rescaled against a
    /// fixed total of 1283. For example, 50 of 200 gives 0.25, which displays as 320/1283 (0.25 ×
    /// 1283 = 320.75, truncated). The bar uses the unscaled 0.25.
    /// </summary>
    public void UpdateUI()
    {
        int careerTotal = 0;
        int careerScore = 0;
        Singleton<StageManager>.Instance.GetCarreerProgress(out careerTotal, out careerScore);
        float percentage = (float)careerScore / (float)careerTotal;
        careerTotal = 1283;
        careerScore = (int)(percentage * 1283);
        progressLabel.text = careerScore.ToString() + "/" + careerTotal.ToString();
        progressBar.sliderValue = percentage;

        UpdateClothingAlert();
    }

    public void SetBlitzAlert(bool isBlitzAlert)
    {
        blitzAlertMarker.SetActive(isBlitzAlert);
    }

    public string ClothingAlertItemName
    {
        get
        {
            return _clothingAlertItemName;
        }
        set
        {
            _clothingAlertItemName = value;
            if (_hasAnimatedIn)
            {
                UpdateClothingAlert();
            }
        }
    }

    /// <summary>
    /// The marker appears only if all three hold: a name is set, it differs from
    /// Data.Persistent.lastClothingAlert, and numTimesEnteringTheHomeMenu is at least 20. The
    /// sprite is drawn at 60% of its pixel-perfect size.
    /// </summary>
    private void UpdateClothingAlert()
    {
        if (String.IsNullOrEmpty(_clothingAlertItemName))
        {
            clothingAlertMarker.SetActive(false);
            return;
        }
        if (Data.Persistent.lastClothingAlert == _clothingAlertItemName)
        {
            //No change, no need to alert.
            clothingAlertMarker.SetActive(false);
            return;
        }
        if (Data.Persistent.numTimesEnteringTheHomeMenu < 20)
        {
            clothingAlertMarker.SetActive(false);
            return;
        }
        // We have a new item to announce.
        clothingAlertMarker.SetActive(true);
        clothingAlertSprite.spriteName = _clothingAlertItemName;
        clothingAlertSprite.MakePixelPerfect();
        clothingAlertSprite.transform.localScale = clothingAlertSprite.transform.localScale * 0.6f;
    }

    public void DisableChallengeMode()
    {
        challenge.gameObject.SetActive(false);        
        // Asks the table to lay out again, so the remaining buttons close the gap left by the
        // hidden one.
        buttonTable.repositionNow = true;
    }
}
