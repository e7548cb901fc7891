/*
 * Runs a blitz or challenge match as a state machine state. On entry it builds a MatchData from
 * the random blitz stored in StageManager, stores it there and starts the match. A blitz also
 * reports its start to the server. The static OnMatchEnded event is subscribed for the object's
 * lifetime, but only acts while this state is running. It then closes the timer panel and, after a
 * short delay, moves to the post-challenge or post-match state.
 */
using UnityEngine;
using System.Collections;

public class BlitzLogic : StateBase 
{
	public 	MatchLogic			match;
	public 	BlitzTimerPanel		blitzTimerPanel;	
	
	protected override void OnAwake()
	{
		base.OnAwake ();
		MatchLogic.OnMatchEnded += HandleOnMatchEnded;
	}
	
	void OnDestroy()
	{
		MatchLogic.OnMatchEnded -= HandleOnMatchEnded;
	}
	
	protected override void Init()
	{
		var blitz = Singleton<StageManager>.Instance.blitzData;
		// blitzData comes from BlitzPreMatchLogic's refresh, so this state expects that screen to
		// have run first.
		DalvarenDebug.Assert(blitz != null);

		base.Init();
		
		var matchData 			= ScriptableObject.CreateInstance<MatchData>();
				
		matchData.stage 		= (Stage)blitz.randomBlitz.stage;
		// The stage model path is built from the enum name, such as "StageModels/World" for
		// Stage.World.
		matchData.stageModel 	= "StageModels/"+matchData.stage.ToString();
		matchData.scenarios 	= new System.Collections.Generic.List<ScenarioData>();
		matchData.type 			= MatchData.Type.Blitz;

		DalvarenDebug.Log("rsc: "+blitz.randomBlitz.randomScenarios.Count, DalvarenDebug.Priority.Low);
		
		for(int i = 0; i < blitz.randomBlitz.randomScenarios.Count; i++)
		{
			var scenario = blitz.randomBlitz.randomScenarios[i];
			var scenarioData = ScenarioData.GetScenarioData(scenario.match, scenario.scenario);
			// Marks every scenario as coming from the blitz data rather than as user defined.
			scenarioData.isUserDefinedScenario = false;
            DalvarenDebug.Log("Blitz Scenario Added- Stage:"+(Stage)blitz.randomBlitz.stage +
				" Match:" + scenario.match + " Scenario:" + scenario.scenario + "\n" + scenarioData.ToString(), 
            DalvarenDebug.Priority.Low);
			matchData.scenarios.Add(scenarioData);
		}
		matchData.scoreBonus = 0; 
		matchData.id 		 = -1;

        // This overrides the Blitz type set above, so StageManager.CurrentMatchType decides the
        // final type.
        if (StageManager.CurrentMatchType == MatchData.Type.Challenge)
        {
            matchData.type = MatchData.Type.Challenge;
        }
        else
        {
            matchData.type = MatchData.Type.Blitz;
        }

		StageManager.SetBlitzMatchData(matchData);
		if (matchData.type == MatchData.Type.Blitz)
			PlayerIOManager.AuthenticationWrapper.StartBlitz(null);
		match.Initialize(matchData);

        Singleton<PlayerModelAligner>.Instance.SetPositionMode(PositionMode.SinglePlayer);
        GlobalPanel.SetStyles(GlobalPanel.Style.BackgroundOff, 
        	                  GlobalPanel.Style.SignInOff,
        	                  GlobalPanel.Style.LinkButtonsDisabled);
	}
	
	protected override void DeInit()
	{
		base.DeInit();
		match.DeInitialize();
		StageManager.ClearBlitzMatchData();
	}
	
	void HandleOnMatchEnded ()
	{
		// The event is static and subscribed from OnAwake, so every ended match reaches this
		// handler and is ignored unless this state is active.
		if(isRunning)
		{
			DalvarenDebug.LogWarning("BlitzLogic.HandleOnMatchEnded - isRunning = true", DalvarenDebug.Priority.Low);
			StartCoroutine(HandleExitGame());
		}
	}
	
	IEnumerator HandleExitGame()
	{
		blitzTimerPanel.ToggleTimerOpen(false);
		// The 0.65 second wait comes after the timer panel starts to close and before the state
		// changes.
		yield return new WaitForSeconds(0.65f);	
        if (StageManager.CurrentMatchType == MatchData.Type.Challenge)
		{
		    fsm.ChangeState(States.PostChallenge);
		}
		else
		{
			fsm.ChangeState(States.PostMatch);
		}
    }
}
