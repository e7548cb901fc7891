using System;
using System.IO;
using System.Text.RegularExpressions;
using PlayerIOClient;
using PlayerIOServer;
using UnityEngine;
using Xunit;

/// <summary>
/// The career (J4, J5, J6): the Main scene run by the host in its own process against a server stand-in started here,
/// from Home through stage and match select into a match played with swipes (straight ones score, wide ones miss),
/// to PostMatch and back; plus the game's scoring rules in this process.
/// </summary>
public class MatchTests : SceneTest {
	const string ToMatchSelect = "wait 6; click continueButton; wait 2; click singlePlayer; wait 2; screen; click stageSlot(Clone); wait 3; screen; ";
	const string Goal = "swipe 480 90 480 470 0.3; wait 5; ", Miss = "swipe 480 90 780 470 0.3; wait 5; ";
	/// <summary>The guest's first launch (it makes _user0), then the second from Home to match select and on.</summary>
	string Play(string commands) {
		Run("wait 6");
		return Run(ToMatchSelect + commands);
	}

	DatabaseArray BestOfMatch0() {
		lock (server.Sync) return server.Store.Get("Scores", "_user0").GetArray("stage0").GetArray(0);
	}

	[Fact]
	public void J4_StagesOpenFromTheScoresAndMatchesShowTheirHighScoresAndBalls() {
		var stage0 = new DatabaseArray().Add(new DatabaseArray().Add(1200u).Add(new byte[] { 1, 0, 0 }))
			.Add(new DatabaseArray().Add(800u).Add(new byte[] { 1, 1, 0 })).Add(new DatabaseArray().Add(0u).Add(new byte[] { 0, 0, 0 }));
		Run("wait 6");
		lock (server.Sync) server.Store.Put("Scores", "_user0", new DatabaseObject().Set("stage0", stage0));
		string output = Run(ToMatchSelect);
		Assert.Equal(2, Regex.Matches(Shown(output, 1), "MATCH BALLS").Count);	// Backlot's balls open Junior; National and World stay locked
		string matches = Shown(output, 0);
		Assert.Equal("1200", Label(matches, "matchSlot(Clone)001/highScoreLabel"));
		Assert.Equal("COMPLETION PERFECTION", Label(matches, "matchSlot(Clone)002/ballsLabel"));
		Assert.Equal("0", Label(matches, "matchSlot(Clone)003/highScoreLabel"));
	}

	/// <summary>Match 0's first and third shots have a gesture (Diamond, Z), served at bullet time 1.2 s into the run-up.
	/// The first is traced in full, the third along a wrong path (Z's top, then straight down).</summary>
	[Fact]
	public void J5_SwipesScoreOrMissAndTheMatchEndsWithTheNewHighScoreInMatchSelect() {
		string output = Play("click matchSlot(Clone)001; wait 2; swipe 480 576 736 320 480 64 224 320 480 576 0.8; wait 2; " + Goal + Miss
			+ "swipe 224 576 736 576 736 64 0.5; wait 3; " + Goal + "wait 2; screen; click continueButton; wait 3; screen");
		Assert.Contains("Gesture served: DiamondSpline, trace it within 2.625 s: 480 576 736 320 480 64 224 320 480 576", output);
		Assert.Single(Regex.Matches(output, "Power-up on: GoldenBall"));
		// each gesture's score is in its shot's: the score before the multiplier, times it, plus the gesture's
		var shots = Regex.Matches(output, @"Gesture complete: (\d+)% traced, score (\d+)[\s\S]*?SCORE is (\S+) now multiplying (\d)\s+SCORE is (\S+) prior");
		Assert.Equal(2, shots.Count);
		Assert.Equal(new[] { "100", "20", "2" }, new[] { shots[0].Groups[1].Value, shots[0].Groups[2].Value, shots[0].Groups[4].Value });
		Assert.InRange(int.Parse(shots[1].Groups[2].Value), 1, 19);
		foreach (Match shot in shots)
			Assert.Equal(float.Parse(shot.Groups[3].Value) * int.Parse(shot.Groups[4].Value) + int.Parse(shot.Groups[2].Value), float.Parse(shot.Groups[5].Value), 0.01);
		Assert.Contains("Screenshot taken from Main Camera", output);
		Assert.True(File.Exists(Path.Combine(save, "Screenshot.png")));
		Assert.Equal(2, Regex.Matches(output, "Goal: scored").Count);
		Assert.Contains("Goal: missed", output);
		string post = Shown(output, 1);
		Assert.Equal("2 / 3", Label(post, "goalsLabel"));
		Assert.Equal("COMPLETION", Label(post, "ballsLabel"));
		uint score = uint.Parse(Label(post, "PostMatchPanel/scoreLabel"));
		Assert.True(score > 25);
		Assert.Equal(score, BestOfMatch0().GetUInt(0));
		Assert.Equal(new byte[] { 1, 0, 0 }, BestOfMatch0().GetBytes(1));
		Assert.Equal(score.ToString(), Label(Shown(output, 0), "matchSlot(Clone)001/highScoreLabel"));
	}

	[Fact]
	public void J6_AMissedShotIsTakenAgainOncePerMatch() {
		string output = Play("click matchSlot(Clone)001; wait 6; " + Goal + Miss + "click mulliganButton; wait 5; " + Miss
			+ "click mulliganButton; wait 5; " + Goal + "wait 2; screen");
		Assert.Equal(1, Regex.Matches(output, "HandleConsumeMulligan: True").Count);
		Assert.Equal(2, Regex.Matches(output, "Match 0: scenario 2 of 3").Count);	// the missed shot again, the second miss not
		Assert.Equal("2 / 3", Label(Shown(output, 0), "goalsLabel"));
	}

	[Fact]
	public void ScoringFollowsTheGamesRules() {
		StageManager.CurrentMatchType = MatchData.Type.Career;
		StageManager.currentStage = Stage.Backlot;
		Func<bool, Vector2, float, ScenarioScoreRecord> shot = (goal, at, multiplier) =>
			new ScenarioScoreRecord(goal, multiplier, at, 0, 0, Stage.Backlot, new PowerupType[0], null, false);
		ScenarioScoreRecord middle = shot(true, Vector2.zero, 1), corner = shot(true, new Vector2(3f, 2f), 1);
		Assert.True(middle.score >= ScenarioScoreRecord.GOAL_BASE_SCORE && corner.score > middle.score);
		Assert.Equal(0, shot(false, Vector2.zero, 1).score);
		Assert.InRange(shot(true, Vector2.zero, 2).score, 2 * middle.score - 1, 2 * middle.score + 1);

		var record = new MatchScoreRecord { stage = Stage.Backlot, matchID = 0, mulligans = new System.Collections.Generic.List<ScenarioScoreRecord>(),
			scenarioScores = new System.Collections.Generic.List<ScenarioScoreRecord> { middle, shot(false, Vector2.zero, 1), corner } };
		record.scenarioScores[1].scenarioID = 1;
		MatchData match = StageManager.GetMatch(Stage.Backlot, 0);
		Assert.Equal(Mathf.RoundToInt(MatchScoreRecord.MATCH_BASE_SCORE + middle.score + corner.score
			+ 2f * match.scoreBonus * MatchScoreRecord.MATCH_BONUS_MULTIPLIER / match.scenarios.Count), record.Score);
		record.scenarioScores.Add(middle);	// a shot after the score was read counts
		Assert.Equal(Mathf.RoundToInt(MatchScoreRecord.MATCH_BASE_SCORE + 2 * middle.score + corner.score
			+ 3f * match.scoreBonus * MatchScoreRecord.MATCH_BONUS_MULTIPLIER / match.scenarios.Count), record.Score);
		record.scenarioScores.RemoveAt(3);
		record.Mulligan(1);
		Assert.Equal(0, record.Misses);
		// a match's best score takes its own bonus and shots: the second match's four with bonus 15
		MatchData second = StageManager.GetMatch(Stage.Backlot, 1);
		float perfect = 0;
		for (int i = 0; i < second.scenarios.Count; i++)
			perfect += new ScenarioScoreRecord(true, 1f, new Vector2(3.53f, 0), i, 1, Stage.Backlot, new PowerupType[0], null, false).score;
		Assert.Equal(Mathf.RoundToInt(MatchScoreRecord.MATCH_BASE_SCORE + perfect + second.scoreBonus * MatchScoreRecord.MATCH_BONUS_MULTIPLIER),
			second.GetMaxScore(Stage.Backlot, 1, false));
		var failed = new MatchScoreRecord { stage = Stage.Backlot, matchID = 0, mulligans = new System.Collections.Generic.List<ScenarioScoreRecord>(),
			scenarioScores = new System.Collections.Generic.List<ScenarioScoreRecord> { shot(false, Vector2.zero, 1), shot(false, Vector2.zero, 1), shot(false, Vector2.zero, 1) } };
		Assert.Equal(0, failed.Score);
	}

	[Fact]
	public void AStraightFlickAimsAtTheGoalAndAWideOneMisses() {
		var cam = new GameObject("FlickCamera").AddComponent<Camera>();
		cam.transform.position = new Vector3(0, 2.5f, -22f);
		cam.transform.rotation = Quaternion.LookRotation(new Vector3(0, -1.5f, 22f));
		Vector3 ball = new Vector3(0, 0.1f, -17f), target;
		var flick = new FlickData();
		Assert.True(flick.GetWorldTarget(cam, ball, new Vector2(0, 1), 1f, 0f, out target));
		Assert.InRange(target.x, -0.1f, 0.1f);
		Assert.Equal(new Vector2(0, 1f), new Vector2(target.z, target.y));
		Assert.True(flick.GetWorldTarget(cam, ball, new Vector2(0.5f, 0.87f), 1f, 0f, out target));
		Assert.True(target.x > 3.66f, "wide of the goal's half width: " + target.x);
		Assert.False(flick.GetWorldTarget(cam, ball, new Vector2(0, -1), 1f, 0f, out target));
	}
}
