/*
 * Runs the account screen as a state machine state, which shows the panel in the chosen mode on
 * entry and hides it on exit. The panel's events feed the handlers here: Facebook login, manual
 * sign-up, plain login and skipping sign-up. The Facebook and sign-up handlers turn on the stall
 * panel and call PlayerIOManager, and their callbacks turn it off again. Login and registration
 * only continue to the static nextState on success, while failures show a popup. A failed login
 * sets a flag that makes skipping sign-up re-run PlayerIOManager.Init before leaving.
 */
using UnityEngine;

public class AccountCreationLogic : StateBase
{
	public AccountCreationPanel		panel;

	/// <summary>
	/// Init resets this to Home after each entry, so any value set before the state starts is
	/// overwritten.
	/// </summary>
	public static string 			nextState = States.Home;
	public static AccountMode 		accountMode = AccountMode.SIGN_IN_PROMPT;
	
	/// <summary>
	/// Set only by a failed login and cleared on each Init, so it covers failures during the
	/// current visit.
	/// </summary>
	private bool _triedLogin = false;

    private const int ACCOUNT_NAME_MAX_LENGTH = 20;

	public enum AccountMode
	{
		SIGN_IN_PROMPT,
		MANUAL_CREATION,
		LOGIN,
	}
	
	void Start()
	{
		// The subscriptions are made once in Start, not in Init, so each handler stays attached
		// across repeated entries into this state.
		panel.loginPanel.OnLoggedIn += HandleOnLoggedIn;
		panel.loginPanel.OnLogginFailed += HandleOnLogginFailed;
		panel.OnConnectWithFacebook += HandleOnConnectWithFacebook;
		panel.OnCreateAccount += HandleOnCreateAccount;
		panel.OnContinueWithoutAccount += HandleOnContinueWithoutAccount;
	}
	
	protected override void Init()
	{
		base.Init();
		
		_triedLogin = false;			
		
		panel.Show(true);
        GlobalPanel.SetStyles(GlobalPanel.Style.TopBarOff);

		// The panel is updated from the static accountMode, so callers choose the panel mode by
		// setting it before this state runs.
		panel.UpdateState(accountMode);
		nextState = States.Home;
	}
	
	protected override void DeInit ()
	{
		base.DeInit ();
		panel.Hide(true);
	}
	
	void HandleOnConnectWithFacebook()
	{
		Flurry.LogEvent("Facebook login");
		GuiManager.Instance.SetStallPanelActive(true, false);
        PlayerIOManager.LoginWithFacebook(true, LoginWithFacebookResponseHandler);
	}
	
	void HandleOnCreateAccount (AccountData accountData)
	{
        // The checks run in order and stop at the first failure, so only one popup shows. For
        // example, user "abc", password "12345" and a valid email pass the first five checks and
        // stop on the length check.
        if (string.IsNullOrEmpty(accountData.userName) || accountData.userName.Length > ACCOUNT_NAME_MAX_LENGTH)
        {
            GuiManager.Instance.Popup.ShowPanel(L.C("Please enter username"));
            return;
        }
        else if (string.IsNullOrEmpty(accountData.password))
        {
            GuiManager.Instance.Popup.ShowPanel(L.C("Please enter password"));
            return;
        }
        else if (string.IsNullOrEmpty(accountData.email))
        {
            GuiManager.Instance.Popup.ShowPanel(L.C("Please enter email"));
            return;
        }
        else if (accountData.userName.HasSpecialCharacter())
        {
            GuiManager.Instance.Popup.ShowPanel(L.C("Username cannot contain special character"));
            return;
        }
        else if (!accountData.email.IsEmail())
        {
            GuiManager.Instance.Popup.ShowPanel(L.C("Not a valid email"));
            return;
        }
        else if (accountData.password.Length < 6)
        {
            GuiManager.Instance.Popup.ShowPanel(L.C("Make sure password is at least 6 characters"));
            return;
        }
		
		Flurry.LogEvent("Signup");
		// The stall panel stays up until HandleUserRegistration turns it off, whatever the
		// response is.
		GuiManager.Instance.SetStallPanelActive(true);
		PlayerIOManager.RegisterAccount(accountData, HandleUserRegistration);
	}
	
	void HandleUserRegistration (RegisterResponses response)
	{
		GuiManager.Instance.SetStallPanelActive(false);
		DalvarenDebug.Log("HandleUserRegistration: " + response.ToString(), DalvarenDebug.Priority.Low);			
		// Only Registered leaves the state, and every other listed response keeps the user on the
		// form with a popup.
		switch(response)
		{
		case RegisterResponses.EmailUsed:
			GuiManager.Instance.Popup.ShowPanel(L.C("Email taken"));
			break;
		case RegisterResponses.Failed:
			GuiManager.Instance.Popup.ShowPanel(L.C("Unknown server error"));
			break;
		case RegisterResponses.Registered:
			fsm.ChangeState(nextState);
			Flurry.LogEvent("User registered account");
			break;
		case RegisterResponses.UserTaken:
			GuiManager.Instance.Popup.ShowPanel(L.C("Username taken"));
			break;
		}
	}
	
	void LoginWithFacebookResponseHandler (FacebookLoginResponses response)
	{
		GuiManager.Instance.SetStallPanelActive(false);
		// Any response other than the three listed only removes the stall panel and shows nothing.
		if(response == FacebookLoginResponses.LoggedIn)
		{
			Flurry.LogEvent("User logged in useing facebook");
			DalvarenDebug.Log(response.ToString(), DalvarenDebug.Priority.Low);
			// Outfit data is loaded before the state change, as HandleOnLoggedIn also does for a
			// plain login.
			Singleton<Mannequin>.Instance.LoadOutfitDataFromDatabase();	
			fsm.ChangeState(nextState);
			Singleton<GlobalPanel>.Instance.UpdateLoginStatus(string.Empty);
		}
		else if(response == FacebookLoginResponses.Failed)
		{
            GuiManager.Instance.popupPanel.ShowPanel(L.C("Facebook Connection Failed"));
		}
        else if(response == FacebookLoginResponses.AccountAlreadyLinked)
        {
            GuiManager.Instance.popupPanel.ShowPanel(L.C("Facebook Already Connected"));
        }
	}
	
	void HandleOnContinueWithoutAccount()
	{
		// After a failed login the state only changes inside the Init callback, so the stall panel
		// covers the wait.
		if(_triedLogin)
		{
			GuiManager.Instance.SetStallPanelActive(true);
			PlayerIOManager.Init(obj =>
			{
				GuiManager.Instance.SetStallPanelActive(false);
				Flurry.LogEvent("Skipped signup");
				fsm.ChangeState(nextState);
			});
		}
		else
		{
			Flurry.LogEvent("Skipped signup");
			fsm.ChangeState(nextState);
		}
	}
	
	void HandleOnLogginFailed ()
	{
		_triedLogin = true;
	}
	
	void HandleOnLoggedIn ()
	{
		Singleton<Mannequin>.Instance.LoadOutfitDataFromDatabase();	
		fsm.ChangeState(nextState);
	}	
	
}
