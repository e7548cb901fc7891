/*
 * Gives static access to Twitter and Facebook sharing. Awake registers the singleton, subscribes
 * to the Twitter request events and creates both connection objects, so the static methods need
 * Awake to have run first. Twitter posts keep one pending completion handler, which the
 * request-finished or request-failed event calls once and then clears. Facebook calls go through
 * the FB API and report through their own callbacks. Both image posts check that the file exists
 * and connect first if needed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Facebook;
using System.IO;

public class Social : Singleton<Social>
{
    private static FacebookConnect _facebookConnect;
    private static TwitterConnect _twitterConnect;

    public static FacebookConnect FacebookConnection{ get{ return _facebookConnect; } }
    public static TwitterConnect TwitterConnection{ get{ return _twitterConnect; } }

    /// <summary>
    /// Only one Twitter post can be pending, since a new post replaces this handler before the
    /// earlier one is called.
    /// </summary>
    private static System.Action<bool> _twitterCompletionHandler;

    void Awake()
    {
        RegisterSingleton(this);

        TwitterManager.requestDidFailEvent += HandleTwitterRequestFailed;
        TwitterManager.requestDidFinishEvent += HandleTwitterRequestFinished;

        _twitterConnect = new TwitterConnect();
        _facebookConnect = new FacebookConnect();
    }

    static void HandleTwitterRequestFinished( object result )
    {
        Debug.Log( "HandleTwitterRequestFinished" );
        Prime31.Utils.logObject( result );

        // Clearing the handler after the call stops a later event from reporting the same post
        // twice.
        if( _twitterCompletionHandler != null )
            _twitterCompletionHandler( true );

        Flurry.LogEvent("Twitter share image");
        _twitterCompletionHandler = null;
    }

    static void HandleTwitterRequestFailed( string error )
    {
        Debug.Log( "HandleTwitterRequestFailed" );
        Debug.Log( error );

        if( _twitterCompletionHandler != null )
            _twitterCompletionHandler( false );

        _twitterCompletionHandler = null;
    }
    
    public static void TwitterPostImage(string pathToImage, string message, System.Action<bool> completionHandler)
    {
        Debug.Log("TwitterPostImage");
        Debug.Log("1");
        if(!File.Exists(pathToImage))
        {
            DalvarenDebug.LogError("File does not exsist", DalvarenDebug.Priority.Always);
            if(completionHandler != null)
                completionHandler(false);
            return;
        }

        Debug.Log("2");
        if(!_twitterConnect.Connected)
        {
             Debug.Log("3");
            _twitterConnect.Init(status =>
            {
                Debug.Log("4");
                if(status)
                {
                    Debug.Log("POSTING IMAGE1");
                    // The handler is stored just before the post, so a failed login never leaves a
                    // stale handler for the request events.
                    _twitterCompletionHandler = completionHandler;
                    byte[] bytes = File.ReadAllBytes(pathToImage);
                    TwitterAndroid.postStatusUpdate(message, bytes);
                }
                else
                {
                      Debug.Log("5");
                     if(completionHandler != null)
                         completionHandler(false);
                }
            });
        }
        else
        {
            Debug.Log("POSTING IMAGE2");
            _twitterCompletionHandler = completionHandler;
            byte[] bytes = File.ReadAllBytes(pathToImage);
            TwitterAndroid.postStatusUpdate(message, bytes);
        }
    }

    public static void GetFacebookProfilePictureUrl(System.Action<string> callback)
    {
        if(FB.IsLoggedIn)
        {
            // Passes an empty string on every failure path: not logged in, an API error, or a
            // reply without picture.data.url.
            FB.API("me?fields=picture", HttpMethod.GET, result =>
            {
                if(!string.IsNullOrEmpty(result.Error))
                {
                    if(callback != null)
                        callback(string.Empty);
                }
                else
                {
                    var json = (Hashtable)MiniJSON.jsonDecode(result.Text);
                    try
                    {
                        // A missing key gives null, and indexing or casting it throws, so the
                        // catch turns a changed reply shape into an empty string.
                        var url = (string)((Hashtable)((Hashtable)json["picture"])["data"])["url"];
                        if(callback != null)
                            callback(url);
                    }
                    catch
                    {
                        if(callback != null)
                            callback(string.Empty);
                    }
                }
            });
        }
        else
        {
            if(callback != null)
                callback(string.Empty);
        }
    }

    public static void PostScore(int score)
    {
		if(FB.IsLoggedIn)
		{
			Dictionary<string, string> formData = new Dictionary<string, string>();
			// The score is sent as a string form field, and the result is only logged, never
			// passed back.
			formData.Add("score", "" + score);
			FB.API("/me/scores", HttpMethod.POST, result =>
			{
                if(!string.IsNullOrEmpty(result.Error))
					Debug.LogError("Posting score failed");
                else
                    Debug.Log("Posed score to facebook");				
			}, formData);
		
		}
		else
		{
			Debug.LogWarning("Can't post score, not logged into facebook");
		}
    }

    public static void FacebookPostImage(string pathToImage, string message, System.Action<bool> completionHandler)
    {
        Debug.Log("FacebookPostImage");

        if(!File.Exists(pathToImage))
        {
            DalvarenDebug.LogError("File does not exsist", DalvarenDebug.Priority.Always);
            if(completionHandler != null)
                completionHandler(false);
            return;
        }

        // The bytes are read before connecting, so the login callback posts the file as it was
        // when the call started.
        byte[] bytes = File.ReadAllBytes(pathToImage);

        if(!_facebookConnect.Connected)
        {
            _facebookConnect.Init(status =>
            {
                if(status)
                {
                    FacebookPostImage(bytes, message, completionHandler);
                }
                else
                {
                    if(completionHandler != null)
                        completionHandler(false);
                }
            });
        }
        else
        {
            FacebookPostImage(bytes, message, completionHandler);
        }
    }

    /// <summary>
    /// Sends the bytes as a multipart "image" field with a fixed file name, plus the message, and
    /// reports true only when the reply has no error.
    /// </summary>
    static void FacebookPostImage(byte[] bytes, string message, System.Action<bool> completionHandler)
    {
        WWWForm form = new WWWForm(); 
        form.AddBinaryData("image", bytes, "Renbevik.png");
        form.AddField("message", message);
        FB.API( "me/photos", HttpMethod.POST, result =>
        {
            if(!string.IsNullOrEmpty(result.Error))
            {
                 if(completionHandler != null)
                    completionHandler(false);
            }
            else
            {
                if(completionHandler != null)
                    completionHandler(true);
            }
        }, form );
    }    
}
