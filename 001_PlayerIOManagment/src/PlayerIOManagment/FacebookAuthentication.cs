/*
 * Social sign-in. Login picks a username when none is given and opens the connection through the
 * base class. Once the base class reports a connection or a reauthorization, a "facebook" message
 * carries the login token and device identifier to the server.
 */
using System;

using UnityEngine;

namespace PlayerIOManagment
{
  public class FacebookAuthentication : PlayerIOAuthentication
  {
    public FacebookAuthentication() : base()
    {
      
    }

    public override void Login(string loginToken, string username="")
    {
      Debug.Log("Loging into facebook");
      if (string.IsNullOrEmpty(username))
      {
        System.Random random = new System.Random();
        // Next(0, 10000) returns 0 to 9999, so the generated names can repeat between sessions,
        // for example "_facebookuser42".
        username = "_facebookuser" + random.Next(0, 10000);
      }
      this.GetConnection(username, loginToken);
    }

    protected override void ConnectionUpdated(ConnectionResults result)
    {
      base.ConnectionUpdated(result);
      if (result == ConnectionResults.connected)
      {
        Debug.Log("Connected");
        Connection.Send("facebook", LoginToken, SystemInfo.deviceUniqueIdentifier);
      }
      else if (result == ConnectionResults.reAuthorized)
      {
        Debug.Log("Reauthorized");
        Connection.Send("facebook", LoginToken, SystemInfo.deviceUniqueIdentifier);
        }
    }

    public override void Dispose()
    {
      base.Dispose();
    }
  }
}
