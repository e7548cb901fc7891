/*
 * A settings screen that turns each button and checkbox click into a public event for another
 * object to handle; its only own work is reading the change-password inputs. Showing it refreshes
 * the controls from saved data and account state, pauses the game and sets isBlockingInput; hiding
 * it undoes both.
 */
using UnityEngine;

public class SettingsPanel : GuiPanel {
	public event System.Action OnToggleAudio;
	public event System.Action OnTogglePushNotifications;
	
	public event System.Action OnClearDataPressed;
	public event System.Action OnUnlockAllMatches;
	
	public event System.Action OnDebugOverlays;
	public event System.Action OnHardGoalies;
	
	public event System.Action OnFacebookPressed;
	public event System.Action OnCreateNewAccountPressed;
	public event System.Action<string, string> OnChangePasswordClicked;
    
    public event System.Action<string> OnPasswordReset;
	
    public event System.Action OnReplayFTUE;

    /// <summary>
    /// Static, so it is shared across instances; true while the panel is shown.
    /// </summary>
    public static bool isBlockingInput = false;

    public event System.Action OnCredits;
    public event System.Action OnEula;

    public event System.Action OnBugReport;
    
	public event System.Action OnRedeemCode;
	
	public event System.Action OnClose;
	public event System.Action OnLoggedIn;
	
	public GameObject closeButton;
	public UITable table;
	
	public GameObject facebookPanel;
	public GameObject facebookButton;
	
	public GameObject createNewAccountPanel;
	public GameObject createNewAccountButton;
	public LoginPanel loginPanel;
	
	public GameObject pcPanel;
	public UIButton pcButton;
	public UIInput pcOldPassInput;
	public UIInput pcNewPassInput;
	
	public UICheckbox audioCheckbox;
	public UICheckbox pushNotificationsCheckbox;
	
	public GameObject debugPanel;
	public GameObject debugClearButton;
	public GameObject unlockAllMatchesCheck;
	public UICheckbox debugOverlaysCheck;
	public UICheckbox debugHardGoalies;
	public GameObject replayFTUEButton;
    
    public GameObject creditsButton;
    public GameObject EULAButton;

	public UILabel userNameLabel;
	
	public GameObject bugHotlink;
	
	public GameObject redeemCodeButton;
	
	// Use this for initialization
	public void Start () {
		// Every handler here invokes its event without a null check, so each event needs a
		// subscriber before its control is clicked.
		UIEventListener.Get(closeButton).onClick += (go) => {
			OnClose();	
		};
		
		UIEventListener.Get(facebookButton).onClick += (go) => {
			OnFacebookPressed();
		};
		
		UIEventListener.Get(createNewAccountButton).onClick += (go) => {
			OnCreateNewAccountPressed();
		};
		
		UIEventListener.Get(audioCheckbox.gameObject).onClick += (go) => {
			OnToggleAudio();
		};
		
		UIEventListener.Get(pushNotificationsCheckbox.gameObject).onClick += (go) => {
			OnTogglePushNotifications();
		};
		
		UIEventListener.Get(pcButton.gameObject).onClick += HandleChangePassword;
		
		UIEventListener.Get(debugClearButton).onClick += (go) => {
			OnClearDataPressed();
		};
		
		UIEventListener.Get(unlockAllMatchesCheck).onClick += (go) => {
			OnUnlockAllMatches();
		};
		
		UIEventListener.Get(debugOverlaysCheck.gameObject).onClick += (go) => {
			OnDebugOverlays();
		};
		
		UIEventListener.Get(debugHardGoalies.gameObject).onClick += (go) => {
			OnHardGoalies();
		};
		
		UIEventListener.Get(replayFTUEButton).onClick += (go) => {
			OnReplayFTUE();
		};
		
		UIEventListener.Get(creditsButton).onClick += (go) => {
			OnCredits();
		};
		
		UIEventListener.Get(EULAButton).onClick += (go) => {
			OnEula();
		};
		
		UIEventListener.Get(bugHotlink).onClick += (go) =>
		{
			OnBugReport();
		};
		
		UIEventListener.Get(redeemCodeButton).onClick += (go) =>
		{
			OnRedeemCode();
		};
		
		loginPanel.OnLoggedIn += OnLoggedIn;
	}
	
	protected override void OnShown () {
		UpdateUI();
		
		// Paired with Unpause in OnHidden.
		PauseManager.Pause();
        isBlockingInput = true;
	}
	
	protected override void OnHidden () {
		base.OnHidden ();

        PauseManager.Unpause();
        isBlockingInput = false;
	}
	
	private void HandleChangePassword(GameObject go) {
		string oldPass = pcOldPassInput.text;
		string newPass = pcNewPassInput.text;
		// Passes both fields as typed, old password first.
		OnChangePasswordClicked (oldPass, newPass);
	}
	
	public void UpdateUI() {
		Debug.Log ("I AM UPDATING " + PlayerIOManager.AuthenticatedConnection.IsGuestAccount);
		audioCheckbox.isChecked = !AudioController.Instance.DisableAudio;
		pushNotificationsCheckbox.isChecked = Data.Persistent.arePushNotificationsEnabled;
		
		debugOverlaysCheck.isChecked = Data.Persistent.showDebugOverlays;
		debugHardGoalies.isChecked = Data.Persistent.hardGoalies;
		// The debug panel is hidden on every refresh, whatever the saved debug settings.
		debugPanel.SetActive(false);

        // Password change is offered only to accounts that are neither guests nor Facebook-linked;
        // account creation is offered only to guests, and Facebook linking only until an account
        // is linked.
        pcPanel.SetActive(!(PlayerIOManager.AuthenticatedConnection.IsGuestAccount || PlayerIOManager.IsFacebookLinked));

        createNewAccountPanel.SetActive (PlayerIOManager.AuthenticatedConnection.IsGuestAccount);
		facebookPanel.SetActive(!PlayerIOManager.IsFacebookLinked);
		userNameLabel.text = PlayerIOManager.AuthenticatedConnection.Username;
		redeemCodeButton.SetActive(true);
        
		// Rows were just shown or hidden, so the table re-lays itself out.
		table.repositionNow = true;
	}
}
