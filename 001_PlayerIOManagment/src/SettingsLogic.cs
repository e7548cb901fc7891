/*
 * The settings overlay over the current screen: the top bar's settings button opens SettingsPanel
 * (which pauses the game while shown), and each of its options acts here. What an option changes
 * is kept in Data.Persistent and saved at once.
 */
using UnityEngine;

public class SettingsLogic : MonoBehaviour {
	[HideInInspector]
	public bool isOpen = false;

	public SettingsPanel panel;

	private bool languageSent = false;

	void Start() {
		UIEventListener.Get(Singleton<GlobalPanel>.Instance.settingsButton).onClick += (go) => Open();

		panel.OnClose += HandleOnClose;
		panel.OnToggleAudio += HandleToggleAudio;
		panel.OnTogglePushNotifications += HandleTogglePushNotifications;
		panel.OnClearDataPressed += HandleClearData;
		panel.OnUnlockAllMatches += () => Data.Runtime.unlockAllMatches = true;
		panel.OnDebugOverlays += HandleDebugOverlays;
		panel.OnHardGoalies += HandleHardGoalies;
		panel.OnFacebookPressed += HandleFacebook;
		panel.OnCreateNewAccountPressed += HandleCreateNewAccount;
		panel.OnChangePasswordClicked += HandleChangePassword;
		panel.OnPasswordReset += HandlePasswordReset;
		panel.OnReplayFTUE += HandleReplayFTUE;
		panel.OnCredits += () => Singleton<GuiManager>.Instance.Popup.ShowPanel(L.C("Credits"));
		panel.OnEula += () => Singleton<GuiManager>.Instance.Popup.ShowPanel(L.C("End User License Agreement"));
		panel.OnBugReport += () => BugReporter.PrepareReport(false);
		panel.OnRedeemCode += HandleRedeemCode;
		panel.OnLoggedIn += HandleLoggedIn;
	}

	public void Open() {
		if (isOpen) { return; }
		isOpen = true;
		panel.Show(true);
		if (!languageSent) {
			languageSent = true;
			PlayerIOManager.AuthenticationWrapper.SetLanguage(ok => DalvarenDebug.Log("setlanguage: " + ok, DalvarenDebug.Priority.Low), LanguageCode());
		}
	}

	public void HandleOnClose() {
		if (isOpen) {
			panel.Hide(true);
		}
		isOpen = false;
	}

	// The device's language as its two-letter code (en, de ...).
	static string LanguageCode() {
		foreach (System.Globalization.CultureInfo culture in System.Globalization.CultureInfo.GetCultures(System.Globalization.CultureTypes.NeutralCultures)) {
			if (culture.EnglishName == Application.systemLanguage.ToString()) {
				return culture.TwoLetterISOLanguageName;
			}
		}
		return "en";
	}

	void Keep() {
		Data.Instance.Save();
		panel.UpdateUI();
	}

	void HandleToggleAudio() {
		Data.Persistent.isAudioEnabled = !Data.Persistent.isAudioEnabled;
		SingletonMonoBehaviour<AudioController>.Instance.DisableAudio = !Data.Persistent.isAudioEnabled;
		Keep();
	}

	void HandleTogglePushNotifications() {
		Singleton<NotificationManager>.Instance.ToggleNotificationState();
		Keep();
	}

	void HandleDebugOverlays() {
		Data.Persistent.showDebugOverlays = !Data.Persistent.showDebugOverlays;
		Singleton<GlobalPanel>.Instance.versionLabel.gameObject.SetActive(Data.Persistent.showDebugOverlays);
		Keep();
	}

	void HandleHardGoalies() {
		Data.Persistent.hardGoalies = !Data.Persistent.hardGoalies;
		Keep();
	}

	void HandleClearData() {
		Data.Instance.Clear();
		panel.UpdateUI();
	}

	void HandleFacebook() {
		PlayerIOManager.LoginWithFacebook(true, response => {
			if (response == FacebookLoginResponses.LoggedIn) {
				Singleton<GlobalPanel>.Instance.UpdateLoginStatus(string.Empty);
				HandleLoggedIn();
			} else {
				Singleton<GuiManager>.Instance.Popup.ShowPanel(response == FacebookLoginResponses.AccountAlreadyLinked
					? L.C("This Facebook account is already linked to another player.") : L.C("Could not connect to Facebook."));
			}
		});
	}

	void HandleCreateNewAccount() {
		GlobalPanel global = Singleton<GlobalPanel>.Instance;
		HandleOnClose();
		global.fsm.ChangeState(States.AccountCreation);
		global.accountCreationPanel.accountPromptPanel.Hide(true);
		global.accountCreationPanel.loginScreen.SetActive(false);
		global.accountCreationPanel.createScreen.SetActive(true);
	}

	// The account's password changes only when the old one is right; the server answers which.
	void HandleChangePassword(string oldPassword, string newPassword) {
		if (newPassword.Length < 6) {
			Singleton<GuiManager>.Instance.Popup.ShowPanel(L.C("The new password must be at least 6 characters."));
			return;
		}
		string statusID = PlayerIOManagment.PlayerIOEncryption.RandomString(6);
		PlayerIOManager.CallbackSystem.AddCallback(statusID, ok => {
			Singleton<GuiManager>.Instance.Popup.ShowPanel(ok ? L.C("Your password has been changed.") : L.C("The old password is wrong."));
			if (ok) {
				panel.pcOldPassInput.text = panel.pcNewPassInput.text = string.Empty;
			}
		});
		PlayerIOManager.AuthenticatedConnection.Connection.Send("changepassword", statusID, oldPassword, newPassword);
	}

	void HandlePasswordReset(string email) {
		PlayerIOManager.ResetPassword(email, ok => Singleton<GuiManager>.Instance.Popup.ShowPanel(ok
			? L.C("A new password has been sent to your e-mail.") : L.C("No account has this e-mail.")));
	}

	void HandleReplayFTUE() {
		HandleOnClose();
		Data.Persistent.hasFinishedFTUE = false;
		Data.Instance.Save();
		Singleton<FTUEManager>.Instance.StartFTUE();
	}

	void HandleRedeemCode() {
		PopupPanel popup = Singleton<GuiManager>.Instance.Popup;
		popup.ShowPanel(L.C("Enter your code"), L.C("REDEEM"), () => {
			PlayerIOManager.AuthenticationWrapper.RedeemCode(popup.input.text.Trim(), ok => {
				if (ok) {
					PlayerIOManager.AuthenticatedConnection.RefreshVault();
				}
				popup.ShowPanel(ok ? L.C("Code redeemed!") : L.C("This code is not valid."));
			});
		}, L.C("CANCEL"), null, true, true);
	}

	void HandleLoggedIn() {
		if (isOpen) {
			panel.UpdateUI();
		}
	}
}
