using System.Linq;
using Newtonsoft.Json.Linq;
using PlayerIOClient;
using Xunit;

/// <summary>
/// The admin tools (J23) and the test scenes (J24), each scene run by the host against the server stand-in, the admin
/// scenes connecting as ADMINADMIN with the admin connections' shared secret.
/// </summary>
public class AdminTests : SceneTest {
	public AdminTests() {
		server.Settings.Connections["CONNECTION_ID_PLACEHOLDER"] = "ADMIN_SHARED_SECRET_PLACEHOLDER";
		server.Settings.Connections["YOUR_CONNECTION_ID"] = "ADMIN_SHARED_SECRET_PLACEHOLDER";
	}

	[Fact]
	public void J23_SyncAllWritesTheCatalogueMatchesRewardsAndVideos() {
		string output = Run("wait 4; screen; click Sync All; wait 10; screen", "AllSync");
		Assert.Contains("button: Sync Matches", Shown(output, 1));
		Assert.Contains("label: Status: All syncing complete", Shown(output));
		lock (server.Sync) {
			DatabaseObject gold = server.Store.Get("PayVaultItems", "shoes_gold"), retry = server.Store.Get("PayVaultItems", "BlitzRetry");
			Assert.Equal(300, gold.GetInt("PriceCoins"));
			Assert.Equal("shoes", gold.GetString("Type"));
			Assert.Equal(0.015f, gold.GetObject("Powerups").GetFloat("GoldenBall"));
			Assert.Equal(25, retry.GetInt("PriceCoins"));
			Assert.Equal("hair", server.Store.Get("PayVaultItems", "hair_mohawk").GetString("Type"));
			Assert.Equal("video", server.Store.Get("PayVaultItems", "Video2").GetString("Type"));
			Assert.Equal(3, server.Store.Get("MatchData", "Count").GetInt("3"));
			DatabaseObject match = server.Store.Get("MatchData", "Stage3Match2");
			Assert.Equal(4, match.GetInt("count"));	// World match 2 has four scenarios
			Assert.True(match.GetInt("maxScore") > 0);
			Assert.Equal("SmallCrowns", server.Store.Get("INTERNAL", "AchievementRewards").GetString("CarFire"));
			Assert.Equal(10, server.Store.Get("PrizePackages", "BlitzPackages").GetInt("TotalWeight"));
			server.Store.Table("INTERNAL").Remove("ServerStatus");
		}
		// The server goes away once the scene has connected (it made INTERNAL/ServerStatus): a sync reports its failure.
		WhenStored("INTERNAL", table => table.ContainsKey("ServerStatus"), 1000, server.Stop);
		Assert.Contains("label: Status: Syncing MatchSync status: False", Shown(Run("wait 8; click Sync Matches; wait 3; screen", "AllSync")));
	}

	[Fact]
	public void J23_NotificationAdminWarnsOfALiveServerAndSendsItsNotification() {
		lock (server.Sync) server.Store.Put("INTERNAL", "ServerStatus", new DatabaseObject().Set("type", "live"));
		string output = Run("wait 6; screen; click Send; wait 2", "NotificationAdmin");
		Assert.Contains("label: !!WARNING!! LIVE SERVER !!WARNING!!", Shown(output));
		Assert.Contains("Sent", output);
		lock (server.Sync) {
			JObject sent = server.Store.Notifications.Single();
			Assert.Equal("ADMINADMIN", (string)sent["sender"]);
			Assert.Equal("_user795", (string)sent["recipient"]);
			Assert.Equal("HEY GIRL", (string)sent["data"]["alert"]);
		}
	}

	[Fact]
	public void J24_TestScenesDoWhatTheirButtonsSay() {
		string mannequin = Run("wait 1; click Shirts; wait 1; click Blue Shirt; wait 1; screen", "MannequinUI");
		Assert.Contains("Loading shirt: Shirt/shirt_blue", mannequin);
		Assert.Contains("button: Blue Shirt (disabled)", Shown(mannequin));
		Assert.Contains("Blue Shirt : shirt_blue", Shown(Run("wait 1; screen", "SerObjGUI")));
		Assert.Contains("Snapped!", Run("wait 1; click Begin Capture; wait 0.5; click Take Snapshot; wait 1", "ImageCameraTest"));
		Assert.DoesNotContain("Exception", Run("wait 1", "ScenarioSceneController"));
	}
}
