using System.Linq;
using Newtonsoft.Json.Linq;
using PlayerIOClient;
using Xunit;

/// <summary>
/// The prize drawings (J14) and their admin scenes (J23), each run by the host against the server stand-in. Players
/// and drawings are seeded through the server's store; "SignedPhoto" (PrizeSignedPhoto, 0) is drawn on common tickets.
/// </summary>
public class PrizeTests : SceneTest {
	public PrizeTests() {
		server.Settings.Connections["YOUR_CONNECTION_ID"] = "ADMIN_SHARED_SECRET_PLACEHOLDER";
	}

	void Seed(string user, uint common, bool optedIn, bool isDev = false) {
		var eligible = new DatabaseArray();
		for (int i = 0; i < 7; i++) eligible.Add(i == 0 && optedIn);
		lock (server.Sync) server.Store.Put("PlayerObjects", user, new DatabaseObject().Set("ticketsmall", common).Set("ticketmed", 0u)
			.Set("ticketlarge", 0u).Set("eligible", eligible).Set("isDev", isDev));
	}

	DatabaseObject Player(string user) {
		lock (server.Sync) return server.Store.Get("PlayerObjects", user);
	}

	[Fact]
	public void J14_PrizesListOptInIsKeptAndADrawingShowsAndPaysOnce() {
		string first = Run("wait 6; click continueButton; wait 2; click ticketsButton; wait 3; screen; click agreeToTermsButton; wait 2; screen");
		Assert.Equal("SIGNED PHOTO", Label(Shown(first, 1), "prizeSlot/titleLabel"));
		Assert.Contains("CHANCE TO ENTER IN: [FF9933]", Label(Shown(first, 1), "prizeSlot/timeLabel"));
		Assert.Contains("prizeSlot/agreeToTermsButton", Shown(first, 1));
		Assert.Contains("prizeSlot/optOutButton", Shown(first));
		Assert.True(Player("_user0").GetArray("eligible").GetBool(0));

		// A drawing the player entered with tickets 0 to 2; ticket 3, the next player's first, won: four reels, 10 crowns.
		lock (server.Sync) {
			DatabaseObject me = Player("_user0").Set("ticketsmall", 3u);
			var drawings = new DatabaseArray().Add(new DatabaseArray().Add(0).Add(3).Add(true));
			for (int i = 1; i < 7; i++) drawings.Add(new DatabaseArray());
			server.Store.Put("PlayerObjects", "_user0", me.Set("drawings", drawings));
			server.Store.Table("Drawings")["0"] = JObject.Parse("{TicketType:0,WinningTicket:3,TotalTickets:5,Winner:'_user1',WinnerName:'Ann',Entries:{_user0:[0,3],_user1:[3,5]}}");
		}
		string second = Run("wait 5; screen; click ticketsButton; wait 3; click prizeDrawingAlert; wait 12; screen; click btnContinue; wait 1; key Escape; wait 1; click ticketsButton; wait 3; screen");
		Assert.Equal("3", Label(Shown(second, 2), "GlobalPanel/smallTickets"));
		string drawing = Shown(second, 1);
		Assert.Equal("Ann", Label(drawing, "PrizeDrawingPanel/winnerNameLabel"));
		Assert.Equal("You won 10[crown]", Label(drawing, "PrizeDrawingPanel/youWonLabel"));
		Assert.Equal("10[crown]", Label(drawing, "Reel3/feedbackLabel"));
		Assert.Equal("10", Label(drawing, "GlobalPanel/crownCount"));
		Assert.DoesNotContain("prizeDrawingAlert", Shown(second));
		Assert.Contains("prizeSlot/optOutButton", Shown(second));	// the opt-in is back on the next launch
		lock (server.Sync) Assert.Equal(10, server.Store.VaultOf("_user0").Coins);
	}

	[Fact]
	public void J23_PrizeSyncDrawingValidatorAndTicketRemove() {
		Seed("_user0", 3, true);
		Seed("_user1", 2, true, true);
		Seed("_user2", 5, false);
		lock (server.Sync) server.Store.Put("PlayerObjects", "User", new DatabaseObject().Set("count", 3u));

		Run("wait 5; click Sync prizes; wait 2", "PrizeSync");
		JObject cron;
		lock (server.Sync) cron = server.Store.Table("INTERNAL")["CronJobs"];
		Assert.Equal(new[] { "SignedPhoto0", "SignedPhoto1", "SignedPhoto2", "SignedBall0", "SignedBall1", "SignedJersey0" }, cron.Properties().Select(p => p.Name));
		Assert.Equal("Drawing", (string)cron["SignedBall1"]["Type"]);
		Assert.Equal(1, (int)cron["SignedBall1"]["TicketType"]);

		Assert.Contains("Drawing finished with status: True", Run("wait 5; click SignedPhoto; wait 2", "Drawing"));
		JObject drawing;
		lock (server.Sync) drawing = server.Store.Table("Drawings")["0"];
		// Only the opted-in holders enter: _user2's five tickets are not in it.
		Assert.Equal(new[] { "_user0", "_user1" }, ((JObject)drawing["Entries"]).Properties().Select(p => p.Name));
		Assert.Equal(5, (int)drawing["TotalTickets"]);
		Assert.Equal((int)drawing["WinningTicket"] < 3 ? "_user0" : "_user1", (string)drawing["Winner"]);
		Assert.True(Player("_user1").GetArray("drawings").GetArray(0).GetBool(2));
		Assert.False(Player("_user2").Contains("drawings"));

		string validated = Run("wait 5; click Validate: SignedPhoto; wait 1; click Validate: SignedBall; wait 2", "DrawingValidator");
		Assert.Contains("Validation Finished with status: True", validated);
		Assert.Contains("Validation Finished with status: False", validated);

		// With no server to reach, the drawing scenes keep loading and offer no prize.
		foreach (string scene in new[] { "Drawing", "DrawingValidator" })
			Assert.Contains("label: Loading", Shown(Run("wait 4; screen", scene, port: FreePort())));

		Run("wait 4; click Remove User Tickets; wait 3", "TicketRemove");
		Assert.Equal(0u, Player("_user0").GetUInt("ticketsmall"));
		Assert.Equal(0u, Player("_user2").GetUInt("ticketsmall"));
		Assert.Equal(2u, Player("_user1").GetUInt("ticketsmall"));
	}
}
