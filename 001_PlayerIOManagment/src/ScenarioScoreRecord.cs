/*
 * Records the outcome of one scenario attempt and turns it into points. The full constructor
 * stores the ball position, goal flag and multiplier, computes the score against the scenario
 * found through StageManager, and raises OnScoreRecorded unless broadcasting is off. The score
 * adds a base, a ball-placement distance term, the defender count, the player distance and the
 * goalie difficulty, scales by the multiplier, then adds any gesture score. Members marked
 * JsonIgnore stay out of the JSON that ToJson produces.
 */
using System;
using UnityEngine;
using JsonFx.Json;
 
[System.Serializable]
public class ScenarioScoreRecord {

	[JsonIgnore] public const int GOAL_BASE_SCORE            = 5;
	[JsonIgnore] public const float DEFENDER_MULTIPLIER      = 2.5f;
	[JsonIgnore] public const float PLAYER_DISTANCE_MULTIPLIER = 1f;
	[JsonIgnore] public const float GOALIE_MULTIPLIER        = 5f;
	[JsonIgnore] public const float BALL_DISTANCE_MULTIPLIER = 54f;
	
	public float relBallPositionX;
	public float relBallPositionY; 
    public PowerupType[] powerupsUsed;
	public Nullable<GestureResult> gestureResult;
	public int score;
    
    private float _scenarioMultiplier;
	
	[JsonIgnore] public static event Action<int> OnScoreRecorded;

	public bool miss;
	
	[JsonIgnore] public bool Goal{
		get {return !miss;} 
		set {miss = !value;}
	}
    
	[JsonIgnore]
	public Vector2 relBallPosition {
		get { return new Vector2(relBallPositionX, relBallPositionY); }
		set { var temp = value; relBallPositionX = temp.x; relBallPositionY = temp.y; }
	}
    
	public int scenarioID;

	public ScenarioScoreRecord(bool goal, float multiplier, Vector2 ballPos, int scenarioID, int matchID, Stage stage, 
	                           PowerupType[] powerupsUsed, Nullable<GestureResult> gestureResult, bool broadcastEvent = true) {
		this.scenarioID = scenarioID;
		this.relBallPosition = ballPos;
		this.Goal = goal;
		ScenarioMultiplier = multiplier;
		this.gestureResult = gestureResult;
		int calcScore = CalcScore(matchID, stage);
		
        // the multiplayer will not use the score computed here, because it is evaluated at a level where the goalie decision is unacknowledged
        if (OnScoreRecorded != null && broadcastEvent) { 
			OnScoreRecorded(calcScore);
		} 
        this.powerupsUsed = powerupsUsed;
	}

	/// <summary>
	/// Builds a goal without computing a score; score stays 0 until CalcScore runs.
	/// </summary>
	public ScenarioScoreRecord(float multiplier, Vector2 ballPos) {
		this.relBallPosition = ballPos;
		this.Goal = true;
		ScenarioMultiplier = multiplier;
	}

	public ScenarioScoreRecord() {
		miss = true;
		// Set directly, bypassing the setter's minimum of 1.
		_scenarioMultiplier = 0f;
		relBallPosition = Vector2.zero;
	}
	
	public int CalcScore(int matchIndex, Stage stage) {
		// A miss returns the stored score unchanged, and a goal with no played match returns 0
		// without storing it. Example: ball at (0, 2.0), two defenders, player distance 10, goalie
		// 1 and multiplier 1 give 5 + 0.81×54 = 48.74, then +5 = 53.74, +10 = 63.74, +5 = 68.74,
		// rounded to 69.
		if (Goal) 
		{
			float s = GOAL_BASE_SCORE;
			
			var match = StageManager.GetPlayedMatch(stage, matchIndex);
			if (match == null) {
				return 0;
			}
			ScenarioData scenario = match.scenarios[scenarioID];
		    MonoBehaviour.print("SCORE is " + s + " now adding " + (CalcScoringDistance(relBallPosition) * BALL_DISTANCE_MULTIPLIER) );
		    s +=  CalcScoringDistance(relBallPosition) * BALL_DISTANCE_MULTIPLIER;

            MonoBehaviour.print("SCORE is " + s + " now adding " + (DEFENDER_MULTIPLIER * scenario.obstacles.Count) + " from " + scenario.obstacles.Count);
			s +=  DEFENDER_MULTIPLIER * scenario.obstacles.Count;

            MonoBehaviour.print("SCORE is " + s + " now adding " + (PLAYER_DISTANCE_MULTIPLIER * scenario.PlayerDistance) + " from " + scenario.PlayerDistance); 
			s +=  (PLAYER_DISTANCE_MULTIPLIER * scenario.PlayerDistance);

            MonoBehaviour.print("SCORE is " + s + " now adding " + (GOALIE_MULTIPLIER * scenario.goalieDifficulty) + " from " + scenario.goalieDifficulty); 
			s +=  GOALIE_MULTIPLIER  * scenario.goalieDifficulty ;

            MonoBehaviour.print("SCORE is " + s + " now multiplying " + ScenarioMultiplier); 
            s *= ScenarioMultiplier;

            if (gestureResult != null) {
                s += gestureResult.Value.score;
            }
			
            MonoBehaviour.print("SCORE is " + s + " prior to int conversion."); 
			score = Mathf.RoundToInt(s);
            MonoBehaviour.print("SCORE final is " + score); 
        }
		return score;
	}
	
	public static float CalcScoringDistance(Vector2 relBallPosition) {
		Vector2 relBall = relBallPosition;
		// The ball is mirrored to positive x and clamped to 0..3.53 in x and 0..2.38 in y before a
		// region is chosen.
		if (relBall.x < 0) relBall.x = -relBall.x;
        relBall.y = Mathf.Max(relBall.y, 0f);
		
		// some hard clamps because there are some end lines that are untested
		relBall.x = Mathf.Min(relBall.x, 3.53f);
		relBall.y = Mathf.Min(relBall.y, 2.38f);

		// divide the plane in four quadrants but they are asymmetrical due to the goal and penalty shapes
		float distance;
			// Above 1.19 and past x 2.34, this uses the distance from (2.34, 1.19); above 1.19
			// otherwise, it uses the height over 1.19. Below 1.19, when 3.53 - x exceeds y, it
			// uses the diagonal term, so (3.0, 0.2) gives 1.65 × 0.70711 ≈ 1.167; otherwise it
			// uses the distance from (2.34, 1.19).
			if (relBall.y > 1.19f) {
				if (relBall.x > 2.34f) {
					distance = new Vector2(relBall.x - 2.34f, relBall.y - 1.19f).magnitude; 				
				}
				else {
					distance = relBall.y - 1.19f; 
				}
			}
			else {
    			if (3.53f - relBall.x > relBall.y) {
					distance = Mathf.Max((relBall.x - 3.53f + (2.38f - relBall.y)) * 0.70711f, 0f); 
				}
				else {
					distance = new Vector2(relBall.x - 2.34f, relBall.y - 1.19f).magnitude; 
				}
			}
        
		return distance;
	}

	public float ScenarioMultiplier {
		get {
			return _scenarioMultiplier;
		}
		set {
			// Values below 1 become 1, so a multiplier of 0.5 scores as 1.
			_scenarioMultiplier = Mathf.Max(1f, value);
		}
	}

    public string ToJson(bool debug = false) {
        var str = JSONDeserializer.Set(this);
        DalvarenDebug.Log(str);
        return str;
    }
    
	public override string ToString() {
		return String.Format("Goal={0}, Scenario={1}, BallPos={2}", this.Goal, this.scenarioID, this.relBallPosition);
	}
	
}
