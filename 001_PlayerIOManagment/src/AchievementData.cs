/*
 * Describes one serializable achievement: its type, title and description keys, and reward package
 * name. The crown reward is looked up once from RewardManager, and the unlocked state is read from
 * Data.Persistent.achievements at the index equal to the type's integer value.
 */
using System;
using UnityEngine;
using Dalvaren.Loc;
using System.Collections.Generic;


[System.Serializable]
public class AchievementData {

    public AchievementType type;
    [SerializeField] string title;
    [SerializeField] string description;
    public string rewardPackageName;

    public AchievementData(AchievementType type, string title, string description) {
        this.type = type;
        this.title = title;
        this.description = description;
    }

    public string Title {
        get { return title.C(); }
    }
    public string Description {
        get { return description.C(); }
    }
    

    /// <summary>
    /// Filled on the first read of CrownReward and reused afterwards, so a later change to
    /// rewardPackageName does not change the value.
    /// </summary>
    int? _crowns;
    public int CrownReward {
        get {
            if (!_crowns.HasValue) {
                var reward = RewardManager.Instance.LookupReward(rewardPackageName);
                _crowns = reward.TotalCrowns;
            }
            return _crowns.Value;
        }
    }

    public bool Unlocked {
        get {
            return Data.Persistent.achievements[(int)type];
        }
    }

    public void AddLocStrings(List<string> locStrings) {
        locStrings.Add(title);
        locStrings.Add(description);
    }

}
