/*
 * Drives a match: a new MatchStateData, the Hud and the crowd's audio, then the match's
 * scenarios one after another through ScenarioLogic. A goal or a miss goes into the match state;
 * a short pause after each scenario leads to the next one, or ends the match after the last
 * scenario or, in a career match, at the third miss. Timed matches (blitz, challenge) also end
 * when the clock runs out. After a career miss the mulligan button shows until the next kick;
 * pressing it spends a mulligan on the server and plays the missed scenario again, once per match.
 * A power-up slot pressed switches that power-up on for the shot (free when it is the granted one).
 */
using UnityEngine;
using System;
using System.Collections;

public class MatchLogic : MonoBehaviour {
	public static event Action OnMatchEnded;

	public ScenarioLogic scenarioLogic;
	public Hud hud;
	public float nextScenarioDelay = 2f;
	public int careerMissesAllowed = 3;

	private MatchData match;
	private bool running;

	private bool IsTimed { get { return match.type != MatchData.Type.Career; } }

	void Awake() {
		scenarioLogic.OnGoal += HandleOnGoal;
		scenarioLogic.OnMiss += HandleOnMiss;
		scenarioLogic.OnScenarioComplete += HandleOnScenarioComplete;
		scenarioLogic.OnKick += HandleOnKick;
		hud.mulliganPanel.HandleMulliganOnPress += HandleOnMulliganPress;
		hud.powerUpPanel.OnPowerUpActivated += HandleOnPowerUpActivated;
	}

	public void Initialize(MatchData match) {
		this.match = match;
		StageManager.matchStateData = new MatchStateData(match.id, match.type);
		if(IsTimed) {
			StageManager.matchStateData.ResetBlitzTime();
		}
		Singleton<CrowdManager>.Instance.MatchInitialized(match.type);
		scenarioLogic.matchCrowdAudio.Initialize(match);
		PlayerIOManager.UserData.OnTicketCountUpdate += HandleOnTicketCountUpdate;
		// A match may earn a random ticket; it arrives through the ticket count update above.
		if(PlayerIOManager.AuthenticationWrapper != null)
			PlayerIOManager.AuthenticationWrapper.CheckForRandomTicket();
		hud.Show(true);
		hud.mulliganPanel.OnMatchStart();
		running = true;
		StartScenario();
	}

	public void DeInitialize() {
		if(match == null) {
			return;
		}
		running = false;
		StopAllCoroutines();
		PlayerIOManager.UserData.OnTicketCountUpdate -= HandleOnTicketCountUpdate;
		scenarioLogic.Cancel();
		scenarioLogic.matchCrowdAudio.DeInit();
		hud.Hide(true);
		match = null;
	}

	void StartScenario() {
		MatchStateData state = StageManager.matchStateData;
		DalvarenDebug.Log("Match " + match.id + ": scenario " + (state.currentScenario + 1) + " of " + match.scenarios.Count, DalvarenDebug.Priority.Low);
		scenarioLogic.Initialize(match.scenarios[state.currentScenario]);
	}

	void Update() {
		if(running && IsTimed && StageManager.matchStateData.DeductBlitzTime(Time.deltaTime)) {
			scenarioLogic.Cancel();
			EndMatch();
		}
	}

	void HandleOnGoal(ScenarioLogic scenario, float multiplier, Vector2 relativeTarget) {
		if(running) {
			StageManager.matchStateData.GoalKickResult(multiplier, relativeTarget, scenario.gestureResult);
		}
	}

	void HandleOnMiss(ScenarioLogic scenario) {
		if(!running) {
			return;
		}
		StageManager.matchStateData.MissedKickResult(scenario.gestureResult);
		if(!IsTimed && StageManager.matchStateData.CanMulligan(true)) {
			hud.mulliganPanel.AnimateMulliganIn();
		}
	}

	void HandleOnScenarioComplete(ScenarioLogic scenario) {
		if(running) {
			StartCoroutine("NextScenario");
		}
	}

	void HandleOnKick() {
		if(hud.mulliganPanel.mulliganActive) {
			hud.mulliganPanel.AnimateMulliganOut();
		}
	}

	IEnumerator NextScenario() {
		yield return new WaitForSeconds(nextScenarioDelay);
		MatchStateData state = StageManager.matchStateData;
		if(!IsTimed && state.misses >= careerMissesAllowed) {
			EndMatch();
		}
		else if(state.currentScenario + 1 >= match.scenarios.Count) {
			EndMatch();
		}
		else {
			state.currentScenario++;
			StartScenario();
		}
	}

	void EndMatch() {
		if(!running) {
			return;
		}
		running = false;
		StopCoroutine("NextScenario");
		if(hud.mulliganPanel.mulliganActive) {
			hud.mulliganPanel.AnimateMulliganOut();
		}
		scenarioLogic.OnFinalScenarioOver();
		// The record keeps its score from its first reading, here, while a blitz's own match is still set.
		DalvarenDebug.Log("Match over, score " + StageManager.matchStateData.matchScoreRecord.Score + ": " + StageManager.matchStateData.matchScoreRecord, DalvarenDebug.Priority.Low);
		if(OnMatchEnded != null) {
			OnMatchEnded();
		}
	}

	void HandleOnMulliganPress() {
		MatchStateData state = StageManager.matchStateData;
		bool kicked = scenarioLogic.Kicked;
		if(!running || !hud.mulliganPanel.mulliganActive || !state.CanMulligan(kicked)) {
			return;
		}
		StopCoroutine("NextScenario");
		hud.mulliganPanel.AnimateMulliganOut();
		PlayerIOManager.AuthenticationWrapper.ConsumeMulligan(delegate(bool ok) {
			if(!running) {
				return;
			}
			if(!ok) {
				DalvarenDebug.LogWarning("Mulligan refused by the server", DalvarenDebug.Priority.High);
				if(kicked) {
					StartCoroutine("NextScenario");
				}
				return;
			}
			state.DoMulligan(kicked, scenarioLogic.GoalMissHappened);
			scenarioLogic.matchCrowdAudio.DoRewind();
			scenarioLogic.Cancel();
			StartScenario();
		});
	}

	void HandleOnPowerUpActivated(PowerupType type) {
		if(running) {
			PowerupManager.ActivatePowerup(type, type == PowerupManager.FreeType);
		}
	}

	void HandleOnTicketCountUpdate(TicketType type) {
		StageManager.matchStateData.OnTicketReceived(type);
	}
}
