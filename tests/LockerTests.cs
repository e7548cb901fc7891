using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using PlayerIOClient;
using PlayerIOServer;
using Xunit;

/// <summary>
/// The locker room, custom jersey, video vault and crown store (J10..J13): the Main scene against a server stand-in
/// holding the catalogue the data files describe (as AllSync writes it) and the guest _user0's crowns.
/// </summary>
public class LockerTests : SceneTest {
	const string ToLocker = "wait 6; click continueButton; wait 2; click lockerRoom; wait 2; ";

	/// <summary>PayVaultItems from ArticleCatalogue, MiscPayvault and VaultCatalogue; _user0's crowns and vault items.</summary>
	void Seed(int crowns, params string[] owned) {
		string res = Path.Combine(GameFolder(), "Resources");
		JObject articles = JObject.Parse(File.ReadAllText(Path.Combine(res, "ArticleCatalogue.json")));
		lock (server.Sync) {
			foreach (JProperty list in articles.Properties())
				foreach (JObject a in list.Value)
					server.Store.Put("PayVaultItems", (string)a["ID"], new DatabaseObject().Set("PriceCoins", (int?)a["cost"] ?? 0)
						.Set("Type", list.Name == "shirts" || list.Name == "skins" || list.Name == "balls" ? list.Name.TrimEnd('s') : list.Name));
			foreach (JObject m in JObject.Parse(File.ReadAllText(Path.Combine(res, "MiscPayvault.json")))["items"])
				server.Store.Put("PayVaultItems", (string)m["Name"], new DatabaseObject().Set("PriceCoins", (int)m["Price"]).Set("Type", (string)m["Type"]));
			foreach (JObject v in JObject.Parse(File.ReadAllText(Path.Combine(res, "VaultCatalogue.json")))["data"])
				server.Store.Put("PayVaultItems", "Video" + v["id"], new DatabaseObject().Set("PriceCoins", 0).Set("Type", "video"));
			Vault vault = server.Store.VaultOf("_user0");
			vault.Coins = crowns;
			foreach (string item in owned) vault.Items.Add(new VaultItem { Id = item, ItemKey = item });
		}
	}

	[Fact]
	public void J10_BoughtShirtCostsItsCrownsIsWornAndComesBackOnTheNextLaunch() {
		Seed(150);
		string output = Run(ToLocker + "click btnSelectShirt; wait 2; screen; click BLUE SHIRT; wait 1; click btnOkay; wait 3; screen; click btnSelectOk; wait 3");
		Assert.Equal("100 [crown]", Label(Shown(output, 1), "Blue Shirt/costLabel"));
		Assert.Equal("OWNED", Label(Shown(output), "Blue Shirt/costLabel"));
		Assert.DoesNotContain("Exception", output);	// the item slots destroyed as the list is cleared
		Assert.Equal("50", Label(Shown(output), "crownCount"));
		lock (server.Sync) {
			Assert.Equal(50, server.Store.VaultOf("_user0").Coins);
			Assert.Equal("shirt_blue", server.Store.Get("PlayerObjects", "_user0").GetArray("outfit").GetString((int)ArticleType.shirt));
		}
		string next = Run(ToLocker + "click btnSelectShirt; wait 2; screen");
		Assert.Contains("Blue Shirt/equippedLabel", Shown(next));
		Assert.DoesNotContain("Red Shirt/equippedLabel", Shown(next));
	}

	[Fact]
	public void J11_JerseyIsSavedAndComesBackAndTheRainbowIsRefusedWhenShort() {
		Seed(50);
		Run(ToLocker + "click toggleOpenButton; wait 2; type inputName BOB; key Return; type inputNumber 7; key Return; "
			+ "click BLUE/colorSprite; wait 1; click RAINBOW/colorSprite; wait 1; click btnOkay; wait 2");
		lock (server.Sync) {
			DatabaseObject me = server.Store.Get("PlayerObjects", "_user0");
			Assert.Equal("BOB", me.GetString("jersyname"));
			Assert.Equal("7", me.GetString("jersynumber"));
			Assert.Equal((int)CustomJerseyColor.BLUE, me.GetInt("jersycolor"));
			Assert.Equal(50, server.Store.VaultOf("_user0").Coins);
			Assert.DoesNotContain(server.Store.VaultOf("_user0").Items, i => i.ItemKey == "RainbowText");
		}
		string next = Run(ToLocker + "screen");
		Assert.Contains("inputName  input \"BOB\"", Shown(next));
		Assert.Contains("inputNumber  input \"7\"", Shown(next));
		Assert.Contains("RAINBOW/lockSprite", Shown(next));
	}

	[Fact]
	public void J12_VaultShowsEachVideoLockedOrUnlockedAndAnUnlockedOnePlays() {
		Seed(0, "Video1");
		string output = Run("wait 6; click continueButton; wait 2; click vault; wait 2; screen; click Top Corner; wait 1; click First Goal; wait 1; click The Big Save; wait 1; screen");
		string[] slots = Shown(output, 1).Split("vaultSlot(Clone)  clickable").Skip(1).ToArray();
		Assert.Equal(3, slots.Length);
		Assert.Contains("playVideoIcon", slots[0]);
		Assert.Contains("playVideoIcon", slots[1]);
		Assert.Contains("videoLockedIcon", slots[2]);
		Assert.Contains("Handheld.PlayFullScreenMovie: Vault/Video1.mp4", output);
		Assert.Contains("Handheld.PlayFullScreenMovie: Vault/Video0.mp4", output);
		Assert.DoesNotContain("Vault/Video2.mp4", output);
		Assert.Contains("UnlockPopup/yesButton", Shown(output));
	}

	[Fact]
	public void J13_TooFewCrownsOpenTheCrownStoreWhosePurchaseAnswersUnpaid() {
		Seed(100);
		string output = Run(ToLocker + "click btnSelectOutfits; wait 2; click FIRE OUTFIT; wait 1; click btnOkay; wait 1; screen; click Coins500; wait 2; screen");
		Assert.Equal("You need 300 more [crown].", Label(Shown(output, 1), "crownStorePopup/messageLabel"));
		Assert.Contains("crownStorePopup/packGrid/Coins14000", Shown(output, 1));
		Assert.Contains("Purchase failed", Label(Shown(output), "crownStorePopup/messageLabel"));
		Assert.Equal("100", Label(Shown(output), "crownCount"));
		lock (server.Sync) Assert.Equal(100, server.Store.VaultOf("_user0").Coins);
	}
}
