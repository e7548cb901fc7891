/*
 * Handles the login form. The login button sends the lower-cased username and the raw password to
 * PlayerIOManager, and the forgot-password link opens a popup whose text input is sent as an email
 * for a password reset. While the login request runs, the stall panel is shown; the callback hides
 * it, reports the outcome in a popup and raises OnLoggedIn or OnLogginFailed. A successful login
 * also loads the mannequin's outfit data from the database before OnLoggedIn fires.
 */
using UnityEngine;

public class LoginPanel : MonoBehaviour
{
    public UIInput    loginUserName;
    public UIInput    loginPassword;
    public GameObject loginButton;
    public GameObject forgotPasswordLink;

    /// <summary>
    /// Both events start with an empty handler, so raising them with no subscribers does nothing.
    /// </summary>
    public event System.Action OnLoggedIn 		= delegate { };
    public event System.Action OnLogginFailed   = delegate { };

    public void Start()
    {
        UIEventListener.Get(loginButton).onClick += HandleLogin;
        UIEventListener.Get(forgotPasswordLink).onClick += HandleForgotPassword;
    }

    void HandleLogin(GameObject go)
    {
        // "Alice" is sent as "alice", while the password is passed unchanged.
        string username = loginUserName.text.ToLower();
        string password = loginPassword.text;

        HandlePanelOnLoginClicked(username, password); 
    }

    void HandleForgotPassword(GameObject go)
    {
        // The OK delegate reads the popup's input text when OK is pressed, not when the popup
        // opens.
        Singleton<GuiManager>.Instance.Popup.ShowPanel(L.C("Enter Email:"), L.C("OK"), delegate { ResetPassword(Singleton<GuiManager>.Instance.popupPanel.input.text); }, L.C("CANCEL"), null, true, true);
    }

    void HandlePanelOnLoginClicked(string username, string password)
    {
        Singleton<global::GuiManager>.Instance.SetStallPanelActive(true);
        PlayerIOManager.LoginWithUsernamePassword(username, password, delegate (LoginResponses response)
        {
            DalvarenDebug.Log("HandlePanelOnLoginClicked: " + response);
            Singleton<global::GuiManager>.Instance.SetStallPanelActive(false);

            DalvarenDebug.Log("LoginWithUsernamePassword: " + response);

            // A response not listed here leaves the stall panel hidden but shows no popup and
            // raises neither event.
            switch(response)
            {
                case(LoginResponses.Failed):
                    Singleton<GuiManager>.Instance.Popup.ShowPanel(L.C("Login failed, please check password"), false );
                    if (OnLogginFailed != null) OnLogginFailed();
                    break;

                case(LoginResponses.LoggedIn):
                    Singleton<GuiManager>.Instance.Popup.ShowPanel(L.C("Logged in"), false);
					Singleton<Mannequin>.Instance.LoadOutfitDataFromDatabase();

                    if (OnLoggedIn != null) OnLoggedIn();
                    break;

                case(LoginResponses.UsernotFound):
                    Singleton<GuiManager>.Instance.Popup.ShowPanel(L.C("Username not found"), false);
                    if (OnLogginFailed != null) OnLogginFailed();
                    break;

                case(LoginResponses.TimedOut):
                    Singleton<GuiManager>.Instance.Popup.ShowPanel(L.C("Failed to connect to server"), false);
                    if (OnLogginFailed != null) OnLogginFailed();
                    break;

            }
        });
    }

    

    private void ResetPassword(string email)
    {
            PlayerIOManager.ResetPassword(email,
                (bool result) =>
                {
                    if (result == true)
                    {
                        Singleton<GuiManager>.Instance.Popup.ShowPanel(L.C("Email Sent"), L.C("OK"), false);
                    }
                    else
                    {
                        Singleton<GuiManager>.Instance.Popup.ShowPanel(L.C("Email not found"), L.C("OK"), false);
                    }
                });
    }
}
