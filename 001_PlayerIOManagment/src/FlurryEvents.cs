/*
 * Event names passed to the analytics logger, grouped by the area of the game that sends them.
 * Each string is the exact name under which an event is recorded, so changing the text changes how
 * the event appears in the reports. Constants ending in a colon and a space are prefixes and form
 * a full event name only with text added after them.
 */
using UnityEngine;

public class FlurryEvents
{

    // Account Events
    public const string LOGIN_WITH_FACEBOOK = "User logged in useing facebook";
    public const string LOGIN_WITH_ACCOUNT = "User logged in useing facebook";
    public const string REGISTER_ACCOUNT = "User registered account";
    
    // Social Events
    public const string TWITTER_SHARE_IMAGE = "Twitter share image";
    public const string FACEBOOK_SHARE_IMAGE = "Twitter share image";

    // Startup Events
    public const string PLAYER_IO_INIT = "Player IO initialized";
    /// <summary>
    /// Logged when the startup logo sequence has finished playing.
    /// </summary>
    public const string FINISHED_LOGOS = "Finished Logo train";
    
    // FTUE Events
    public const string FTUE_FLICK = "FTUE Flick";
    /// <summary>
    /// One event per tutorial step, so drop-off between steps can be compared.
    /// </summary>
    public const string FTUE_CURL = "FTUE Curl";
    public const string FTUE_TARGET = "FTUE Target";
    public const string FTUE_POWERUP = "FTUE Powerup";
    public const string FTUE_GESTURE = "FTUE Gesture";
    
    // Purchase Events
    public const string SIGNUP_CLICKED = "Signup";
    public const string FACEBOOK_LOGIN = "Facebook login";
    public const string SKIPPED_SIGNUP = "Skipped signup";

    // Shop Events
    public const string ITEM_PURCHASED = "User purchased: ";
    
    /// <summary>
    /// Opening the store, attempting a crown purchase and its result are logged as separate events,
    /// so each stage of the purchase can be counted.
    /// </summary>
    public const string CROWN_STORE_OPEN = "Crown store opened";
    public const string CROWNS_ATTEMPT_PURCHASE = "User attempting crown purchase: ";
    public const string CROWN_PURCHASE_RESULT = "Crown purchase result: ";

    // Locker Room Events
    public const string LOCKER_ROOM_ARTICLE_SELECTED = "Locker room article selected: ";
    public const string LOCKER_ROOM_CUSTOMIZE_SELECTED = "Locker room customize selected";
    public const string LOCKER_ROOM_COLOR_SELECT = "Locker room color selected";
    public const string LOCKER_ROOM_NAME_SET = "Locker room name set";
    public const string LOCKER_ROOM_NUMBER_SET = "Locker room number set";

    // Home Events
    public const string HOME_BLITZ_CLICKED = "Blitzs started from home";
    public const string HOME_LEADERBOARD_CLICKED = "Leaderboard shown from home";

    // Promotions
    public const string VIEWED_PRIZE_DRAWING = "User viewed prize drawing";


    // Login Events
    public const string USER_VALID = "User already logged in";

    // Gameplay Events
    public const string STAGE_PLAYED = "Stage Played: ";
    
    // Error events
    public const string BANNED_USER_LOGIN = "Banned user tried to login";
	

	// Challenge Events
	public const string CHALLENGE_SELECTED = "Showing challenge stakes selection";
	/// <summary>
	/// Logged instead of the search events when the player cannot cover the challenge stake.
	/// </summary>
	public const string CHALLENGE_NOT_ENOUGH_CROWNS = "Not enough crowns for challenge";

	/// <summary>
	/// One search event per difficulty, followed by cancel, match or launch.
	/// </summary>
	public const string CHALLENGE_EASY = "Searching for easy challenge";
	public const string CHALLENGE_MEDIUM = "Searching for medium challenge";
	public const string CHALLENGE_HARD = "Searching for hard challenge";
	
	public const string CHALLENGE_CANCELLED = "Cancelled challenge search";
	public const string CHALLENGE_MATCHED = "Found a challenge match";
	public const string CHALLENGE_LAUNCHED = "Challenge match started";

	/// <summary>
	/// Showing the results is logged separately from the win or loss event.
	/// </summary>
	public const string CHALLENGE_COMPLETE = "Results from challenge match shown";
	public const string CHALLENGE_WON = "Challenge match won";
	public const string CHALLENGE_LOST = "Challenge match lost";
	public const string CHALLENGE_SEARCH_ERROR = "There was a challenge search error";
}
