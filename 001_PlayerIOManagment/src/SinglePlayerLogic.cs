/*
 * The SinglePlayer state: a career match. It tells the server a match starts, then plays the
 * chosen match through MatchLogic; when the match ends it moves on to PostMatch.
 */
using UnityEngine;
using System.Collections;

public class SinglePlayerLogic : StateBase {
	public MatchLogic match;

	protected override void OnAwake() {
		base.OnAwake();
		MatchLogic.OnMatchEnded += HandleOnMatchEnded;
	}

	void OnDestroy() {
		MatchLogic.OnMatchEnded -= HandleOnMatchEnded;
	}

	protected override void Init() {
		base.Init();
		Singleton<PlayerModelAligner>.Instance.SetPositionMode(PositionMode.SinglePlayer);
		GlobalPanel.SetStyles(GlobalPanel.Style.BackgroundOff, GlobalPanel.Style.SignInOff, GlobalPanel.Style.LinkButtonsDisabled);
		PlayerIOManager.AuthenticationWrapper.StartMatch(delegate(bool ok) {
			if(!ok) {
				DalvarenDebug.LogWarning("startmatch was not accepted; playing on", DalvarenDebug.Priority.High);
			}
			if(isRunning) {
				match.Initialize(StageManager.GetMatch(StageManager.currentMatch));
			}
		});
	}

	protected override void DeInit() {
		base.DeInit();
		match.DeInitialize();
	}

	// The first-time match goes on where FTUEManager leads, not to PostMatch.
	void HandleOnMatchEnded() {
		if(isRunning && !Singleton<FTUEManager>.Instance.isActive) {
			StartCoroutine(HandleExitGame());
		}
	}

	IEnumerator HandleExitGame() {
		yield return new WaitForSeconds(0.65f);
		fsm.ChangeState(States.PostMatch);
	}
}
