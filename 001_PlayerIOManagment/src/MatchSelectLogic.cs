/*
 * Runs the match selection screen for the current stage. Init requests the stage's match data;
 * HandleMatchInfo stores it on StageManager, shows the panel and then requests social data, which
 * fills the panel's overlay. Choosing a match sets the match, career type and intro flag on
 * StageManager and then changes to the single-player state. Back or Escape returns to stage
 * select, and menu music starts, fades and follows the audio toggle.
 */
using UnityEngine;

public class MatchSelectLogic : StateBase
{
	public MatchSelectPanel panel;
    public SinglePlayerLogic singlePlayerLogic;
    
    protected override void OnAwake()
    {
        panel.OnMatchButtonPressed += OnMatchButtonPressed;
        panel.OnBackButtonPressed += HandleOnBackButtonPressed;
    }
    
    private void Update()
    {
        // Escape acts like the back button unless a tutorial is active or the state isn't running.
        if (isRunning && Input.GetKeyDown(KeyCode.Escape) && !Singleton<TutorialManager>.Instance.IsTutorialActive)
        {
            HandleOnBackButtonPressed();
        }
    }
	
	public void OnMatchButtonPressed(int id)
	{
        DalvarenDebug.Log("Match ID: " + id, DalvarenDebug.Priority.Low);
		// The match ID, career type and intro flag are all set before the state change.
		StageManager.currentMatch = id;
        StageManager.CurrentMatchType = MatchData.Type.Career;
        StageManager.shouldIntroduceStage = true;
		fsm.ChangeState(States.SinglePlayer);
	}
	
	protected override void Init ()
	{
        base.Init ();
		PlayerIOManager.Database.GetStageData(StageManager.currentStage, HandleMatchInfo);
        SingletonMonoBehaviour<AudioController>.Instance.OnDisableAudio += HandleOnDisableAudio;
        StartMenuMusic();
	}

    void HandleMatchInfo(MatchInfo[] matches)
    {
        StageManager.CurrentStageMatchInfo = matches;
        // The old overlay is cleared before showing, and social data is requested only after the
        // match data has arrived.
        panel.ClearSocialOverlay();
        panel.Show(true);
        PlayerIOManager.Database.GetMatchSocialData(StageManager.currentStage, HandleMatchSocialInfo);
	}
    
    void HandleMatchSocialInfo(MatchSocialInfo[] matchSocialInfoArray)
    {
        panel.SetMatchSocialInfoArray(matchSocialInfoArray);
    }

    protected override void DeInit()
    {
        base.DeInit();
        panel.Hide(true);
        SingletonMonoBehaviour<AudioController>.Instance.OnDisableAudio -= HandleOnDisableAudio;
    }

    public void HandleOnBackButtonPressed()
    {
        fsm.ChangeState(States.StageSelect);
    }

    private void HandleOnDisableAudio(bool disabled)
    {
        if (disabled)
        {
            AudioController.StopAll(1.0f);
        }
        else
        {
            // Stopping the music first makes StartMenuMusic play it from the start.
            if (AudioController.IsPlaying("Main Menu Music"))
                AudioController.Stop("Main Menu Music");

            StartMenuMusic();
        }
    }

    private void StartMenuMusic()
    {
        if (SingletonMonoBehaviour<AudioController>.Instance.DisableAudio)
            return;

        // Other music tracks fade out over one second; the menu music starts only if it isn't
        // already playing.
        var tracks = AudioController.GetPlayingAudioObjectsInCategory("Music", false);
        foreach (var track in tracks)
        {
            if (track.audioID != "Main Menu Music")
                track.Stop(1.0f);
        }

        if (!AudioController.IsPlaying("Main Menu Music"))
            AudioController.Play("Main Menu Music");
    }
}
