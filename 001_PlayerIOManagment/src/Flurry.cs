/*
 * Starts an Android analytics session when the singleton wakes, then passes event names and user
 * ids on through static calls.
 */
using UnityEngine;

public class Flurry : Singleton<Flurry> {

    void Awake()
    {
        RegisterSingleton(this);
        FlurryAndroid.onStartSession(DefaultData.FLURRY_ANDROID_ID, false, false);
    }

    public static void LogEvent(string eventName) 
    {
        FlurryAndroid.logEvent(eventName, false);
    }

    public static void SetUserID(string userID)
    {
        FlurryAndroid.setUserID(userID);
    }
}
