/*
 * Runs the app's loading state. It plays the intro movie with the UI hidden and the screen in
 * landscape, then restores portrait and the UI, waits initDelay seconds and starts the PlayerIO
 * connection. HandleInitFinished gets the result and either routes onward or offers a retry. A
 * TimeOut coroutine logs at 60, 120 and 180 seconds and ends in a quit popup, and the OnTimedOut
 * event leads to the same popup.
 */
using UnityEngine;
using System.Collections;

public class LoadingLogic : StateBase
{
	public LoadingPanel panel;
	public Mannequin mannequin;
	
	public GameObject kov;
	
	/// <summary>
	/// Seconds DelayedInit waits after the movie and the UI restore before connecting.
	/// </summary>
	public float initDelay = 0.75f;
	
	private GameObject uiRoot;

	protected override void OnAwake()
	{
		// The event is static, so the handler is removed again in OnDestroy to stop it reaching a
		// destroyed object.
		PlayerIOManager.OnTimedOut += TimedOut;
	}
	
	void OnDestroy()
	{
		PlayerIOManager.OnTimedOut -= TimedOut;
	}
	
    protected override void Init()
    {
		// Cached so PlayVideo can hide and reshow the whole UI around the movie; GameObject.Find
		// only finds an active object with this name.
		uiRoot = GameObject.Find("[UI]");
		GlobalPanel.SetStyles(GlobalPanel.Style.Off);
        StartCoroutine(PlayVideo());
    }
	
	void TimedOut()
	{
		// StopCoroutine with a string only stops a coroutine started by name, which is how
		// DelayedInit starts TimeOut.
		StopCoroutine("TimeOut");
		DidTimeOut();
	}
	
	IEnumerator PlayVideo()
	{
		yield return null; // Needed to cleanly switch orientation
		uiRoot.SetActive(false);
		yield return null;
		Screen.orientation = ScreenOrientation.LandscapeRight;
		yield return new WaitForSeconds(0.25f);
		yield return null; // Needed to cleanly switch orientation
		// Unity pauses during full-screen movie playback, so the steps after this run once the
		// movie ends or a touch cancels it.
		Handheld.PlayFullScreenMovie("Intro.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput, FullScreenMovieScalingMode.AspectFit);
		yield return new WaitForSeconds(0.25f);
		yield return null; // Needed to cleanly switch orientation
		Screen.orientation = ScreenOrientation.Portrait;
		yield return null; // Needed to cleanly switch orientation
		uiRoot.SetActive(true);
		yield return null;
		StartCoroutine(DelayedInit(initDelay));
	}

    IEnumerator DelayedInit(float delay)
    {
        yield return new WaitForSeconds(delay);
		kov.SetActive(true);
		GlobalPanel.SetStyles(GlobalPanel.Style.CloseOff, GlobalPanel.Style.TopBarOff);
		
        // The base state starts only now, after the movie and the delay.
        base.Init();
        PlayerIOManager.Init(HandleInitFinished);
        // Must be started by name, because TimedOut and HandleInitFinished both stop it with the
        // string overload.
        StartCoroutine("TimeOut");
        panel.Show(true);
    }
    
    
    IEnumerator TimeOut()
    {
        // Three 60-second waits put the logs at 60, 120 and 180 seconds after the connection
        // starts; only the last ends in the quit popup.
        yield return new WaitForSeconds(60.0f);
        System.Collections.Generic.Dictionary<string, string> extraData = PlayerIOManagment.PlayerIOAuthentication.GetExtraData();
        PlayerIOManager.AuthenticatedConnection.Client.ErrorLog.WriteError("User took a while loading application (60 sec)", "User Info", "TimeOut();", extraData);

        yield return new WaitForSeconds(60.0f);
        extraData = PlayerIOManagment.PlayerIOAuthentication.GetExtraData();
        PlayerIOManager.AuthenticatedConnection.Client.ErrorLog.WriteError("User took a while loading application (120 sec)", "User Info", "TimeOut();", extraData);

        yield return new WaitForSeconds(60.0f);
        extraData = PlayerIOManagment.PlayerIOAuthentication.GetExtraData();
        PlayerIOManager.AuthenticatedConnection.Client.ErrorLog.WriteError("User timed out loading application (180 sec)", "User Info", "TimeOut();", extraData);
        DidTimeOut();
    }

    void DidTimeOut()
    {
        BugReporter.PrepareReport(true);
        // Close quits and then kills the process, so the app cannot go on from this popup.
        Singleton<GuiManager>.Instance.popupPanel.ShowPanel(L.C("We're sorry, we are experiencing connectivity issues. Please wait a few minutes and try again."), L.C("Close"), () => { Application.Quit(); System.Diagnostics.Process.GetCurrentProcess().Kill(); }, false);
    }
    

    private void ShowLoopWindow(string message, string link)
    {
        Singleton<GuiManager>.Instance.popupPanel.ShowPanel(message, () => { Application.OpenURL(link); ShowLoopWindow(message, link); }, false);
    }	

    protected override void DeInit()
    {
        base.DeInit();
        panel.Hide(true);
    }
	
	void HandleInitFinished(bool result)
    {
        DalvarenDebug.Log("HandleInitFinished: " + result, DalvarenDebug.Priority.Low);
        Debug.Log("Server code Version: "+PlayerIOManager.AuthenticatedConnection.Version);
        if (result)
        {
            Singleton<PrizeManager>.Instance.UpdateListings();
            Flurry.LogEvent("Player IO initialized");
            mannequin.LoadOutfitDataFromDatabase();
            ApplyUserSettings();
            FinishLoading();
        }
        else
        {
            // RETRY calls PlayerIOManager.Init again with this same handler; TimeOut is not
            // started again for the retry.
            Singleton<GuiManager>.Instance.Popup.ShowPanel(L.C("Failed to connect to server"), L.C("RETRY"), HandleRetryClicked, false);
        }
        // Runs after both success and failure, so no timeout log or popup follows a result.
        StopCoroutine("TimeOut");
    }

    private void FinishLoading()
    {
        Flurry.LogEvent("Finished Logo train");
        // An unfinished first-time flow comes first, then guest accounts go to account creation,
        // and all other users go home.
        if (!Data.Persistent.hasFinishedFTUE)
        {			
            Singleton<FTUEManager>.Instance.StartFTUE();
        }
        else if (PlayerIOManager.AuthenticatedConnection.IsGuestAccount)
        {
            fsm.ChangeState(States.AccountCreation);
        }
        else
        {
            Flurry.LogEvent("User already logged in");
            fsm.ChangeState(States.Home);
        }
    }
    private void HandleRetryClicked()
    {
        PlayerIOManager.Init(HandleInitFinished);
    }

    private void ApplyUserSettings()
    {
        // Audio is disabled when isAudioEnabled is false, and the version label shows only when
        // debug overlays are on.
        SingletonMonoBehaviour<AudioController>.Instance.DisableAudio = !Data.Persistent.isAudioEnabled;
        Singleton<GlobalPanel>.Instance.versionLabel.gameObject.SetActive(Data.Persistent.showDebugOverlays);
    }
}
