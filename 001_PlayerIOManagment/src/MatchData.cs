/*
 * Configures one match as an asset, holding its type, stage, ordered scenarios, scoring extras and
 * three reward package names, and computes the highest score it can yield.
 */
using UnityEngine;
using System.Collections.Generic;

public class MatchData : ScriptableObject {
    
    public Type type;
    public enum Type
    {
        Career,
        Blitz,
        Challenge,
    }
    public enum RewardType {
        Ticket,
        VaultUnlock,
        Customization,
        PowerUp,
    }

    public PowerupType powerup {
        get {
            // Scenarios are checked in order, so the first one with a granted powerup decides; the
            // result is Undefined when none grants one.
            for(int i = 0; i < scenarios.Count; i++) {
                if (scenarios[i].grantedPowerup != PowerupType.Undefined) {
                    return scenarios[i].grantedPowerup;
                }
            }
            return PowerupType.Undefined;
        }
    }

    public int id;
    public Stage stage = Stage.Junior;

    public List<ScenarioData> scenarios;
    public int scoreBonus = 10;
    
    public string defenderUniformBundleName;
    public string stageModel;
    
    [HideInInspector]
    public string[] rewardPackageNames = new string[3];

    public int GetMaxScore(Stage stage, int matchID, bool createEvent = true) {
        var scoreRecord = new MatchScoreRecord();
        scoreRecord.matchType = type;
        scoreRecord.matchID = matchID;
        scoreRecord.stage = stage;
        scoreRecord.scenarioScores = new List<ScenarioScoreRecord>();
		for (int i = 0; i < scenarios.Count; i++) {
			// Each scenario is scored as a goal with multiplier 1, no powerups or gesture, and the
			// ball at (3.53, 0), which CalcScoringDistance turns into a distance of 1.683, worth
			// about 90.9 points. Scores resolve through the stage and matchID arguments, not this
			// asset's stage and id.
			ScenarioScoreRecord sRecord = new ScenarioScoreRecord(
				true, 
                1f,
			    new Vector2(3.53f, 0),
				i,
				matchID,
				stage,
                new PowerupType[0], // no powerups
                default(GestureResult?),
                createEvent
			);
			scoreRecord.scenarioScores.Add(sRecord);
		}
        maxScore = scoreRecord.Score;
        return maxScore;
	}
    public int maxScore;

}
