/*
 * Uploads the game's match setup to the "MatchData" table in two phases: SyncCount first saves how
 * many matches each of the four stages has, and only after that save succeeds does SyncMatchs
 * start writing the matches themselves. Matches are written one at a time, in order. Each Save
 * callback calls SyncMatchSingle with the next index, so the stage and match indexes are carried
 * through the callbacks rather than kept in fields. The caller's callback gets true once every
 * stage is done, and false when a load or save fails.
 */
using System;
using PlayerIOClient;
using UnityEngine;




public class MatchSync : SyncBase
{

    /// <summary>
    /// Bounds the stage walk in SyncMatchSingle, and must equal the number of stages written by
    /// SyncCount.
    /// </summary>
    private const int STAGE_COUNT = 4;
    public MatchSync()
    {

    }

    public override void DoSync(Action<bool> callback)
    {
        SyncCount(delegate(bool status) {
            if (status)
            {
                SyncMatchs(callback);
            }
            else if (callback != null)
            {
                callback(false);
            }
        });
    }

    private void SyncCount(Action<bool> callback)
    {
        client.BigDB.LoadOrCreate("MatchData", "Count", delegate(DatabaseObject databaseObject) {
            // Keys "0" to "3" map to Backlot, Junior, National and World. SyncMatchSingle casts
            // its indexes to Stage, so both only agree if those enum members are 0 to 3.
            databaseObject.Set(0.ToString(), StageManager.GetMatches(Stage.Backlot).Length);
            databaseObject.Set(1.ToString(), StageManager.GetMatches(Stage.Junior).Length);
            databaseObject.Set(2.ToString(), StageManager.GetMatches(Stage.National).Length);
            databaseObject.Set(3.ToString(), StageManager.GetMatches(Stage.World).Length);
            databaseObject.Save(delegate {
                if (callback != null)
                {
                    callback(true);
                }
            }, delegate (PlayerIOError error) { if (callback != null) { callback(false); } Debug.Log("Failed: " + error.Message); });
        }, delegate (PlayerIOError error) { if (callback != null) { callback(false); } Debug.Log("Failed: " + error.Message); });
    }

    private void SyncMatchs(Action<bool> callback)
    {
        SyncMatchSingle(callback, 0, 0);
    }

    private void SyncMatchSingle(Action<bool> callback, int stageIndex, int matchIndex)
    {
        if (stageIndex >= STAGE_COUNT)
        {
            if (callback != null)
            {
                callback(true);
            }
            return;
        }
        // A stage with no matches fails this test at match 0 and is skipped straight away.
        if (matchIndex >= StageManager.GetMatches(((Stage)stageIndex)).Length)
        {
            SyncMatchSingle(callback, ++stageIndex, 0);
            return;
        }
        MatchData match = StageManager.GetMatch((Stage)stageIndex, matchIndex);
        // For example, stage 2 match 5 is stored under "Stage2Match5".
        string key = "Stage" + stageIndex + "Match" + matchIndex;
        Debug.Log("Syncing " + key);
        client.BigDB.LoadOrCreate("MatchData", key, delegate (DatabaseObject databaseObject) {
            DatabaseArray array = new DatabaseArray();
            foreach (string name in match.rewardPackageNames)
            {
                array.Add(name);
            }
            databaseObject.Set("rewards", array);
            databaseObject.Set("scoreBonus", match.scoreBonus);
            // Scenarios are stored as separate fields "Scenario0", "Scenario1" and so on. The
            // count lets a reader know how many to look for.
            databaseObject.Set("count", match.scenarios.Count);
            databaseObject.Set("maxScore", match.GetMaxScore((Stage)stageIndex, matchIndex, true));
            for (int i = 0; i < match.scenarios.Count; i++)
            {
                ScenarioData scenario = match.scenarios[i];
                DatabaseObject db = new DatabaseObject();
                db.Set("ObstacleCount", scenario.obstacles.Count);
                db.Set("PlayerDistance", scenario.PlayerDistance);
                db.Set("GoalieDifficulty", scenario.goalieDifficulty);
                // The powerup is stored by enum name, so renaming a PowerupType member changes the
                // stored value.
                db.Set("GrantedPowerup", Enum.GetName(typeof(PowerupType), scenario.grantedPowerup));
                databaseObject.Set("Scenario" + i, db);
            }
            databaseObject.Save(delegate{
                // The next match starts only after this save completes, which keeps the uploads
                // strictly one after another.
                SyncMatchSingle(callback, stageIndex, ++matchIndex);
            }, delegate (PlayerIOError error) { if (callback != null) { callback(false); } Debug.Log("Failed: " + error.Message); });
        }, delegate (PlayerIOError error) {
            if (callback != null) { callback(false); }
            Debug.LogError(error.Message);
        });
    }
}
