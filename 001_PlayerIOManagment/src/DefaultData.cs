/*
 * Build-wide constants: PlayerPrefs keys for persistent data, analytics and social service
 * credentials, the store app id, and a minimum goals threshold for a successful match.
 */
using UnityEngine;

public class DefaultData
{
	public const string PERSISTENT_DATA_PLAYERPREFS_KEY_BROKEN = "renbevikDev001";
	public const string PERSISTENT_DATA_PLAYERPREFS_KEY = "renbevikLive001";
	
	public const string FLURRY_IOS_ID = "YOUR_FLURRY_IOS_API_KEY";
	public const string FLURRY_ANDROID_ID = "YOUR_FLURRY_ANDROID_API_KEY";
	
	public const string TWITTER_CONSUMER_KEY = "YOUR_TWITTER_CONSUMER_KEY";
	public const string TWITTER_CONSUMER_SECRET = "YOUR_TWITTER_CONSUMER_SECRET";
	
	public const float MIN_SUCCESSFUL_MATCH_GOALS = 0.7f;
	
	public const string ITUNES_APP_ID = "YOUR_ITUNES_APP_ID";
}
