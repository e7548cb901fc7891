using System.IO;
using Newtonsoft.Json.Linq;
using PlayerIOClient;
using Xunit;

/// <summary>
/// Settings (J17) and the first-time match (J18): the Main scene run by the host against the server stand-in.
/// </summary>
public class SettingsTests : SceneTest {
	const string OpenSettings = "wait 6; click continueButton; wait 2; click settingsButton; wait 1; ";

	[Fact]
	public void J17_OptionsActAndAreKeptAfterARestart() {
		Run("wait 6");
		lock (server.Sync) server.Store.Put("RedeemCodes", "GIFT50", new DatabaseObject().Set("Coins", 50));
		// A guest's settings; a failed log-in there leaves the player connected.
		string first = Run(OpenSettings + "screen; type loginPanel/loginUserName nobody; type loginPanel/loginPassword wrong12; click loginPanel/loginButton; "
			+ "wait 3; click btnOk; click audioCheckbox; click pushNotificationsCheckbox; click redeemCodeButton; type popupPanel/input GIFT50; click btnOk; wait 3; screen");
		Assert.DoesNotContain("pcOldPassInput", Shown(first, 1));
		Assert.DoesNotContain("debugHardGoalies", Shown(first, 1));
		Assert.Contains("Code redeemed!", Shown(first));
		Assert.Equal("50", Label(Shown(first), "crownCount"));
		Assert.False((bool)Saved(save)["isAudioEnabled"]);

		// The guest's account is linked to another Facebook user: the link is refused and the player stays connected.
		lock (server.Sync) server.Store.Put("Accounts", "_user0", server.Store.Get("Accounts", "_user0").Set("facebook", "standin-other"));
		string second = Run(OpenSettings + "screen; click facebookButton; wait 3; click btnOk; click redeemCodeButton; type popupPanel/input GIFT50; click btnOk; wait 3; screen; "
			+ "click btnOk; click replayFTUEButton; wait 3");
		Assert.Contains("audioCheckbox  checkbox [ ]", Shown(second, 1));
		Assert.Contains("pushNotificationsCheckbox  checkbox [ ]", Shown(second, 1));
		Assert.Contains("This code is not valid.", Shown(second));
		lock (server.Sync) Assert.Equal(50, server.Store.VaultOf("_user0").Coins);
		Assert.Contains("Entered State: SinglePlayer", second);
	}

	[Fact]
	public void J18_AFirstRunPlaysTheGuidedMatchAndASecondDoesNot() {
		string device = NewSave(finishedFTUE: false);
		const string Kick = "swipe 480 90 480 470 0.3; wait 6; ";
		string first = Run("wait 8; screen; " + Kick + Kick + Kick + "wait 3", saveFolder: device);
		Assert.Contains("Entered State: SinglePlayer", first);
		Assert.Contains("Swipe up across the ball", Label(Shown(first), "instructionsLabel"));
		Assert.Contains("Entered State: AccountCreation", first);
		Assert.True((bool)Saved(device)["hasFinishedFTUE"]);

		string second = Run("wait 6; screen", saveFolder: device);
		Assert.DoesNotContain("Entered State: SinglePlayer", second);
		Assert.Contains("accountPromptPanel/continueButton", Shown(second));
	}

	[Fact]
	public void PasswordChangeNeedsTheOldPassword() {
		Run("wait 6; click accountPromptPanel/createAccountButton; type userName carol; type email carol@example.com; "
			+ "type password secret1; click createButton; wait 3");
		string output = Run("wait 6; click settingsButton; wait 1; type pcOldPassInput wrong12; type pcNewPassInput better22; click pcButton; wait 2; screen; "
			+ "click btnOk; type pcOldPassInput secret1; click pcButton; wait 2; screen");
		Assert.Contains("The old password is wrong.", Shown(output, 1));
		Assert.Contains("Your password has been changed.", Shown(output));
		string relogin = Run("wait 6; click accountPromptPanel/loginButton; type loginUserName carol; type loginPassword better22; click loginPanel/loginButton; wait 3; screen", saveFolder: NewSave());
		Assert.Contains("HomePanel/singlePlayer", Shown(relogin));
	}
}
