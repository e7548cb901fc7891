/*
 * Holds one kick scenario as an asset: player and look-at positions, goalie position and
 * difficulty, kick type, an optional bullet-time gesture, a granted powerup and the obstacles.
 * Static helpers build a random scenario from a spawner, pick a random configured scenario of the
 * current stage, or fetch one by match and scenario index.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ScenarioData : ScriptableObject {
	    
    
    public bool positionFixed;
    public bool isUserDefinedScenario;
    public List<ObstacleData> obstacles;

    public bool HasBulletTimeGesture {
        get {
            return gesture != GesturePattern.None;
        }
    }
    
    public GesturePattern gesture;
    
    
    [Range(0f, 1f)] public float gestureDifficulty = 0.5f ;
    
    public Vector3 playerPosition = new Vector3(0, 0, -10);
    
    public KickType kickType = KickType.Volley;
    
    public PowerupType grantedPowerup = PowerupType.Undefined;
    
    [Range(0,10)]public int goalieDifficulty = 1;
    
    public Vector3 lookAt = new Vector3(0, 0, 0);
    public Vector3 goaliePos = new Vector3(0, 0, 0);

	public float PlayerDistance { get { return Vector3.Distance(playerPosition, lookAt); } }

	public static ScenarioData GenerateRandomScenario(PrototypeSpawner spawner, Stage stage) {
		var ret = new ScenarioData();
		
		// gestures
		if (UnityEngine.Random.value > 0.9f) {
			// About one scenario in ten gets a gesture, with a difficulty between 0 and 0.5 and
			// one of the first twelve GesturePattern values, since the integer upper bound is
			// exclusive.
			ret.gestureDifficulty = UnityEngine.Random.Range(0f, 0.5f);
			ret.gesture = (GesturePattern)UnityEngine.Random.Range(0, 12);
		}
		
		ret.playerPosition = spawner.GetPosition(stage);

		// Goalie Coin Flip
		ret.goaliePos.x = UnityEngine.Random.Range(-3, 4);
		ret.goalieDifficulty = UnityEngine.Random.Range(0, 5);
        
		// Obstacles
		int count = UnityEngine.Random.Range(0, 10);
		ret.obstacles = new List<ObstacleData>();
		if (count > 0) {
			for (int i = 0; i < count; i++) {
				ret.obstacles.Add(new ObstacleData(i, ObstacleType.StationaryDefender, spawner.GetPosition(stage), 0));
            }
        }
		return ret;
	}
    
    struct ScenarioIdentifier {
        public int matchID;
        public int scenarioID;
    }
    
    public override string ToString() {
        return string.Format("[ScenarioData: Defender Count={0}, kickType={1}, goalieDifficulty={2}, playerPosition={3}]", obstacles.Count, kickType, goalieDifficulty, playerPosition);
    }

    public static ScenarioData GetRandomScenario() {
        // Flattening to (match, scenario) pairs makes each scenario equally likely regardless of
        // how many a match holds; with no scenarios at all, the index lookup throws.
        List<ScenarioIdentifier> scenarioIdentifiers = new List<ScenarioIdentifier>();
        var matches = StageManager.GetMatches(StageManager.currentStage);
        
		int count = 0;
		for (int m = 0; m < matches.Length; m++) {
			for (int s = 0; s < matches[m].scenarios.Count; s++) {
                count++;
                if (count > 1000) {
                    DalvarenDebug.LogError(count);
                    break;
                }
                ScenarioIdentifier scenarioIdentifier = new ScenarioIdentifier();
				scenarioIdentifier.matchID = m;
				scenarioIdentifier.scenarioID = s;
				scenarioIdentifiers.Add(scenarioIdentifier);
			}	
		}
		ScenarioIdentifier randomScenario = scenarioIdentifiers[UnityEngine.Random.Range(0, scenarioIdentifiers.Count)];
            return matches[randomScenario.matchID].scenarios[randomScenario.scenarioID];
    }

    public static ScenarioData GetScenarioData(int matchID, int scenarioID) {
        DalvarenDebug.Log(matchID + " - " + scenarioID);
        DalvarenDebug.Log(StageManager.currentStage);
        // matchID indexes the current stage's match array, not MatchData.id.
        var matches = StageManager.GetMatches(StageManager.currentStage);
        
        return matches[matchID].scenarios[scenarioID];
    }
}
