/*
 * Routes server messages from an authenticated connection, and optionally its challenge channel,
 * to one-shot callbacks registered under a string key. A caller registers a callback with
 * AddCallback; when a "requestsuccess" or "requestfail" message arrives whose first field equals
 * that key, TriggerCallback invokes it with true or false and removes it. CancelCallback fires the
 * same callback early with false instead. Challenge score messages are decoded from JSON into
 * Data.Persistent, matching the player by username, and the score panel is refreshed. Once Dispose
 * has run, the class can't be used again, because it clears its connection reference.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PlayerIOClient;
using UnityEngine;

namespace PlayerIOManagment
{
    public class PlayerIOCallbackSystem : IDisposable
    {
        // ---------------------------------------------------------------------------
        #region Variables..
        private PlayerIOAuthentication _authenticatedConnection;
        #endregion
        
        // ---------------------------------------------------------------------------
        #region Constructors & Destructors..
        public PlayerIOCallbackSystem(PlayerIOAuthentication authenticatedConnection)
        {
            Debug.Log("PlayerIO Callback System Started");
            _authenticatedConnection = authenticatedConnection;

            // look for message on the connection
            _authenticatedConnection.Connection.OnMessage -= HandleConnectionMessage;
            _authenticatedConnection.Connection.OnMessage += HandleConnectionMessage;

            simpleCallbacks = new Dictionary<string, Action<bool>>();
            advanceCallbacks = new Dictionary<string, Action<bool, Message, object[]>>();
            advanceCallbackData = new Dictionary<string, object[]>();
        }
        
        /// <summary>
        /// Raised with the text of the first field of each "message" packet, from either the main
        /// connection or the challenge channel.
        /// </summary>
        public event Action<string> OnServerMessage;

        /// <summary>
        /// Detaches both handlers. Challenge is null-checked because challenge mode may never have
        /// been turned on. Registered callbacks are left in place and are not fired.
        /// </summary>
        public void Dispose()
        {
            _authenticatedConnection.Connection.OnMessage -= HandleConnectionMessage;
            if (_authenticatedConnection.Challenge != null)
                _authenticatedConnection.Challenge.OnMessage -= HandleChallengeMessage;
            _authenticatedConnection = null;
        }
        #endregion

        // ---------------------------------------------------------------------------
        #region Methods..
        public void AddChallengeMode()
        {
            Debug.Log("CHALLENGE: adding handler");
            _authenticatedConnection.Challenge.OnMessage -= HandleChallengeMessage;
            _authenticatedConnection.Challenge.OnMessage += HandleChallengeMessage;
        }
        
        public void RemoveChallengeMode()
        {
            Debug.Log("CHALLENGE: removing handler");
            _authenticatedConnection.Challenge.OnMessage -= HandleChallengeMessage;
        }

        /// <summary>
        /// Dictionary.Add throws if callbackNickname is already pending in this map, so a key can't
        /// be reused until its reply arrives or it is cancelled. The key must equal the first field
        /// the server sends back.
        /// </summary>
        public void AddCallback(string callbackNickname, Action<bool> cbFunc)
        {
            Debug.Log("AddCallback: "+callbackNickname);
            simpleCallbacks.Add(callbackNickname, cbFunc);
        }

        /// <summary>
        /// The params data is stored next to the callback and handed back to it unchanged. For
        /// example, AddCallback("buy", f, item, 3) later calls f(state, message, {item, 3}).
        /// </summary>
        public void AddCallback(string callbackNickname, Action<bool, Message, object[]> cbFunc, params object[] data)
        {
            Debug.Log("AddCallback: "+callbackNickname);
            advanceCallbacks.Add(callbackNickname, cbFunc);
            advanceCallbackData.Add(callbackNickname, data);
        }
        
        /// <summary>
        /// Types not listed in the switch are ignored on the main connection. Success and failure
        /// go through the same lookup and differ only in the bool passed on.
        /// </summary>
        private void HandleConnectionMessage(object sender, Message message)
        {
            switch ( message.Type )
            {
                // Success messages
                case "requestsuccess":
                    TriggerCallback( message, true );
                    break;

                // Fail messages
                case "requestfail":
                    TriggerCallback( message, false );
                    break;

                // Arbitrary message from the server
                case "message":
                    if ( OnServerMessage != null )
                    {
                        OnServerMessage( message[0].ToString() );
                    }

                    // The popup is shown only when a GuiManager instance exists, so subscribers to
                    // OnServerMessage are still notified without a UI.
                    if ( GuiManager.Instance != null )
                    {
                        GuiManager.Instance.Popup.ShowPanel( message[0].ToString(), false );
                    }
                    
                    Debug.LogError("------------------------------");
                    Debug.LogError(message[0].ToString());
                    Debug.LogError("------------------------------");

                    break;
            }
        }        


        /// <summary>
        /// Pending callbacks keyed by tracking key. The advanced map and advanceCallbackData always
        /// share the same keys: both are added and removed together.
        /// </summary>
        private Dictionary<string, Action<bool>> simpleCallbacks;
        private Dictionary<string, Action<bool, Message, object[]>> advanceCallbacks;
        private Dictionary<string, object[]> advanceCallbackData;


        /// <summary>
        /// Fires the pending callback with false and removes it, so its later reply finds nothing
        /// and is dropped. An unknown key does nothing. If the key is in both maps, only the simple
        /// one is handled.
        /// </summary>
        public void CancelCallback( string callbackKey )
        {
            MonoBehaviour.print( "Checking for callback " + callbackKey );
            
            // simple callback
            if ( simpleCallbacks.ContainsKey( callbackKey ) )
            {
                MonoBehaviour.print( "Callback " + callbackKey + " found so cancelling." );
                Action<bool> cbFunc = simpleCallbacks[callbackKey];
                if (cbFunc != null)
                {
                    cbFunc(false);
                }

                simpleCallbacks.Remove( callbackKey );
            }
            // advanced callback
            else if ( advanceCallbacks.ContainsKey( callbackKey ) )
            {
                MonoBehaviour.print( "Callback " + callbackKey + " found so cancelling." );
                Action<bool, Message, object[]> cbFunc = advanceCallbacks[callbackKey];
                object[] data = advanceCallbackData[callbackKey];

                if ( cbFunc != null )
                {
                    // Advanced callbacks expect a Message, so an empty "requestfail" is built. Its
                    // payload has no fields, unlike a real server reply.
                    Message m = Message.Create("requestfail" );
                    cbFunc( false, m, data );
                }

                advanceCallbacks.Remove( callbackKey );
                advanceCallbackData.Remove( callbackKey );
            }
        }

        // --------

        private void TriggerCallback( Message message, bool state )
        {
            string trackingKey = message[0].ToString();
            
            Debug.Log("TriggerCallback: "+trackingKey);
            
            // simple callback
            if ( simpleCallbacks.ContainsKey( trackingKey ) )
            {
                Action<bool> cbFunc = simpleCallbacks[trackingKey];
                if ( cbFunc != null )
                {
                    cbFunc( state );
                }

                simpleCallbacks.Remove( trackingKey );
            }
            // advanced callback
            else if ( advanceCallbacks.ContainsKey( trackingKey ) )
            {
                Action<bool, Message, object[]> cbFunc = advanceCallbacks[trackingKey];
                object[] data = advanceCallbackData[trackingKey];


                if ( cbFunc != null )
                {
                    cbFunc( state, message, data );
                }

                advanceCallbacks.Remove( trackingKey );
                advanceCallbackData.Remove( trackingKey );
            }
        }
        #endregion
        
        // ---------------------------------------------------------------------------
        #region Event Handlers..
        private void HandleChallengeMessage(object sender, Message message)
        {
            Debug.Log("Got a challenge message of type "+message.Type);
            switch ( message.Type )
            {
                // Success messages
                case "requestsuccess":
                    TriggerCallback( message, true );
                    break;
                    
                // Fail messages
                case "requestfail":
                    TriggerCallback( message, false );
                    break;
                    
                // Arbitrary message from the server
                case "message":
                    if ( OnServerMessage != null )
                    {
                        OnServerMessage( message[0].ToString() );
                    }
                    
                    if ( GuiManager.Instance != null )
                    {
                        GuiManager.Instance.Popup.ShowPanel( message[0].ToString(), false );
                    }
                    
                    Debug.LogError("------------------------------");
                    Debug.LogError(message[0].ToString());
                    Debug.LogError("------------------------------");
                    
                    break;
                    
                case "challengeupdate":
                    ProcessChallengeUpdate( message.GetString(0) );
                    break;
                case "challengecomplete":
                    ProcessChallengeFinal( message.GetString(0) );
                    break;
                // Being refused entry counts as a failure of the pending request keyed by the
                // message's first field.
                case "matchfull":
                    Debug.Log("Was not allowed into the challenge attempting to fail out gracefully");
                    TriggerCallback(message, false);
                    break;
            }
        }

        /// <summary>
        /// The first two fields are matched against the local username to tell which score is ours.
        /// For example, if id1 is us and score0="5", score1="9", then challengeScore=9 and
        /// challengerScore=5. Every value read must be a decimal string, because int.Parse throws
        /// on null or non-numeric input.
        /// </summary>
        private void ProcessChallengeUpdate(string message)
        {
            Hashtable h = MiniJSON.jsonDecode(message) as Hashtable;

            if (h["id0"] as string == PlayerIOManager.AuthenticatedConnection.Username)
            {
                Data.Persistent.challengeScore = int.Parse(h["score0"] as string);
                Data.Persistent.challengerScore = int.Parse(h["score1"] as string);
            }
            else if (h["id1"] as string == PlayerIOManager.AuthenticatedConnection.Username)
            {
                Data.Persistent.challengerScore = int.Parse(h["score0"] as string);
                Data.Persistent.challengeScore = int.Parse(h["score1"] as string);
            }
            else
            {
                Debug.Log("Could not find a name match for "+
                          h["id0"]+" or "+
                          h["id1"]+" I'm "+
                          PlayerIOManager.AuthenticatedConnection.Username);
            }

            // The panel is refreshed even when neither id matched and no score was written.
            GlobalPanel.RefreshScore(false);
        }
        
        /// <summary>
        /// Uses the same id matching as ProcessChallengeUpdate, but reads final scores and also
        /// stores our crowns delta, taken from the index that matches our id.
        /// </summary>
        private void ProcessChallengeFinal(string message)
        {
            Hashtable h = MiniJSON.jsonDecode(message) as Hashtable;

            if (h["id0"] as string == PlayerIOManager.AuthenticatedConnection.Username)
            {
                Data.Persistent.challengeScore = int.Parse(h["finalScore0"] as string);
                Data.Persistent.challengerScore = int.Parse(h["finalScore1"] as string);
                Data.Persistent.challengeCrownsDelta = int.Parse(h["crownsDelta0"] as string);
            }
            else if (h["id1"] as string == PlayerIOManager.AuthenticatedConnection.Username)
            {
                Data.Persistent.challengeScore = int.Parse(h["finalScore1"] as string);
                Data.Persistent.challengerScore = int.Parse(h["finalScore0"] as string);
                Data.Persistent.challengeCrownsDelta = int.Parse(h["crownsDelta1"] as string);
            }
            else
            {
                Debug.Log("Could not find a name match for "+
                          h["id0"]+" or "+
                          h["id1"]+" I'm "+
                          PlayerIOManager.AuthenticatedConnection.Username);
            }

            GlobalPanel.RefreshScore(false);
        }
        #endregion
    }
}
