/*
 * Wraps the Twitter plugin's login. The constructor sets up the plugin and subscribes to its login
 * events, and Init shows the login dialog unless already connected. The login events set the
 * connected flag and call the callback given to the last Init. Social uses Connected and Init
 * before posting images.
 */
using System;
using UnityEngine;

public class TwitterConnect
{
    bool _connected;
    private System.Action<bool> _connectionStatusUpdate;

    public bool Connected{ get{ return _connected; } }

    public TwitterConnect()
    {
        DalvarenDebug.Log("Init twitter", DalvarenDebug.Priority.Low);
        // Each instance subscribes to the static login events and does not unsubscribe, so each
        // one created hears every login.
        TwitterAndroid.init("YOUR_TWITTER_CONSUMER_KEY", "YOUR_TWITTER_CONSUMER_SECRET");
        TwitterManager.loginFailedEvent += HandleTwitterLoginFailed;
        TwitterManager.loginSucceededEvent += HandleTwitterLoginSucceeded;
    }

    public void Init()
    {
        Init(null);
    }

    public void Init(System.Action<bool> connectionStatusUpdate)
    {
        if(_connected)
        {
            // When already connected the callback runs at once and the dialog is not shown.
            if(connectionStatusUpdate != null)
                connectionStatusUpdate(true);
            return;
        }

        // The persistent flag makes the logout happen only on the first login attempt ever, not on
        // every run.
        if(Data.Persistent.isTwitterFirstRun)
        {
            Data.Persistent.isTwitterFirstRun = false;
            TwitterAndroid.logout();            
        } 

        // The callback is not cleared after use, so any later login event calls it again until a
        // new Init replaces it, and Init() with no callback clears it.
        _connectionStatusUpdate = connectionStatusUpdate;
        DalvarenDebug.Log("Twitter login", DalvarenDebug.Priority.Low);
        TwitterAndroid.showLoginDialog();
    }

    void HandleTwitterLoginSucceeded( string username )
    {
        DalvarenDebug.Log("HandleTwitterLoginSucceeded: " + username, DalvarenDebug.Priority.Low);
        _connected = true;

        if(_connectionStatusUpdate != null)
           _connectionStatusUpdate(true);
    }

    void HandleTwitterLoginFailed( string error )
    {
        DalvarenDebug.Log("HandleTwitterLoginFailed: " + error, DalvarenDebug.Priority.Low);
        _connected = false;

        if(_connectionStatusUpdate != null)
           _connectionStatusUpdate(false);
    }
}
