/*
 * Sign-in for registered accounts. Unlike the social login, no username is generated, so the
 * caller must supply one. After connecting it sends a "registered" message. After reauthorizing it
 * sends a "user" message instead, each with the login token and device identifier.
 */
using UnityEngine;

namespace PlayerIOManagment
{
    public class RegisteredAuthentication : PlayerIOAuthentication
    {
        public RegisteredAuthentication() : base()
        {

        }

        public override void Login(string loginToken, string username)
        {
            Debug.Log("Loging into Registered");
            this.GetConnection(username, loginToken);
        }

        protected override void ConnectionUpdated(ConnectionResults result)
        {
            base.ConnectionUpdated(result);
            if (result == ConnectionResults.connected)
            {
                Debug.Log("Connected");
                Connection.Send("registered", LoginToken, SystemInfo.deviceUniqueIdentifier);
            }
            else if (result == ConnectionResults.reAuthorized)
            {
                Debug.Log("Reauthorized");
                Connection.Send("user", LoginToken, SystemInfo.deviceUniqueIdentifier);
            }
        }

        public override void Dispose()
        {
            base.Dispose();
        }
    }

}
