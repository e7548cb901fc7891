/*
 * Unlocks achievements through a server round trip and reports them to listeners. Achieve first
 * fetches the achievements already earned from the database and copies them into the local
 * persistent flags. It then asks the authentication wrapper to grant the new one, unless the stage
 * is FTUE or the flag is already set. A successful grant sets the local flag; if anything
 * subscribes to OnAchievementUnlocked, it also refreshes the vault and raises the event with the
 * matching AchievementData. The configured achievements also supply their title and description
 * keys for localization.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Dalvaren.Loc;

public class AchievementManager : Singleton<AchievementManager>, ILocProvider {

    public static event Action<AchievementData> OnAchievementUnlocked;

    public AchievementData[] availableAchievements;

    public List<string> devNames;
    public static List<string> DevNames { get { return Instance.devNames; } }
    
    void Awake() {
        RegisterSingleton(this);
    }
   
    public static void Achieve(AchievementType type) {
        PlayerIOManager.Database.GetAchievements(earned => Instance.HandleGetAchievements(earned, type));
    }

    void HandleGetAchievements(List<string> achievementsAlreadyEarned, AchievementType achievementToUnlock) {
        // Server names that Enum.Parse cannot map to AchievementType are logged and skipped; the
        // rest set their local flag before DoAchieve checks it.
        foreach (var s in achievementsAlreadyEarned) {
            try {
                var achieve = (AchievementType)Enum.Parse(typeof(AchievementType), s);
                Data.Persistent.achievements[(int)achieve] = true;
            }
            catch {
                DalvarenDebug.LogError("Server achievement not recognized. - " + s);
            }
        }
        DoAchieve(achievementToUnlock);
    }
    
    void DoAchieve(AchievementType achievementToUnlock) {
        if (StageManager.currentStage != Stage.FTUE && !Data.Persistent.achievements[(int)achievementToUnlock]) {
            PlayerIOManager.AuthenticationWrapper.Achieve(achievementToUnlock.ToString(), status => HandleAchieveGet(status, achievementToUnlock));
        }
        else {

            DalvarenDebug.Log("Achievement Already GOT - " + achievementToUnlock, DalvarenDebug.Priority.VeryLow);
        }
    }



    void HandleAchieveGet(bool status, AchievementType achievementToUnlock) {
        if (!status) return;

        // Update local progress
        Data.Persistent.achievements[(int)achievementToUnlock] = true;

        if (OnAchievementUnlocked != null) {
            PlayerIOManager.AuthenticatedConnection.RefreshVault();
            OnAchievementUnlocked(GetAchievementData(achievementToUnlock));
        }
        else {
            DalvarenDebug.LogError("Nothing listening to the achievement completion!");
        }

        DalvarenDebug.Log("Achievement GET - " + achievementToUnlock);        

    }
    
    /// <summary>
    /// Returns the first entry with that type, or null if none is configured.
    /// </summary>
    public static AchievementData GetAchievementData(AchievementType type) {
        foreach (var a in Instance.availableAchievements) {
            if (a.type == type) {
                return a;
            }
        }
        return null;
    }

    public string[] GetLocalizedStrings() {
        var r = new List<string>();
        foreach (var a in availableAchievements) {
            a.AddLocStrings(r);
        }
        return r.ToArray();
    }
}
