/*
 * The account screen: the prompt (create an account, log in, Facebook, or go on without one), the
 * create form and the log-in form (LoginPanel). UpdateState shows the part of the chosen mode;
 * the buttons switch between them (back leads to the prompt) or raise the panel's events.
 */
using UnityEngine;
using System;

public class AccountCreationPanel : GuiPanel {
	public LoginPanel loginPanel;
	public AccountPromptPanel accountPromptPanel;
	public CreateAccountForm createForm;
	public GameObject backButton;
	[HideInInspector] public GameObject createScreen;
	[HideInInspector] public GameObject loginScreen;

	public event Action OnConnectWithFacebook = delegate { };
	public event Action<AccountData> OnCreateAccount = delegate { };
	public event Action OnContinueWithoutAccount = delegate { };

	protected override void Awake() {
		createScreen = createForm.gameObject;
		loginScreen = loginPanel.gameObject;
		base.Awake();
	}

	void Start() {
		UIEventListener.Get(accountPromptPanel.createAccountButton).onClick += go => UpdateState(AccountCreationLogic.AccountMode.MANUAL_CREATION);
		UIEventListener.Get(accountPromptPanel.loginButton).onClick += go => UpdateState(AccountCreationLogic.AccountMode.LOGIN);
		UIEventListener.Get(accountPromptPanel.facebookButton).onClick += go => OnConnectWithFacebook();
		UIEventListener.Get(accountPromptPanel.continueButton).onClick += go => OnContinueWithoutAccount();
		UIEventListener.Get(createForm.createButton).onClick += go => OnCreateAccount(new AccountData {
			userName = createForm.userName.text, email = createForm.email.text, password = createForm.password.text,
			country = CarrierInfo.GetIsoCountryCode(), isOver18 = createForm.isOver18.isChecked });
		UIEventListener.Get(backButton).onClick += go => UpdateState(AccountCreationLogic.AccountMode.SIGN_IN_PROMPT);
	}

	public void UpdateState(AccountCreationLogic.AccountMode mode) {
		if(mode == AccountCreationLogic.AccountMode.SIGN_IN_PROMPT)
			accountPromptPanel.Show(true);
		else
			accountPromptPanel.Hide(true);
		createScreen.SetActive(mode == AccountCreationLogic.AccountMode.MANUAL_CREATION);
		loginScreen.SetActive(mode == AccountCreationLogic.AccountMode.LOGIN);
		backButton.SetActive(mode != AccountCreationLogic.AccountMode.SIGN_IN_PROMPT);
	}
}

public class AccountPromptPanel : GuiPanel {
	public GameObject createAccountButton;
	public GameObject loginButton;
	public GameObject facebookButton;
	public GameObject continueButton;
}

public class CreateAccountForm : MonoBehaviour {
	public UIInput userName;
	public UIInput email;
	public UIInput password;
	public UICheckbox isOver18;
	public GameObject createButton;
}
