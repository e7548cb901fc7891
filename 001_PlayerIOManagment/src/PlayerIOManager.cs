/*
 * The game's hub for the backend. Init connects the player, as the guest or account kept in the
 * local save or as a new guest; the log-in calls connect a registered or Facebook account in its
 * place, and one that fails connects the player kept in the save again. Once the server
 * authorizes the connection, the PlayerIOManagment helpers are built for it and handed on, the
 * login is saved, and the player object, score object and vault are loaded into UserData before
 * the caller hears back. Registering and resetting a password go over the connection already
 * open.
 */
using System;
using UnityEngine;
using PlayerIOClient;
using PlayerIOManagment;

public class PlayerIOManager : Singleton<PlayerIOManager> {
	const string LOGIN_TOKEN_KEY = "PlayerIOLoginToken";

	public static event Action OnTimedOut;

	public static PlayerIOAuthentication AuthenticatedConnection { get; private set; }
	public static PlayerIOAuthenticationWrapper AuthenticationWrapper { get; private set; }
	public static PlayerIOCallbackSystem CallbackSystem { get; private set; }
	public static PlayerIODatabase Database { get; private set; }
	public static readonly UserData UserData = new UserData();
	public static readonly Purchaser Purchaser = new Purchaser();

	public static bool IsFacebookLinked {
		get { return Data.Persistent.userType == UserTypes.facebook; }
	}

	void Awake() {
		RegisterSingleton(this);
		PlayerIO.UnityInit(this);
	}

	// Without connectAsAnonymous and autoauth nothing is connected: the caller connects itself.
	public static void Init(Action<bool> callback = null, bool connectAsAnonymous = true, bool autoauth = true) {
		if(!connectAsAnonymous && !autoauth) {
			if(callback != null) callback(true);
			return;
		}
		string token = autoauth ? PlayerPrefs.GetString(LOGIN_TOKEN_KEY, string.Empty) : string.Empty;
		string username = Data.Persistent.username;
		UserTypes userType = Data.Persistent.userType == UserTypes.facebook ? UserTypes.facebook : UserTypes.user;
		if(string.IsNullOrEmpty(token)) {
			token = PlayerIOEncryption.RandomString(PlayerIOData.RANDOM_PASSWORD_LENGTH);
			username = string.Empty;
			userType = UserTypes.user;
		}
		Connect(new UserAuthentication(), token, username, userType, false, result => {
			if(result == ConnectionResults.timedOut && OnTimedOut != null)
				OnTimedOut();
			else if(callback != null)
				callback(result == ConnectionResults.authorized);
		});
	}

	public static void LoginWithUsernamePassword(string username, string password, Action<LoginResponses> callback) {
		Connect(new RegisteredAuthentication(), password, username, UserTypes.user, true, result => {
			switch(result) {
			case ConnectionResults.authorized: callback(LoginResponses.LoggedIn); break;
			case ConnectionResults.userNotFound: callback(LoginResponses.UsernotFound); break;
			case ConnectionResults.timedOut: callback(LoginResponses.TimedOut); break;
			default: callback(LoginResponses.Failed); break;
			}
		});
	}

	// With link, the Facebook account is joined to the player signed in now.
	public static void LoginWithFacebook(bool link, Action<FacebookLoginResponses> callback) {
		Social.FacebookConnection.Init(connected => {
			if(!connected) {
				callback(FacebookLoginResponses.Failed);
				return;
			}
			string username = link && AuthenticatedConnection != null ? AuthenticatedConnection.Username : string.Empty;
			Connect(new FacebookAuthentication(), Social.FacebookConnection.AccessToken, username, UserTypes.facebook, true, result => {
				if(result == ConnectionResults.authorized)
					callback(FacebookLoginResponses.LoggedIn);
				else if(result == ConnectionResults.facebookAddedFailure)
					callback(FacebookLoginResponses.AccountAlreadyLinked);
				else
					callback(FacebookLoginResponses.Failed);
			});
		});
	}

	public static void RegisterAccount(AccountData account, Action<RegisterResponses> callback) {
		PlayerIOAuthentication auth = AuthenticatedConnection;
		if(auth == null || auth.Connection == null) {
			callback(RegisterResponses.Failed);
			return;
		}
		Action<PlayerIOAuthentication, ConnectionResults> handler = null;
		handler = (connection, result) => {
			RegisterResponses response;
			switch(result) {
			case ConnectionResults.registerSuccess: response = RegisterResponses.Registered; break;
			case ConnectionResults.registerUsernameTaken: response = RegisterResponses.UserTaken; break;
			case ConnectionResults.registerEmailUsed: response = RegisterResponses.EmailUsed; break;
			case ConnectionResults.registerFailure: case ConnectionResults.disconected: response = RegisterResponses.Failed; break;
			default: return;
			}
			connection.OnConnectionUpdate -= handler;
			if(response == RegisterResponses.Registered) {
				Data.Persistent.userType = UserTypes.user;
				Data.Instance.Save();
			}
			callback(response);
		};
		auth.OnConnectionUpdate += handler;
		auth.Connection.Send("register", account.userName, account.password, account.email, account.country ?? string.Empty, account.isOver18);
	}

	public static void ResetPassword(string email, Action<bool> callback) {
		if(CallbackSystem == null) {
			callback(false);
			return;
		}
		string statusID = PlayerIOEncryption.RandomString(6);
		CallbackSystem.AddCallback(statusID, callback);
		AuthenticatedConnection.Connection.Send("resetpassword", statusID, email);
	}

	// Replaces the connection, then reports the first result that settles the log-in; with
	// fallBack, a log-in refused by the server first connects the player kept in the save again.
	static void Connect(PlayerIOAuthentication auth, string token, string username, UserTypes userType, bool fallBack, Action<ConnectionResults> done) {
		Disconnect();
		AuthenticatedConnection = auth;
		auth.Login(token, username, (connection, result) => {
			if(connection != AuthenticatedConnection || done == null)
				return;
			if(result == ConnectionResults.connected || result == ConnectionResults.reAuthorizing
				|| result == ConnectionResults.reAuthorized || result == ConnectionResults.facebookAddedSuccess)
				return;
			Action<ConnectionResults> finish = done;
			done = null;
			if(result == ConnectionResults.authorized)
				Authorized(auth, userType, () => finish(result));
			else if(fallBack && result != ConnectionResults.timedOut)
				Init(reconnected => finish(result));
			else
				finish(result);
		});
	}

	static void Authorized(PlayerIOAuthentication auth, UserTypes userType, Action loaded) {
		CallbackSystem = new PlayerIOCallbackSystem(auth);
		AuthenticationWrapper = new PlayerIOAuthenticationWrapper(auth);
		Database = new PlayerIODatabase(auth);
		Data.Persistent.username = auth.Username;
		Data.Persistent.userType = userType;
		Data.Instance.Save();
		PlayerPrefs.SetString(LOGIN_TOKEN_KEY, auth.LoginToken);
		PlayerPrefs.Save();
		auth.RefreshPlayerObject(playerLoaded => auth.RefreshPlayerScoreObject(scoresLoaded => auth.RefreshVault(vaultLoaded => {
			loaded();
			Purchaser.Connected();
		})));
	}

	static void Disconnect() {
		if(CallbackSystem != null) CallbackSystem.Dispose();
		if(AuthenticationWrapper != null) AuthenticationWrapper.Dispose();
		if(Database != null) Database.Dispose();
		CallbackSystem = null;
		AuthenticationWrapper = null;
		Database = null;
		if(AuthenticatedConnection == null)
			return;
		AuthenticatedConnection.Dispose();
	}
}
