/*
 * Runs the screen shown before a blitz. It loads blitz data from the server, and when no blitz is
 * open it counts down to the next play time and refreshes when that time comes. Each refresh
 * stalls the UI and fetches blitz data. The handler then stores it in StageManager, claims the
 * last blitz's winnings if this player won, and fetches the retry price before filling in the
 * panel. Pressing play starts a blitz directly when one is open, and otherwise buys a retry with
 * crowns. Menu music is started on entry and follows the audio setting through the audio
 * controller's disable event.
 */
using System;
using UnityEngine;

public class BlitzPreMatchLogic : StateBase 
{
    /// <summary>
    /// Reads and writes the StageManager singleton, so BlitzLogic sees the data that was fetched
    /// here.
    /// </summary>
    private BlitzData blitzData 
    { 
        get 
        { 
            return Singleton<StageManager>.Instance.blitzData;  
        }
        set 
        { 
            Singleton<StageManager>.Instance.blitzData = value;  
        }
    }
    public BlitzPreMatchPanel      pmPanel;

    private int retryCost;
    private DateTime nextPlayTime;
    private bool refreshingData;
    /// <summary>
    /// Seconds between countdown checks in Update.
    /// </summary>
    private readonly float updateFrequency = 1f;
    /// <summary>
    /// Extra seconds added to the server's wait before refreshing.
    /// </summary>
    private readonly int timerDelay = 5; 
    /// <summary>
    /// Starts at updateFrequency, so the first Update that can check does so at once.
    /// </summary>
    private float timeSinceLastUpdate = 1f;

    protected override  void  OnAwake()
    {
        base.OnAwake();
        pmPanel.OnPlayClicked += HandleOnPlayClicked;
        // Both panel buttons go to the same handler.
        pmPanel.OnFinishClicked += HandleOnPlayClicked;
    }

    void Update()
    {
        if(!isRunning)
            return;

        if (Input.GetKeyDown(KeyCode.Escape) && !Singleton<TutorialManager>.Instance.IsTutorialActive) 
        {
            GlobalPanel.ChangeToHomeState();
        }

        // Counting stops while a refresh is pending, so no second request starts before the first
        // returns.
        if(!refreshingData && blitzData != null && !blitzData.canDoBlitz)
        {
            if(timeSinceLastUpdate >= updateFrequency)
            {
                timeSinceLastUpdate = 0;
                if (System.DateTime.Now >= nextPlayTime)
                {
                    Refresh();
                }
                else
                {
                    pmPanel.SetTimeSpan(nextPlayTime - System.DateTime.Now);
                }
            }
            else
            {
                // The time only builds up on frames with no check, so a check happens on the first
                // frame after at least one second has passed.
                timeSinceLastUpdate += Time.deltaTime;
            }
        }
    }

    void Refresh()
    {
        DalvarenDebug.Log("Blitz Prematch Refresh", DalvarenDebug.Priority.Low);
        refreshingData = true;
        Singleton<GuiManager>.Instance.SetStallPanelActive(true);
        pmPanel.SetNeutralState();
        PlayerIOManager.Database.GetBlitzData(HandleOnBlitzDataReceived);
    }

    protected void HandleOnBlitzDataReceived(BlitzData blitzData)
    {
        // For example, secondsToBlitz of 60 gives a refresh about 65 seconds from now.
        nextPlayTime = DateTime.Now.AddSeconds(blitzData.secondsToBlitz + timerDelay);
        this.blitzData = blitzData;
        StageManager.currentStage = (Stage)blitzData.randomBlitz.stage;
        StageManager.CurrentMatchType = MatchData.Type.Blitz;
        // The last blitz's winner claims its reward package.
        if (!string.IsNullOrEmpty(blitzData.lastWinner) && (blitzData.lastWinner == PlayerIOManager.AuthenticatedConnection.Alias || blitzData.lastWinner == PlayerIOManager.AuthenticatedConnection.Username))
            PlayerIOManager.AuthenticationWrapper.ClaimBlitzWinnings(ok => { if (ok) PlayerIOManager.AuthenticatedConnection.RefreshVault(); });
        // The refresh only ends in this price callback, which re-enables countdown checks and
        // removes the stall panel.
        PlayerIOManager.Database.GetItemPrice("BlitzRetry", (int price) =>
        {
            retryCost = price;
            // Setting the timer to the full period makes the next Update check at once instead of
            // waiting a second.
            timeSinceLastUpdate = updateFrequency;
            pmPanel.SetData(blitzData.canDoBlitz, blitzData.rewardPackage, retryCost);
            refreshingData = false;
            Singleton<GuiManager>.Instance.SetStallPanelActive(false);
        });

        // The panel is shown before the price arrives, and SetNeutralState in Refresh covers the
        // wait.
        pmPanel.Show();
    }
      
    protected override void Init()
    {
        base.Init();
        GlobalPanel.SetStyles(default(GlobalPanel.Style));
        SingletonMonoBehaviour<AudioController>.Instance.OnDisableAudio += HandleOnDisableAudio;

        StartMenuMusic();

        // The preview always loads the World stage image, whatever stage the blitz data gives.
        pmPanel.stagePreviewTexture.mainTexture = Resources.Load("StagePreviews/"+ Stage.World.ToString() + "StageBG") as Texture;
        Refresh();
    }

    protected override void DeInit()
    {
        base.DeInit();        
        pmPanel.Hide(true);
        SingletonMonoBehaviour<AudioController>.Instance.OnDisableAudio -= HandleOnDisableAudio;
    }

    protected void HandleOnPlayClicked()
    {
        // Clicks are ignored until the first blitz data has arrived.
        if (blitzData == null)
            return;

        if (blitzData.canDoBlitz)
        {
            if (!SingletonMonoBehaviour<AudioController>.Instance.DisableAudio) AudioController.Play("VO Good Luck");
            fsm.ChangeState(States.Blitz);
        }
        else
        {
            // For example, with a retry cost of 10 and 8 crowns the crown store offer appears, and
            // the retry is not bought.
            if (retryCost > PlayerIOManager.UserData.Crowns)
            {
                GuiManager.Instance.Popup.ShowPanel(L.C("You don't have enough crowns, purchase some?"), L.C("YES"), () => 
                {
                    GuiManager.Instance.crownStorePopup.Open(null);
                }, 
                "NO", null, true, false);
            }
            else
            {
                GuiManager.Instance.SetStallPanelActive(true);
                PlayerIOManager.AuthenticationWrapper.BuyBlitzRetry((result) =>
                {
                    Singleton<GuiManager>.Instance.SetStallPanelActive(false);
                    if (!result)
                    {
                        DalvarenDebug.LogError(L.C("Failed to buy a rebuy in Blitz"), DalvarenDebug.Priority.Always);
                    }
                    else
                    {
                        PlayerIOManager.AuthenticatedConnection.RefreshVault();
                        if (!SingletonMonoBehaviour<AudioController>.Instance.DisableAudio) AudioController.Play("VO Good Luck");
                        fsm.ChangeState(States.Blitz);
                    }
                });
            }
        }
    }

    void HandleOnDisableAudio(bool disabled)
    {
        if (disabled)
        {
            AudioController.StopAll();
        }
        else
        {
            if (AudioController.IsPlaying("Main Menu Music"))
                AudioController.Stop("Main Menu Music");
            StartMenuMusic();
        }
    }

    /// <summary>
    /// Stops any other music in the Music category and starts the menu track only if it is not
    /// already playing, so it does not restart when it is already on.
    /// </summary>
    void StartMenuMusic()
    {
        if (SingletonMonoBehaviour<AudioController>.Instance.DisableAudio)
            return;

        var audioObjects = AudioController.GetPlayingAudioObjectsInCategory("Music");
        foreach (var audioObject in audioObjects)
        {
            if (audioObject.audioID != "Main Menu Music")
                audioObject.Stop();
        }
        if (!AudioController.IsPlaying("Main Menu Music"))
            AudioController.Play("Main Menu Music");
    }
}
