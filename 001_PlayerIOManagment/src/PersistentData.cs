/*
 * The player's saved settings and progress, kept by Data through StateStorage.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class PersistentData {
	public bool isFirstRun = true;
	public string username = string.Empty;
	public UserTypes userType = UserTypes.none;
	public int score;
	public int Goals;
	public int challengeScore;
	public int challengerScore;
	public int challengeCrownsDelta;
	public int adInterval;
	public int numTimesEnteringTheHomeMenu;
	public bool[] achievements = new bool[Enum.GetValues(typeof(AchievementType)).Length];
	public List<string> clothingHistory = new List<string>();
	public string lastClothingAlert = string.Empty;
	public bool hasFinishedFTUE;
	public bool hasBeenPromptedToRate;
	public bool isAudioEnabled = true;
	public bool arePushNotificationsEnabled = true;
	public bool isTwitterFirstRun = true;
	public bool showDebugOverlays;
	public bool hardGoalies;
}
