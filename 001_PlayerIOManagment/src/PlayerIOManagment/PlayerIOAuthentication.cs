/*
 * Manages one player's PlayerIO session. Login, supplied by a subclass, calls GetConnection, which
 * creates the client and then joins an authentication room through GetConnectionStep2, while a
 * coroutine retries the join on timeout. Results reach the OnConnectionUpdate event through
 * ConnectionUpdated. Messages on the authentication room set the guest flag, version and alias, or
 * start a reauthorization. A separate challenge room is joined on request:
 * _challengeConnectionComplete marks a pending join and _abortChallenge holds a cancel requested
 * meanwhile, so DisconnectFromChallenge and the join callbacks cooperate through those two fields.
 * The Refresh methods reload the player object, score object or vault and then ask UserData to
 * rebuild its data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PlayerIOClient;
using UnityEngine;

namespace PlayerIOManagment
{
    /// <summary>
    /// Abstract base. Subclasses supply Login(loginToken, username) and may override
    /// ConnectionUpdated and the message handlers; Dispose unhooks and closes both rooms.
    /// </summary>
    public abstract class PlayerIOAuthentication : IDisposable
    {
		#region Fields
		/// <summary>
		/// Seconds each authentication join may take before WaitForTimeOut acts.
		/// </summary>
		private const float CONNECTION_TIMEOUT = 10.0f;
        /// <summary>
        /// Compared with timeoutCount using &gt;, so the join is tried five times (counts 0 through
        /// 4) before timedOut is reported, about 50 seconds in all.
        /// </summary>
        private const float CONNECTION_TIMEOUT_RETRYS = 3.0f;
		
        private bool _authroized = false;

        /// <summary>
        /// Set by DisconnectFromChallenge when a cancel arrives while a challenge join is pending;
        /// whichever challenge callback runs next calls it with true and clears it.
        /// </summary>
        private Action<bool> _abortChallenge = null;
        /// <summary>
        /// Non-null while a challenge join is in flight, holding that join's result callback. It is
        /// cleared when the join ends either way, and on challenge messages or disconnects.
        /// </summary>
        private Action<bool> _challengeConnectionComplete = null;

        /// <summary>
        /// Authentication room connection, replaced on each successful join; a different old one is
        /// unhooked and disconnected first.
        /// </summary>
        private PlayerIOClient.Connection _connection = null;
        private PlayerIOClient.Connection _challenge = null;

        private string _username = null;
        private string _loginToken = null;
        private string _connectionNickname = null;
        /// <summary>
        /// Changes only when an authorized or registersuccess message carries a non-empty alias.
        /// </summary>
        private string _alias = PlayerIOData.DEFAULT_ALIAS;
        private bool _guestAccount = true;

        private PlayerIOClient.Client _client = null;
        private PlayerIOClient.DatabaseObject _playerObject = null;
        private PlayerIOClient.DatabaseObject _playerScoreObject = null;

        private int _version = 0;

        /// <summary>
        /// WaitForTimeOut checks canTimeOut after its delay, and stopping the check only clears the
        /// flag, so the coroutine still runs to its end. timeoutCount counts retries and is also
        /// appended to the room name.
        /// </summary>
        private bool canTimeOut = false;
        private int timeoutCount = 0;
		#endregion

		#region Constructors
		protected PlayerIOAuthentication()
        {
        }
        #endregion

        #region Public
        public event Action<PlayerIOAuthentication, ConnectionResults> OnConnectionUpdate = null;
        /// <summary>
        /// Static, so it fires for alias changes on any instance.
        /// </summary>
        public static event Action<string> OnAliasUpdate = null;

        public abstract void Login(string loginToken, string username);

        public PlayerIOClient.Connection Connection
        {
            get { return _connection; }
        }
        public PlayerIOClient.Connection Challenge
        {
            get { return _challenge; }
        }
        public PlayerIOClient.Client Client
        {
            get { return _client; }
        }
        public string Username
        {
            get
            {
                Debug.Log(_client);
                // ConnectUserId of the connected client, or an empty string before a client
                // exists.
                return _client == null ? string.Empty : _client.ConnectUserId;
            }
        }
        public string Alias
        {
            get
            {
                return _alias;
            }
            // Raises OnAliasUpdate on every set, even when the value is unchanged.
            private set
            {
                _alias = value;
                if (OnAliasUpdate != null)
                {
                    OnAliasUpdate(value);
                }
            }
        }
        public string LoginToken
        {
            get
            {
                return _loginToken;
            }
        }
        public bool IsGuestAccount
        {
            get
            {
                return _guestAccount;
            }
        }
        public string ConnectionNickname
        {
            get
            {
                return _connectionNickname;
            }
            set
            {
                _connectionNickname = value;
            }
        }
        public PlayerIOClient.DatabaseObject PlayerObject
        {
            get
            {
                // Returns a new empty DatabaseObject until a player object has loaded; that object
                // is not stored, so changes made to it are lost.
                return _playerObject == null ? new PlayerIOClient.DatabaseObject() : _playerObject;
            }
        }
        public PlayerIOClient.DatabaseObject PlayerScoreObject
        {
            get
            {
                // Same fallback as PlayerObject, for the score object.
                return _playerScoreObject == null ? new PlayerIOClient.DatabaseObject() : _playerScoreObject;
            }
        }
        public int Version
        {
            get
            {
                return _version;
            }
        }

        /// <summary>
        /// Only flips the local guest flag; nothing is sent to the server.
        /// </summary>
        public void AccountWasRegistered()
        {
            _guestAccount = false;
        }

        public void RefreshPlayerScoreObject()
        {
            RefreshPlayerScoreObject(null);
        }

        /// <summary>
        /// Loads the row keyed by _username from the Scores table. The guard checks this instance's
        /// client, but the load goes through PlayerIOManager.AuthenticatedConnection's client. A
        /// missing row becomes an empty DatabaseObject, and UserData is rebuilt before the callback
        /// gets true. On error the cached object is kept and the callback gets false.
        /// </summary>
        public void RefreshPlayerScoreObject(Action<bool> refreshStatusUpdate)
        {
            Debug.Log("RefreshPlayerScoreObject");
            if (_client == null)
            {
                if (refreshStatusUpdate != null)
                {
                    refreshStatusUpdate(false);
                }
                return;
            }

            PlayerIOManager.AuthenticatedConnection.Client.BigDB.Load("Scores", _username, (playerScoreObject) =>
            {
                if (playerScoreObject == null)
                {
                    playerScoreObject = new DatabaseObject();
                }
                _playerScoreObject = playerScoreObject;
                PlayerIOManager.UserData.RefreshData();
                if (refreshStatusUpdate != null)
                {
                    refreshStatusUpdate(true);
                }
            }, (error) =>
            {
                if (refreshStatusUpdate != null)
                {
                    refreshStatusUpdate(false);
                }
            });
        }
        
        public void RefreshPlayerObject()
        {
            RefreshPlayerObject(null);
        }

        public void RefreshPlayerObject(Action<bool> refreshStatusUpdate)
        {
            if (_client == null)
            {
                if (refreshStatusUpdate != null)
                {
                    refreshStatusUpdate(false);
                }
                return;
            }

            // The new object is stored before UserData.RefreshData runs; the callback is optional
            // in all three refresh methods.
            _client.BigDB.LoadMyPlayerObject((playerObject) =>
            {
                _playerObject = playerObject;
                PlayerIOManager.UserData.RefreshData();
                if (refreshStatusUpdate != null)
                {
                    refreshStatusUpdate(true);
                }
            }, (error) =>
            {
                if (refreshStatusUpdate != null)
                {
                    refreshStatusUpdate(false);
                }
            });
        }

        public void RefreshVault()
        {
            RefreshVault(null);
        }

        public void RefreshVault(Action<bool> refreshStatusUpdate)
        {
            if (_client == null)
            {
                if (refreshStatusUpdate != null)
                {
                    refreshStatusUpdate(false);
                }
                return;
            }

            // Refreshes the PayVault state held by the client, then rebuilds UserData.
            _client.PayVault.Refresh(() =>
            {
                PlayerIOManager.UserData.RefreshData();
                if (refreshStatusUpdate != null)
                {
                    refreshStatusUpdate(true);
                }
            }, (error) =>
            {
                if (refreshStatusUpdate != null)
                {
                    refreshStatusUpdate(false);
                }
            });
        }

        public void Login(string loginToken, Action<PlayerIOAuthentication, ConnectionResults> statusUpdateCallback)
        {
            Login(loginToken, null, statusUpdateCallback);
        }

        public void Login(string loginToken, string username, Action<PlayerIOAuthentication, ConnectionResults> statusUpdateCallback)
        {
            // Each call adds the callback to OnConnectionUpdate, and it stays until Dispose clears
            // the event, so repeated logins with the same callback receive every update more than
            // once.
            OnConnectionUpdate += statusUpdateCallback;
            Login(loginToken, username);
        }
        #endregion

        #region Private
        private void StartTimeOutCheck()
        {
            canTimeOut = true;
            // The coroutine runs on the PlayerIOManager singleton, because this class is not a
            // MonoBehaviour.
            Singleton<PlayerIOManager>.Instance.StartCoroutine(WaitForTimeOut());
        }

        private void StopTimeOutCheck()
        {
            canTimeOut = false;
        }

        private IEnumerator WaitForTimeOut()
        {
            yield return new WaitForSeconds(CONNECTION_TIMEOUT);

            // Acts only if the join has neither succeeded nor failed within CONNECTION_TIMEOUT;
            // both join callbacks clear canTimeOut.
            if (canTimeOut)
            {
                // Trace: with counts 0 through 3 the else branch retries and increments. When the
                // attempt made at count 4 also times out, 4 > 3 holds and timedOut is reported.
                if (timeoutCount > CONNECTION_TIMEOUT_RETRYS)
                {
                    Dictionary<string, string> extraData = GetExtraData();
                    _client.ErrorLog.WriteError("User timed out trying to connect to channel.", "User Info", "WaitForTimeOut();", extraData);
                    Debug.LogError("Timed out");
                    ConnectionUpdated(ConnectionResults.timedOut);
                }
                else
                {
                    Debug.LogError("Retrying to join channel");
                    timeoutCount++;
                    // Retries always pass reauthorize false, so a retry that succeeds reports
                    // connected rather than reAuthorized.
                    GetConnectionStep2(false);
                }
            }
        }

        protected void GetConnection(string username)
        {
            GetConnection(username, null);
        }

        /// <summary>
        /// Records the username and token, builds the PlayerIO auth hash from the username and game
        /// key, and connects. Connecting only creates the client; joining the authentication room
        /// happens in GetConnectionStep2. The reauthorize flag only chooses which success or
        /// failure result is reported.
        /// </summary>
        protected void GetConnection(string username, string loginToken, bool reauthorize = false)
        {
            _username = username;
            _loginToken = loginToken;
            
            // create the auck key
            string authKey = PlayerIO.CalcAuth(_username, "YOUR_PLAYERIO_GAME_KEY");
            // Passes game id, connection id, user id and auth; the two nulls leave the optional
            // connect arguments unset.
            PlayerIO.Connect("your-playerio-game-id", 
							"development", 
							_username, 
							authKey, 
							null, null, delegate (Client client) {
				Debug.Log("Connected to Player.IO");
				
				_client = client;
                if (PlayerIOData.USE_DEV_SERVERS)
                {
                    // Set before GetConnectionStep2 creates the room, so the join goes to the
                    // development server endpoint.
                    client.Multiplayer.DevelopmentServer = new ServerEndpoint(PlayerIOData.DEV_SERVER_ADRESS, PlayerIOData.DEV_SERVER_PORT);
                }
				
				GetConnectionStep2(reauthorize);
			
			}, delegate (PlayerIOError error) {
                Debug.Log("Failed: " + error.Message);
                Debug.Log("Failed: " + error.ToString());
                Prime31.Utils.logObject(error);
				// Drops the room connection reference without disconnecting it, and reports
				// failedConnecting, or failedReAuthorizing when reauthorizing.
				_connection = null;
				if(reauthorize)
					ConnectionUpdated(ConnectionResults.failedReAuthorizing);
				else
                    ConnectionUpdated(ConnectionResults.failedConnecting);
			});
        }

        protected void GetConnectionStep2(bool reauthorize = false)
        {
            StartTimeOutCheck();

            // Example: username bob on the second retry gives Authentication002:bobT2, so each
            // retry asks for a different room id.
            string connectionName = "Authentication002:" + _username;
            if (timeoutCount > 0)
            {
                connectionName += "T" + timeoutCount; 
            }
            // Creates the room if it does not exist and joins it, as a visible room with no room
            // or join data.
            _client.Multiplayer.CreateJoinRoom(connectionName, "Authentication002", true, null, null, delegate (PlayerIOClient.Connection connection) {
                
                // A join that succeeded only after retries is written to the PlayerIO error log
                // with the retry count.
                if (timeoutCount > 0)
                {
                    Dictionary<string, string> extraData = GetExtraData();
                    extraData.Add("timeoutCount", timeoutCount.ToString());
                    _client.ErrorLog.WriteError("User recovered from timeout", "User Info", "GetConnectionStep2();", extraData);
                }
                StopTimeOutCheck();

                Debug.Log("Joined Authentication Channel");
                // A different earlier connection is unhooked before Disconnect, so its disconnect
                // does not report disconected for the new session.
                if (_connection != null && _connection != connection)
                {
                    _connection.OnDisconnect -= HandleConnectionOnDisconnect;
                    _connection.OnMessage -= HandleConnectionOnMessage;
                    _connection.Disconnect();
                }
                _connection = connection;
                // Removing before adding keeps one subscription when the same connection object is
                // returned again.
                _connection.OnDisconnect -= HandleConnectionOnDisconnect;
                _connection.OnDisconnect += HandleConnectionOnDisconnect;
                _connection.OnMessage -= HandleConnectionOnMessage;
                _connection.OnMessage += HandleConnectionOnMessage;
                if (reauthorize)
                    ConnectionUpdated(ConnectionResults.reAuthorized);
                else
                    ConnectionUpdated(ConnectionResults.connected);
            
            }, delegate (PlayerIOError error) {

                Dictionary<string, string> extraData = GetExtraData();
                // Invalid joinkey errors get a fixed message; others include the full error text.
                if (error.ToString().Contains("Invalid joinkey"))
                {
                    _client.ErrorLog.WriteError("Error Joining Authentication room: Invalid joinkey", "User Info", "GetConnectionStep2();", extraData);
                }
                else
                {
                    _client.ErrorLog.WriteError("Error Joining Authentication room: " + error.ToString(), "User Info", "GetConnectionStep2();", extraData);
                }

                Debug.Log("Error Joining Authentication Channel: " + error.ToString());
                Debug.Log(error.GetBaseException().ToString());
                // Stops the timeout check so WaitForTimeOut does not retry after a hard failure.
                StopTimeOutCheck();
				_connection = null;
				if(reauthorize)
					ConnectionUpdated(ConnectionResults.failedReAuthorizing);
				else
                    ConnectionUpdated(ConnectionResults.failedConnecting);
            });
        }

        /// <summary>
        /// Creates and joins a new Challenge room with the given room data, passing callbackName as
        /// join data. The result callback gets true once _challenge is hooked up, and false on
        /// failure or cancel.
        /// </summary>
        public void GetChallengeConnection(string callbackName, Dictionary<string, string> roomData, Action<bool> result)
        {
            MonoBehaviour.print("GetChallengeConnection first type called");
            // A cancel still waiting from an earlier join consumes this request: the request is
            // refused and the cancel callback is completed.
            if (_abortChallenge != null)
            {
                result(false);
                _abortChallenge(true);
                _abortChallenge = null;
                return;
            }
            
            _challengeConnectionComplete = result;
            // SetCallbackOnParameters for the return callback also
            Dictionary<string, string> roomSetCallbackParameters = new Dictionary<string, string>();
            roomSetCallbackParameters.Add("callbackName", callbackName);
            
            // generate a random description
            System.Random r = new System.Random();
            // Next(99999) gives 0 to 99998, so for user bob a request might use Challenge:bob4821.
            int i = r.Next(99999);
            Client.Multiplayer.CreateJoinRoom("Challenge:" + _username + i.ToString(), "Challenge", true, roomData, roomSetCallbackParameters, delegate (PlayerIOClient.Connection connection) {

                // DisconnectFromChallenge ran while the join was pending, so the fresh connection
                // is closed at once and both callbacks are completed.
                if (_abortChallenge != null)
                {
                    Debug.Log("Aborting challenge connection");
                    connection.Disconnect();
                    _challengeConnectionComplete = null;
                    result(false);
                    _abortChallenge(true);
                    _abortChallenge = null;
                    return;
                }

                Debug.Log("Joined Challenge Channel");
                _challenge = connection;
                _challenge.OnDisconnect -= HandleChallengeOnDisconnect;
                _challenge.OnDisconnect += HandleChallengeOnDisconnect;
                _challenge.OnMessage -= HandleChallengeOnMessage;
                _challenge.OnMessage += HandleChallengeOnMessage;

                // The pending marker is cleared before result runs, so a DisconnectFromChallenge
                // made from inside result calls back immediately.
                _challengeConnectionComplete = null;
                result(true);
            }, delegate (PlayerIOError error) {
                
                // On failure the pending marker is cleared before result, then any cancel that
                // arrived meanwhile is finished.
                Client.ErrorLog.WriteError("Error Joining Challenge Channel" + error.ToString(), error.GetBaseException());
                
                Debug.Log("Error Joining Challenge Channel: " + error.ToString());
                Debug.Log(error.GetBaseException().ToString());
                _challenge = null;
                _challengeConnectionComplete = null;
                result(false);
                if (_abortChallenge != null)
                {
                    _abortChallenge(true);
                    _abortChallenge = null;
                }
            });
        }

        /// <summary>
        /// Same flow as the other overload, but joins an existing room by id instead of creating
        /// one.
        /// </summary>
        public void GetChallengeConnection(string callbackName, string id, Action<bool> result)
        {
            MonoBehaviour.print("GetChallengeConnection second type called");
            if (_abortChallenge != null)
            {
                result(false);
                _abortChallenge(true);
                _abortChallenge = null;
                return;
            }

            _challengeConnectionComplete = result;
            // SetCallbackOnParameters for the return callback also
            Dictionary<string, string> roomSetCallbackParameters = new Dictionary<string, string>();
            roomSetCallbackParameters.Add("callbackName", callbackName);
            Client.Multiplayer.JoinRoom(id, roomSetCallbackParameters, delegate (PlayerIOClient.Connection connection) {

                if (_abortChallenge != null)
                {
                    Debug.Log("Aborting challenge connection");
                    connection.Disconnect();
                    _challengeConnectionComplete = null;
                    result(false);
                    _abortChallenge(true);
                    _abortChallenge = null;
                    return;
                }
            
                Debug.Log("Joined Authentication Channel");
                _challenge = connection;
                _challenge.OnDisconnect -= HandleChallengeOnDisconnect;
                _challenge.OnDisconnect += HandleChallengeOnDisconnect;
                _challenge.OnMessage -= HandleChallengeOnMessage;
                _challenge.OnMessage += HandleChallengeOnMessage;

                _challengeConnectionComplete = null;
                result(true);
            }, delegate (PlayerIOError error) {

                Client.ErrorLog.WriteError("Error Joining Challenge Channel" + error.ToString(), error.GetBaseException());

                Debug.Log("Error Joining Challenge Channel: " + error.ToString());
                Debug.Log(error.GetBaseException().ToString());
                _challenge = null;
                _challengeConnectionComplete = null;
                result(false);
                if (_abortChallenge != null)
                {
                    _abortChallenge(true);
                    _abortChallenge = null;
                }
            });
        }
        #endregion

        #region Challenge Disconnect
       /**
        * DisconnectFromChallenge: We connected to a game, we pressed back before we actually connected here's the deal:
        *     if we have a pending challenge request, we should cancel it.
        *     Either way, the connection should be closed immediately.
        *     there are a couple possibiilities here.
        *     1) the operation completed but the callback didn't trigger
        *     2) the operation is actyually pending.
        *     3) there is no operation and we could just immediately dispatch the cancel callback.
        */
        public void DisconnectFromChallenge(Action<bool> cancelCallback)
        {
            // A second cancel while one is waiting replaces the stored callback below, and the
            // first callback is never called.
            if (_abortChallenge != null)
            {
                MonoBehaviour.print("DosconnectFromChallenge called when we're in the middle of a cancel.");
            }
            // we might be connected to the game at this point. either way...
            if (_challenge != null)
            {
                MonoBehaviour.print("Getting rid of the current challenge connection");
                // Unhooked before Disconnect so HandleChallengeOnDisconnect cannot clear the
                // pending marker of a join still in flight.
                _challenge.OnDisconnect -= HandleChallengeOnDisconnect;
                _challenge.OnMessage -= HandleChallengeOnMessage;
                _challenge.Disconnect();
                _challenge = null;
            }
            // if there is a pending connection, we'll make a call to terminate it.
            if (_challengeConnectionComplete != null)
            {
                MonoBehaviour.print("There was a pending operation...");
                _abortChallenge = cancelCallback;
            }
            else
            {
                MonoBehaviour.print("nothing pending so we're done");
                cancelCallback(true);
            }
        }       
        #endregion

        #region Private
        /// <summary>
        /// The route by which connection results reach OnConnectionUpdate; UserAuthentication
        /// overrides it to send its login message.
        /// </summary>
        protected virtual void ConnectionUpdated(ConnectionResults result)
        {
            Debug.Log("ConnectionUpdated: " + result);
            if (OnConnectionUpdate != null)
            {
                OnConnectionUpdate(this, result);
            }
        }

        protected virtual void HandleConnectionOnMessage(object sender, Message message)
        {
            Debug.Log("HandleConnectionOnMessage: " + message);
            // Types are compared in lower case, and unknown types are ignored.
            switch (message.Type.ToLower())
            {
                case "authorized":
                    // The payload holds the guest flag at index 0, the alias at 1 and the version
                    // at 2; the casts throw if the types differ. An empty alias keeps the current
                    // one.
                    _guestAccount = (bool)message[0];
                    _version = message.GetInt(2);
					if (! String.IsNullOrEmpty(message[1].ToString())) Alias = message[1].ToString();
                    ConnectionUpdated(ConnectionResults.authorized);
                    break;
                case "notauthorized":
                    ConnectionUpdated(ConnectionResults.failedAuthorizeing);
                    break;
                case "reauthorize":
                    // Index 0 holds the username to reconnect with, and the stored login token is
                    // reused. reAuthorizing is reported right away, before that asynchronous
                    // connect completes; reAuthorized or failedReAuthorizing follows later.
                    GetConnection(message[0].ToString(), LoginToken, true);
                    ConnectionUpdated(ConnectionResults.reAuthorizing);
                    break;
                case "usernotfound":
                    ConnectionUpdated(ConnectionResults.userNotFound);
                    break;
                case "facebooksuccess":
                    ConnectionUpdated(ConnectionResults.facebookAddedSuccess);
                    break;
                case "facebookfailure":
                    ConnectionUpdated(ConnectionResults.facebookAddedFailure);
                    break;
                case "registersuccess":
                    // Same payload layout as authorized.
                    _guestAccount = (bool)message[0];
                    _version = message.GetInt(2);
					if (! String.IsNullOrEmpty(message[1].ToString())) Alias = message[1].ToString();
                    ConnectionUpdated(ConnectionResults.registerSuccess);
                    break;
                case "registerfailure":
                    ConnectionUpdated(ConnectionResults.registerFailure);
                    break;
                case "registerusernametaken":
                    ConnectionUpdated(ConnectionResults.registerUsernameTaken);
                    break;
                case "registeremailused":
                    ConnectionUpdated(ConnectionResults.registerEmailUsed);
                    break;
            }
        }

        /// <summary>
        /// Any drop of the authentication room is reported as disconected; no reconnect is
        /// attempted here.
        /// </summary>
        private void HandleConnectionOnDisconnect(object sender, string message)
        {
            _authroized = false;
            ConnectionUpdated(ConnectionResults.disconected);
        }

        /// <summary>
        /// Clearing the pending marker makes a later DisconnectFromChallenge call its callback at
        /// once instead of storing it.
        /// </summary>
        private void HandleChallengeOnDisconnect(object sender, string message)
        {
            _challengeConnectionComplete = null;
        }

        /// <summary>
        /// Virtual so subclasses can read challenge messages; the base only clears the pending
        /// marker.
        /// </summary>
        protected virtual void HandleChallengeOnMessage(object sender, Message message)
        {
            _challengeConnectionComplete = null;
        }

        public virtual void Dispose()
        {
            // Subscribers are cleared first, and handlers are removed before each Disconnect, so
            // teardown raises no disconected result.
            OnConnectionUpdate = null;
            if (_connection != null)
            {
                _connection.OnDisconnect -= HandleConnectionOnDisconnect;
                _connection.OnMessage -= HandleConnectionOnMessage;
                _connection.Disconnect();
            }
            if (_challenge != null)
            {
                _challenge.OnDisconnect -= HandleChallengeOnDisconnect;
                _challenge.OnMessage -= HandleChallengeOnMessage;
                _challenge.Disconnect();
                _challenge = null;
            }
        }

        /// <summary>
        /// Diagnostic fields attached to error-log entries; appVersion is included only when that
        /// instance exists. Callers that add keys must not repeat these, since Dictionary.Add
        /// throws on duplicates.
        /// </summary>
        public static Dictionary<string, string> GetExtraData()
        {
            Dictionary<string, string> extraData = new Dictionary<string, string>();
            if (Kochava.Instance != null)
            {
                extraData.Add("appVersion", Kochava.Instance.appVersion);
            }     
            extraData.Add("user", Data.Persistent.username);
            extraData.Add("usertype", Data.Persistent.userType.ToString());
            extraData.Add("timeSinceLevelLoad", Time.timeSinceLevelLoad.ToString());
            extraData.Add("operatingSystem", SystemInfo.operatingSystem);
            extraData.Add("deviceModel", SystemInfo.deviceModel);
            extraData.Add("carrierName", CarrierInfo.GetCarrierName());
            extraData.Add("isoCountryCode", CarrierInfo.GetIsoCountryCode());
            extraData.Add("internetReachability", Application.internetReachability.ToString());
            extraData.Add("deviceType", SystemInfo.deviceType.ToString());

            return extraData;
        }
		#endregion
    }
}
