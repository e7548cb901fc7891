using System.Text.RegularExpressions;
using PlayerIOClient;
using Xunit;

/// <summary>
/// Power-ups (J7), blitz (J8) and the 1-v-1 challenge (J9): the Main scene run by the host against the server stand-in,
/// with the catalogue's power-ups and blitz retry seeded as AllSync writes them.
/// </summary>
public class PlayTests : SceneTest {
	const string ToMatch = "wait 6; click continueButton; wait 2; click singlePlayer; wait 2; click stageSlot(Clone); wait 3; click matchSlot(Clone)001; wait 6; ";
	const string Wide = "swipe 480 90 780 470 0.3; wait 5; ";

	public PlayTests() {
		lock (server.Sync) {
			foreach (string name in new[] { "FireBall", "MagnetBall", "FreezeBall" }) server.Store.Put("PayVaultItems", name, new DatabaseObject().Set("PriceCoins", 20).Set("Type", "powerup"));
			foreach (string name in new[] { "GoldenBall", "MultiBall" }) server.Store.Put("PayVaultItems", name, new DatabaseObject().Set("PriceCoins", 30).Set("Type", "powerup"));
			server.Store.Put("PayVaultItems", "BlitzRetry", new DatabaseObject().Set("PriceCoins", 25));
			server.Store.VaultOf("_user0").Coins = 100;
		}
	}

	int Coins(string user = "_user0") {
		lock (server.Sync) return server.Store.VaultOf(user).Coins;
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
}
