using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using PlayerIOClient;
using Xunit;

/// <summary>
/// Leaderboards (J15) and achievements (J16): the Main scene run by the host against a server stand-in holding several
/// users' scores, from Home to the leaderboard's categories and ranges, and into a match where a shot high over the
/// bar flies into the spectators.
/// </summary>
public class BoardTests : SceneTest {
	const string Home = "wait 6; click continueButton; wait 2; ";
	const string OverTheBar = "swipe 480 90 480 630 0.2; ";

	static DatabaseObject CareerScores(params uint[] best) {
		var matches = new DatabaseArray();
		foreach (uint score in best) matches.Add(new DatabaseArray().Add(score).Add(new byte[3]));
		return new DatabaseObject().Set("stage0", matches);
	}

	/// <summary>Each listed slot's "rank name score", in order.</summary>
	static string[] Rows(string screen) {
		return Regex.Matches(screen, "playerRank  label \"([^\"]*)\"\\s+\\S+playerName  label \"([^\"]*)\"\\s+\\S+playerScore  label \"([^\"]*)\"")
			.Select(m => m.Groups[1].Value + " " + m.Groups[2].Value + " " + m.Groups[3].Value).ToArray();
	}

	[Fact]
	public void J15_EachCategoryAndRangeListsTheServersRanks() {
		Run("wait 6");	// the guest _user0
		lock (server.Sync) {
			// 14 others with career totals 100..1400 (the best over two stages, under an alias), the guest at 750.
			for (uint i = 1; i <= 14; i++) {
				DatabaseObject scores = i < 14 ? CareerScores(i * 50, i * 50) : CareerScores(600, 100).Set("stage1", CareerScores(700).GetArray("stage0"));
				server.Store.Put("Scores", "_user" + i, scores);
			}
			server.Store.Put("Accounts", "_user14", new DatabaseObject().Set("alias", "Ace"));
			server.Store.Put("Scores", "_user0", CareerScores(700, 50));
			server.Store.Put("Scores", "_user3", server.Store.Get("Scores", "_user3").Set("blitz", 900u));
			server.Store.Put("Scores", "_user5", server.Store.Get("Scores", "_user5").Set("blitz", 400u));
		}
		string output = Run(Home + "click scoreButton; wait 3; screen; click btnTopScores; wait 3; screen; click btnBlitz; wait 3; screen; "
			+ "click btnFriendScores; wait 3; screen");
		string[] around = Rows(Shown(output, 3));	// Career, around the guest: five ranks each side
		Assert.Equal(11, around.Length);
		Assert.Equal("3. Player12 1200", around[0]);
		Assert.Equal("8. Player0 750", around[5]);
		Assert.Equal("13. Player3 300", around[10]);
		string[] top = Rows(Shown(output, 2));
		Assert.Equal(10, top.Length);
		Assert.Equal("1. Ace 1400", top[0]);
		Assert.Equal("10. Player6 600", top[9]);
		Assert.Equal(new[] { "1. Player3 900", "2. Player5 400", "3. Player0 0" }, Rows(Shown(output, 1)));	// Blitz, top
		Assert.Equal(new[] { "1. Player0 0" }, Rows(Shown(output, 0)));	// Blitz, friends: nobody's friends are known
	}

	[Fact]
	public void J16_AnAchievementEarnedInPlayIsSentOncePaidShownAndMarked() {
		Run("wait 6");
		lock (server.Sync) {
			server.Store.Put("INTERNAL", "AchievementRewards", new DatabaseObject().Set("SpectatorBall", "SmallCrowns"));
			server.Store.Put("PrizePackages", "SmallCrowns", new DatabaseObject().Set("Prizes", new DatabaseArray()
				.Add(new DatabaseObject().Set("ItemType", "CROWNS").Set("TypeID", "Crowns").Set("Quantity", 50))));
		}
		string output = Run(Home + "click singlePlayer; wait 2; click stageSlot(Clone); wait 3; click matchSlot(Clone)001; wait 6; "
			+ OverTheBar + "wait 3; screen; wait 12; " + OverTheBar + "wait 6; screen");
		string toast = Shown(output, 1);
		Assert.Equal("Into the Crowd", Label(toast, "AchievementPanel/titleLabel"));
		Assert.Equal("[crown] 50", Label(toast, "AchievementPanel/crownLabel"));
		Assert.Equal(2, Regex.Matches(output, "Goal: missed").Count);
		Assert.Equal(1, Regex.Matches(output, "Achievement GET - SpectatorBall").Count);
		Assert.Equal("50", Label(Shown(output, 0), "GlobalPanel/crownCount"));
		lock (server.Sync) {
			Assert.Equal(50, server.Store.VaultOf("_user0").Coins);
			Assert.True(server.Store.Get("Achievements", "_user0").Contains("SpectatorBall"));
		}
		var marked = (JArray)Saved(save)["achievements"];
		Assert.True((bool)marked[(int)AchievementType.SpectatorBall]);
	}
}
