/*
 * Account version of the authentication base. Login fills in a random guest name when none is
 * given and starts the connection. Once the authentication room is joined, or rejoined after
 * reauthorization, it sends the login token and device id over that room.
 */
using System;
using UnityEngine;

namespace PlayerIOManagment
{
    public class UserAuthentication : PlayerIOAuthentication
    {
		#region Constructors
		public UserAuthentication()
        {
        }
        #endregion

        #region Public
        public override void Login(string loginToken, string username)
        {
            Debug.Log("Loging into user " + username);
            if (string.IsNullOrEmpty(username))
            {
                System.Random random = new System.Random();
                // Next(0, 10000) returns 0 to 9999; a draw of 731 gives !user731.
                username = "!user" + random.Next(0, 10000);
            }
            GetConnection(username, loginToken);
        }

        public override void Dispose()
        {
            base.Dispose();
        }
        #endregion

        #region Protected
        protected override void ConnectionUpdated(ConnectionResults result)
        {
            // Listeners hear the result before the user message is sent.
            base.ConnectionUpdated(result);
            if (result == ConnectionResults.connected)
            {
                Debug.Log("Connected");
                // Replies such as authorized or notauthorized are mapped by
                // HandleConnectionOnMessage in the base class.
                Connection.Send("user", LoginToken, SystemInfo.deviceUniqueIdentifier);
            }
            else if (result == ConnectionResults.reAuthorized)
            {
                // reauthorized at login token level
                // need to auth now we know the login token persisted
                Debug.Log("Reauthorizeing User");
                Connection.Send("user", LoginToken, SystemInfo.deviceUniqueIdentifier);
            }
        }
        #endregion
    }
}
