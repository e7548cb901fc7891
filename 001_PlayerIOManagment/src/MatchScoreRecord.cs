/*
 * Holds one match's per-shot results and derives counts and a match score from them. Kept shots
 * live in scenarioScores; a mulligan moves a record from there into mulligans, so Goals, Misses
 * and Score count only kept shots while UsedPowerupCount counts both lists. Score is cached in
 * _score and recomputed when the shot count has changed since the last computation, and on every
 * read during a Challenge match. JsonIgnore members stay out of ToJson output, and the stage
 * travels as StageInt.
 */
using System;
using System.Collections.Generic;
using JsonFx.Json;
using UnityEngine;

[Serializable]
public class MatchScoreRecord
{
	/// <summary>
	/// Kept shot results in play order; Goals, Misses, Score and MatchComplete iterate this list,
	/// and Mulligan removes from it.
	/// </summary>
	public List<ScenarioScoreRecord> scenarioScores;
	/// <summary>
	/// Records taken out of play by a mulligan; in this class only UsedPowerupCount reads them.
	/// </summary>
	public List<ScenarioScoreRecord> mulligans;
    public MatchData.Type matchType;
    public int matchID;
    [JsonIgnore]
    public Stage stage;
    [JsonIgnore]
    public List<PowerupType> powerupsUsed= new List<PowerupType>();
	[JsonIgnore]
    public const float MATCH_BASE_SCORE = 25;
	[JsonIgnore]
    public const float MATCH_BONUS_MULTIPLIER = 1.5f;
	[JsonIgnore]
	private	int? _score;
	[JsonIgnore]
	private	int _scoredShots;


	/// <summary>
	/// Rebuilt on every read, counting each powerup type across kept and mulliganed shots and
	/// skipping GoldenBall; e.g. a shot with MagnetBall plus a mulligan with MagnetBall and
	/// GoldenBall gives MagnetBall: 2. Both lists must be non-null.
	/// </summary>
	public Dictionary<PowerupType, int>UsedPowerupCount
	{
		get
		{
			Dictionary<PowerupType, int> d = new Dictionary<PowerupType, int>();
			foreach(ScenarioScoreRecord ssr in scenarioScores)
			{
				foreach(PowerupType type in ssr.powerupsUsed)
				{
					if(type != PowerupType.GoldenBall)
					{
						if(d.ContainsKey(type))
						{
							d[type]++;
						}
						else
						{
							d.Add(type, 1);
						}
					}
				}
			}
			foreach(ScenarioScoreRecord ssr in mulligans)
			{
				foreach(PowerupType type in ssr.powerupsUsed)
				{
					if(type != PowerupType.GoldenBall)
					{
						if(d.ContainsKey(type))
						{
							d[type]++;
						}
						else
						{
							d.Add(type, 1);
						}
					}
				}
			}

			return d;
		}
		// Incoming values are discarded and only a warning is logged, so deserialized counts never
		// replace the derived ones.
		set
		{
			DalvarenDebug.LogWarning("here for serialization", DalvarenDebug.Priority.Low);
		}
	}

	[JsonIgnore]
    public int Goals
    {
        get
        {
            var goals = 0;
            foreach (var score in this.scenarioScores)
            {
                // Null entries are skipped, not counted.
                if (score == null || !score.Goal) continue;
                ++goals;
            }
            return goals;
        }
    }

    [JsonIgnore]
    public int Misses
    {
        get
        {
            var misses = 0;
            foreach (var score in this.scenarioScores)
            {
                if (score == null || !score.miss) continue;
                ++misses;
            }
            return misses;
        }
    }

    public int StageInt
    {
        get { return (int)stage; }
        set { stage = (Stage)value; }
    }

    [JsonIgnore]
    private int TotalScenarios
    {
        // Match length comes from the played match definition, not from recorded shots.
        get { return StageManager.GetPlayedMatch(this.stage, this.matchID).scenarios.Count; }
    }

    [JsonIgnore]
    public bool MatchComplete
    {
        get
        {
            const bool trueAnswer = true;
            const bool falseAnswer = false;

            // Complete once every scenario ended in a goal or miss; e.g. 4 goals + 1 miss with 5
            // scenarios is complete, 3 + 1 is not. More results than scenarios logs an error and
            // reports incomplete.
            if ((Goals + Misses) == TotalScenarios)
                return trueAnswer;
            else if ((Goals + Misses) < TotalScenarios)
                return falseAnswer;
            else
            {
                DalvarenDebug.LogError("Error: more goals and misses than shots in the whole match", DalvarenDebug.Priority.Always);
                return falseAnswer;
            }
        }
    }

    public int Score
    {
        get
        {
            // Worked out again once a shot is added; a challenge's comes from the server each time.
            if (_score == null || _scoredShots != scenarioScores.Count || StageManager.CurrentMatchType == MatchData.Type.Challenge)
            {
                // Remembering the count lets later reads reuse the cache until another shot is
                // added.
                _scoredShots = scenarioScores.Count;
                // Branches on StageManager.CurrentMatchType, not the matchType field. Career
                // scores only while fewer than 3 misses; anything other than Blitz, scoring Career
                // or Challenge gets 0.
                if (StageManager.CurrentMatchType == MatchData.Type.Blitz ||
                    (StageManager.CurrentMatchType == MatchData.Type.Career && Misses < 3))
                {
                    // Career starts from MATCH_BASE_SCORE (25), Blitz from 0, then each shot's
                    // score is added.
                    float score = StageManager.CurrentMatchType == MatchData.Type.Blitz ? 0f : MATCH_BASE_SCORE;
                    foreach (var scenarioScoreRecord in scenarioScores)
                        score += scenarioScoreRecord.score;
                    // Goal bonus is goals × scoreBonus × 1.5 ÷ scenario count; e.g. Career, 5
                    // scenarios, shot scores summing to 40, 4 goals, scoreBonus 10: 25 + 40 + 60/5
                    // = 77.
                    score += (float)Goals*(float)StageManager.GetPlayedMatch(stage, matchID).scoreBonus*MATCH_BONUS_MULTIPLIER/TotalScenarios;
                    _score = Mathf.RoundToInt(score);

                }
                else if (StageManager.CurrentMatchType == MatchData.Type.Challenge)
                {
                    // A Challenge score comes from the persisted challengeScore, not from the
                    // shots.
                    _score = Data.Persistent.challengeScore;
               
                }
                else
                    _score = 0;
            }
            return (int)_score;
        }
        set { _score = Score; }
    }

    public string ToJson(bool debug = false)
    {
        string str = JSONDeserializer.Set(this);
        DalvarenDebug.Log(str, DalvarenDebug.Priority.Low);

		return str;
    }

    public override string ToString()
    {
        string returnString = string.Format("[MatchScoreRecord: Goals={0}, Misses={1}, MatchComplete={2}, matchID={3}, Stage={4}",
                    Goals, Misses, MatchComplete, matchID.ToString(), stage.ToString());
        foreach (var score in scenarioScores)
        {
            if (score != null)
                returnString += "\n---" + score.ToString();
        }
        return returnString;
    }

    /// <summary>
    /// Because the loop keeps overwriting ssr, the last kept record with this scenarioID is the one
    /// moved to mulligans; no match only logs an error.
    /// </summary>
    public void Mulligan(int scenarioID)
    {   	
		ScenarioScoreRecord ssr = null;
        foreach (var ss in scenarioScores)
        {
            if (ss.scenarioID == scenarioID)
            {
                ssr = ss;
            }
        }

        if (ssr != null)
        {
	        scenarioScores.Remove(ssr);
			RecordMulligan(ssr);
        }
        else
            DalvarenDebug.LogError("Tried to mulligan, but couldn't find the score record to mulligan away", DalvarenDebug.Priority.Always);
    }

	/// <summary>
	/// Appends without touching scenarioScores; DoMulligan calls this directly for a kick that
	/// produced no goal or miss.
	/// </summary>
	public void RecordMulligan(ScenarioScoreRecord ssr)
	{
		mulligans.Add(ssr);
	}
}
