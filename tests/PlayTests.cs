using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using PlayerIOClient;
using PlayerIOServer;
using Xunit;

/// <summary>
/// Power-ups (J7), blitz (J8) and the 1-v-1 challenge (J9): the Main scene run by the host against the server stand-in,
/// with the catalogue's power-ups and blitz retry seeded as AllSync writes them.
/// </summary>
public class PlayTests : SceneTest {
	const string ToMatch = "wait 6; click continueButton; wait 2; click singlePlayer; wait 2; click stageSlot(Clone); wait 3; click matchSlot(Clone)001; wait 6; ";
	const string Wide = "swipe 480 90 780 470 0.3; wait 5; ", Straight = "swipe 480 90 480 470 0.3; wait 5; ";

	public PlayTests() {
		lock (server.Sync) {
			foreach (string name in new[] { "FireBall", "MagnetBall", "FreezeBall" }) server.Store.Put("PayVaultItems", name, new DatabaseObject().Set("PriceCoins", 20).Set("Type", "powerup"));
			foreach (string name in new[] { "GoldenBall", "MultiBall" }) server.Store.Put("PayVaultItems", name, new DatabaseObject().Set("PriceCoins", 30).Set("Type", "powerup"));
			server.Store.Put("PayVaultItems", "BlitzRetry", new DatabaseObject().Set("PriceCoins", 25));
			server.Store.VaultOf("_user0").Coins = 100;
			server.Store.VaultOf("_user1").Coins = 100;
			server.Store.Put("MatchData", "Count", new DatabaseObject().Set("0", 3));
			for (int m = 0; m < 3; m++) server.Store.Put("MatchData", "Stage0Match" + m, new DatabaseObject().Set("count", m == 0 ? 3 : 4));
		}
	}

	int Coins(string user = "_user0") {
		lock (server.Sync) return server.Store.VaultOf(user).Coins;
	}

	/// <summary>The sum of the goals' scores as the game logged them.</summary>
	static int GoalScores(string output) {
		int sum = 0;
		foreach (Match m in Regex.Matches(output, "Goal: scored.*?SCORE final is (\\d+)", RegexOptions.Singleline)) sum += int.Parse(m.Groups[1].Value);
		return sum;
	}

	[Fact]
	public void J7_ABoughtMagnetBallTurnsAWideShotIntoAGoalAndCostsItsPrice() {
		Run("wait 6");
		string output = Run(ToMatch + "screen; click MagnetBall; wait 1; " + Wide + "screen");
		Assert.Equal("20", Label(Shown(output, 1), "MagnetBall/costLabel"));
		Assert.Contains("Power-up on: MagnetBall", output);
		Assert.Contains("Goal: scored", output);
		Assert.Equal(80, Coins());
	}

	[Fact]
	public void J8_BlitzShowsItsPriceRunsSixtySecondsShowsTheRanksThenTheCountdownAndARetryCostsItsPrice() {
		Run("wait 6");
		long into = DateTimeOffset.UtcNow.ToUnixTimeSeconds() % Authentication002Room.BlitzPeriodSeconds;	// one blitz period for the whole run
		if (into > Authentication002Room.BlitzPeriodSeconds - 120) Thread.Sleep((int)(Authentication002Room.BlitzPeriodSeconds - into + 1) * 1000);
		string output = Run("wait 6; click continueButton; wait 2; click blitz; wait 3; screen; click playButton; wait 6; screen; "
			+ string.Concat(Enumerable.Repeat(Straight, 8)) + "wait 18; screen; click continueButton; wait 2; click blitz; wait 4; screen; click retryButton; wait 4");
		Assert.Equal("PLAY NOW!", Label(Shown(output, 3), "BlitzPreMatchPanel/timeLabel"));
		Assert.Equal("25", Label(Shown(output, 3), "retryCostLabel"));
		Assert.Matches("^00:[45]\\d$", Label(Shown(output, 2), "BlitzTimerPanel/timeLabel"));
		Assert.Matches("^1\\. _user0  [1-9]", Label(Shown(output, 1), "ranksLabel"));
		Assert.Matches("^[4-8] / [4-8]$", Label(Shown(output, 1), "PostMatchPanel/goalsLabel"));	// more shots than a career match has (a gesture's bullet time takes a swipe)
		Assert.Equal(GoalScores(output).ToString(), Label(Shown(output, 1), "PostMatchPanel/scoreLabel"));	// from the blitz's own scenarios, no career bonus
		Assert.DoesNotContain("Exception", output);
		Assert.True(server.Store.Get("Scores", "_user0").GetUInt("blitz") > 0);	// the blitz leaderboard reads it
		Assert.Matches("^\\d\\d:\\d\\d$", Label(Shown(output, 0), "BlitzPreMatchPanel/timeLabel"));
		Assert.Equal(2, Regex.Matches(output, "Entered State: Blitz\n").Count);
		Assert.Equal(75, Coins());
	}

	[Fact]
	public void J9_TwoDevicesMeetInAChallengeSeeEachOthersScoreAndTheWinnerTakesTheCrowns() {
		string other = NewSave();
		Run("wait 6");
		Run("wait 6", "Main", other);
		lock (server.Sync) {	// the challenge on the second stage
			server.Store.Put("MatchData", "Count", new DatabaseObject().Set("1", 3));
			for (int m = 0; m < 3; m++) server.Store.Put("MatchData", "Stage1Match" + m, new DatabaseObject().Set("count", m == 0 ? 3 : 4));
		}
		const string Start = "wait 6; click continueButton; wait 2; click challenge; ", Play = "screen; wait 58; screen";
		// The first gives up its first search through the top bar's close button and starts another.
		var first = System.Threading.Tasks.Task.Run(() => Run(Start + "wait 2; click closeButton; wait 3; click challenge; wait 12; "
			+ string.Concat(Enumerable.Repeat(Straight, 6)) + "screen; wait 38; screen"));
		Thread.Sleep(8000);
		string second = Run(Start + "wait 8; " + Wide + Wide + Play, "Main", other), winner = first.Result;
		Assert.Equal("[ff6600]_USER1", Label(Shown(winner, 1), "GlobalPanel/opponentName"));
		Assert.NotEqual("0", Label(Shown(second, 1), "GlobalPanel/opponentScore"));
		Assert.Equal("YOU WIN!", Label(Shown(winner, 0), "PostChallengePanel/resultLabel"));
		Assert.Equal(GoalScores(winner).ToString(), Label(Shown(winner, 0), "PostChallengePanel/scoreLabel"));
		Assert.Contains("Match over, score " + GoalScores(winner) + ":", winner);	// the score read at the end has every goal
		Assert.Matches("SCORE: Scenario[3-9] ", winner);	// past a career match's shots
		Assert.DoesNotContain("Exception", winner);
		Assert.Equal("YOU LOSE", Label(Shown(second, 0), "PostChallengePanel/resultLabel"));
		Assert.Equal("-10", Label(Shown(second, 0), "PostChallengePanel/crownsLabel"));
		Assert.Equal(110, Coins("_user0"));
		Assert.Equal(90, Coins("_user1"));
		Assert.True(server.Store.Get("Scores", "_user0").GetUInt("challenge") > 0);
	}
}
