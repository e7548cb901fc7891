/*
 * The career's stages and matches and the current selection. Each stage's matches are data files
 * read through Resources: Stages/<Stage>/Match0, Match1 ... (MatchData with its scenarios), read
 * once. Progress comes from the player's score object (PlayerIOManager.Database.GetStageData): a
 * stage opens when the earlier stage is open and has earned as many match balls as it has matches;
 * a stage is completed when all its balls are earned. A stage without matches stays locked; the
 * settings' debug option opens every other stage for the session.
 */
using UnityEngine;
using System.Collections.Generic;

public class StageManager : Singleton<StageManager> {
	public const float MATCH_BALL_SCORE_SHARE = 0.5f;

	public static int currentMatch;
	public static Stage currentStage = Stage.Backlot;
	public static MatchData.Type CurrentMatchType = MatchData.Type.Career;
	public static bool shouldIntroduceStage;
	public static MatchInfo[] CurrentStageMatchInfo = new MatchInfo[0];
	// Never null, so panels can listen to it before the first match.
	public static MatchStateData matchStateData = new MatchStateData(0, MatchData.Type.Career);

	private static Dictionary<Stage, MatchData[]> stageMatches = new Dictionary<Stage, MatchData[]>();
	private static MatchData blitzMatchData;

	public BlitzData blitzData { get; set; }
	public MatchStateData _matchStateData { get { return matchStateData; } }

	void Awake() {
		RegisterSingleton(this);
	}

	public static MatchData[] GetMatches() {
		return GetMatches(currentStage);
	}

	public static MatchData[] GetMatches(Stage stage) {
		MatchData[] matches;
		if(!stageMatches.TryGetValue(stage, out matches)) {
			var list = new List<MatchData>();
			for(int i = 0; ; i++) {
				var match = Resources.Load("Stages/" + stage + "/Match" + i, typeof(MatchData)) as MatchData;
				if(match == null) {
					break;
				}
				match.id = i;
				match.stage = stage;
				list.Add(match);
			}
			matches = stageMatches[stage] = list.ToArray();
		}
		return matches;
	}

	public static MatchData GetMatch(int id) {
		return GetMatch(currentStage, id);
	}

	public static MatchData GetMatch(Stage stage, int id) {
		MatchData[] matches = GetMatches(stage);
		return id >= 0 && id < matches.Length ? matches[id] : null;
	}

	// The match being played: the career's, else the blitz's or challenge's own (SetBlitzMatchData).
	public static MatchData GetPlayedMatch(Stage stage, int id) {
		return CurrentMatchType == MatchData.Type.Career ? GetMatch(stage, id) : blitzMatchData;
	}

	public static MatchData GetBlitzMatchData() {
		return blitzMatchData;
	}

	public static void SetBlitzMatchData(MatchData data) {
		blitzMatchData = data;
	}

	public static void ClearBlitzMatchData() {
		blitzMatchData = null;
	}

	static MatchInfo[] StageInfo(Stage stage) {
		if(PlayerIOManager.Database == null) {
			return new MatchInfo[0];
		}
		return PlayerIOManager.Database.GetStageData(stage);
	}

	static int BallsEarned(Stage stage) {
		int balls = 0;
		foreach(MatchInfo info in StageInfo(stage)) {
			if(info.matchBalls == null) {
				continue;
			}
			foreach(bool ball in info.matchBalls) {
				if(ball) {
					balls++;
				}
			}
		}
		return balls;
	}

	public int GetBallsNeededToUnlockStage(Stage stage) {
		if(stage <= Stage.Backlot) {
			return 0;
		}
		return Mathf.Max(0, GetMatches(stage - 1).Length - BallsEarned(stage - 1));
	}

	public bool IsStageLocked(Stage stage) {
		if(GetMatches(stage).Length == 0) {
			return true;
		}
		return stage > Stage.Backlot && !Data.Runtime.unlockAllMatches && (IsStageLocked(stage - 1) || GetBallsNeededToUnlockStage(stage) > 0);
	}

	public bool IsStageCompleted(Stage stage) {
		int matches = GetMatches(stage).Length;
		return matches > 0 && BallsEarned(stage) >= matches * (int)MatchBall.NumMatchBalls;
	}

	public void GetCarreerProgress(out int total, out int score) {
		total = 0;
		score = 0;
		for(Stage stage = Stage.Backlot; stage <= Stage.Beach; stage++) {
			total += GetMatches(stage).Length * (int)MatchBall.NumMatchBalls;
			score += BallsEarned(stage);
		}
		total = Mathf.Max(total, 1);
	}

	// The score that earns the Score match ball: a share of the match's best possible score.
	public int GetMatchBallHighScoreTarget() {
		MatchData match = GetMatch(currentMatch);
		if(match == null) {
			return 0;
		}
		return Mathf.RoundToInt(match.GetMaxScore(currentStage, currentMatch, false) * MATCH_BALL_SCORE_SHARE);
	}
}
