using System;
using UnityEngine;
using System.Collections.Generic;
using Dalvaren.Loc;

public class AchievementManager : Singleton<AchievementManager>, ILocProvider {

    public static event Action<AchievementData> OnAchievementUnlocked;

    public AchievementData[] availableAchievements;

    public List<string> devNames;
    public static List<string> DevNames { get { return Instance.devNames; } }
    
    AchievementType achievementToUnlock;

    void Awake() {
        RegisterSingleton(this);
    }
   
    public static void Achieve(AchievementType type) {
        Instance.achievementToUnlock = type;
        PlayerIOManager.Database.GetAchievements(Instance.HandleGetAchievements);
    }

    void HandleGetAchievements(List<string> achievementsAlreadyEarned) {
        foreach (var s in achievementsAlreadyEarned) {
            try {
                var achieve = (AchievementType)Enum.Parse(typeof(AchievementType), s);
                Data.Persistent.achievements[(int)achieve] = true;
            }
            catch {
                DalvarenDebug.LogError("Server achievement not recognized. - " + s);
            }
        }
        DoAchieve();
    }
    
    void DoAchieve() {
        if (StageManager.currentStage != Stage.FTUE && !Data.Persistent.achievements[(int)achievementToUnlock]) {
            PlayerIOManager.AuthenticationWrapper.Achieve(achievementToUnlock.ToString(), HandleAchieveGet);
        }
        else {

            DalvarenDebug.Log("Achievement Already GOT - " + achievementToUnlock, DalvarenDebug.Priority.VeryLow);
        }
    }



    void HandleAchieveGet(bool status) {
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
