/*
 * Writes each available achievement's reward package name into the INTERNAL table's
 * AchievementRewards object, keyed by the achievement type's name, and then saves it with the
 * client provided by SyncBase. The callback gets true only after the save succeeds and false if
 * either the load or the save fails.
 */
using System;
using UnityEngine;
using PlayerIOClient;

public class AchievementSync : SyncBase
{
	public AchievementManager achievementManager;
	
	public override void DoSync(Action<bool> callback)
	{
		Debug.Log("SyncAchievements");
		client.BigDB.LoadOrCreate("INTERNAL", "AchievementRewards", delegate(DatabaseObject databaseObject) {
			
			foreach(AchievementData achievement in achievementManager.availableAchievements)
			{
				// Two achievements of the same type write the same key, so the later one in the
				// list wins.
				databaseObject.Set(achievement.type.ToString(), achievement.rewardPackageName);
			}
			
			databaseObject.Save(delegate()
			 {
				if(callback != null) callback(true);
				Debug.Log("All done!");
			}, delegate(PlayerIOError error) {
				if(callback != null) callback(false);
				Debug.Log("Failed: " + error.Message);
			});
			
		} , delegate(PlayerIOError error) {
	
			if(callback != null) callback(false);
            Debug.Log("Failed: " + error.Message);
		});
	}
	
	void SyncAll(Action<bool> callback)
	{
	}
	
	void SyncSingle(Action<bool> callback, int index)
	{
	}
}
