/*
 * Tracks the live state of the match in play: its score record, current scenario index, tickets
 * received, blitz time and whether a mulligan is still allowed. Kick outcomes arrive through
 * MissedKickResult and GoalKickResult, which append a ScenarioScoreRecord to matchScoreRecord,
 * hand over and clear the pending powerupsUsed list, and raise OnChange; DoMulligan takes a shot
 * back and raises OnChange too. A goal in a Challenge match is also sent over the authenticated
 * connection with the record's JSON. canMulligan permits one mulligan until ResetMulligan, and the
 * blitz timer runs from ResetBlitzTime down through DeductBlitzTime.
 */
#region

using System;
using System.Collections.Generic;
using JsonFx.Json;
using UnityEngine;

#endregion

[Serializable]
public class MatchStateData
{
    public MatchScoreRecord matchScoreRecord;
    public List<ItemListData> itemsReceived;
    /// <summary>
    /// Public backing field of currentScenario; writing it directly bypasses the clamp to 0.
    /// </summary>
    public int _currentScenario;
    /// <summary>
    /// Stays -1 until ResetBlitzTime sets it to MaxBlitzTime.
    /// </summary>
    private float timeRemaining = -1;
    /// <summary>
    /// Cleared by DoMulligan and set again only by ResetMulligan, so at most one mulligan happens
    /// between resets.
    /// </summary>
    private bool canMulligan = true;

    /// <summary>
    /// Match ID and stage are read from StageManager.currentMatch and currentStage. The lists start
    /// empty so MatchScoreRecord's getters can iterate them.
    /// </summary>
    public MatchStateData(int matchID, MatchData.Type type)
    {
        matchScoreRecord = new MatchScoreRecord();
        matchScoreRecord.matchType = type;
        matchScoreRecord.matchID = StageManager.currentMatch;
        matchScoreRecord.stage = StageManager.currentStage;
        matchScoreRecord.scenarioScores = new List<ScenarioScoreRecord>();
        matchScoreRecord.mulligans = new List<ScenarioScoreRecord>();
        itemsReceived = new List<ItemListData>();
        currentScenario = 0;
    }

    public int currentScenario
    {
        get { return _currentScenario; }
        set
        {
            // Clamped so stepping back from 0, as DoMulligan does, stays at 0.
            _currentScenario = Mathf.Max(0, value);
        }
    }

    public int ScenariosPerMatch
    {
        get
        {
            // Career reads the current match's scenarios; every other type, Challenge included,
            // uses the blitz match data.
            if (StageManager.CurrentMatchType == MatchData.Type.Career)
                return StageManager.GetMatch(matchScoreRecord.matchID).scenarios.Count;
            else
                return StageManager.GetBlitzMatchData().scenarios.Count;
        }
    }

    public int goals
    {
        get { return matchScoreRecord.Goals; }
    }

    [JsonIgnore]
    public int goalStreak
    {
        get
        {
            int goalCount = 0;
            // Walks back from the latest shot and stops at the first non-goal; e.g. goal, miss,
            // goal, goal gives 2.
            for (int i = matchScoreRecord.scenarioScores.Count - 1; i >= 0; i--)
            {
                if (matchScoreRecord.scenarioScores[i].Goal)
                    goalCount++;
                else
                    break;
            }
            return goalCount;
        }
    }

    public int misses
    {
        get { return matchScoreRecord.Misses; }
    }

    [JsonIgnore]
    public int missStreak
    {
        get
        {
            // Reads the record held by StageManager.matchStateData, not this instance's. Counts
            // shots after the latest goal: with 5 shots and the last goal at index 1, 5 − 2 = 3;
            // with no goal it returns every shot.
            int shotCount = StageManager.matchStateData.matchScoreRecord.scenarioScores.Count;

            for (int i = shotCount - 1; i >= 0; i--)
            {
                ScenarioScoreRecord scenarioScoreRecord = StageManager.matchStateData.matchScoreRecord.scenarioScores[i];
                if (scenarioScoreRecord.Goal)
                    return shotCount - (i + 1);
            }
            return shotCount;
        }
    }

    public float TimeRemaining
    {
        get { return timeRemaining; }
    }

    public float MaxBlitzTime
    {
        // Blitz length in seconds.
        get { return 60; }
    }

    public event Action<MatchChangeType> OnChange;


    public void MissedKickResult(GestureResult? gestureResult)
    {
        // A miss is recorded with multiplier 0 and a zero position; the shot's powerups are copied
        // out before the list is cleared.
        matchScoreRecord.scenarioScores.Add(new ScenarioScoreRecord(false, 0,
           new Vector2(), currentScenario, StageManager.currentMatch, StageManager.currentStage,
           matchScoreRecord.powerupsUsed.ToArray(), gestureResult, true));
        matchScoreRecord.powerupsUsed.Clear();
        TriggerOnChange(MatchChangeType.Miss);
    }

    public void GoalKickResult(float multiplier, Vector2 relBallPos, GestureResult? gestureResult)
    {
        var ssr = new ScenarioScoreRecord(true, multiplier,
              relBallPos, currentScenario, StageManager.currentMatch, StageManager.currentStage,
              matchScoreRecord.powerupsUsed.ToArray(), gestureResult, true);
        matchScoreRecord.scenarioScores.Add(ssr);
        matchScoreRecord.powerupsUsed.Clear();
        TriggerOnChange(MatchChangeType.Goal);
        // The shot's own score goes into the persistent total before the score display refreshes.
        Data.Persistent.score += ssr.score;
        GlobalPanel.RefreshScore(false);

        if (StageManager.CurrentMatchType == MatchData.Type.Challenge)
        {
            MonoBehaviour.print("SCORE: Stage" + matchScoreRecord.StageInt + "Match" + matchScoreRecord.matchID);
            MonoBehaviour.print("SCORE: Scenario" + currentScenario + " submitting score " + ssr.score);
            MonoBehaviour.print("SCORE: Full json data " + matchScoreRecord.ToJson());
            // Challenge goals are sent as a scoreupdate message with a six-character RandomString
            // value, the shot score and the full record JSON.
            PlayerIOManager.AuthenticatedConnection.Challenge.Send("scoreupdate", PlayerIOManagment.PlayerIOEncryption.RandomString(6), ssr.score, matchScoreRecord.ToJson());
        }
    }

    public void ResetMulligan()
    {
        canMulligan = true;
    }

    public bool DeductBlitzTime(float t)
    {
        // Returns true once remaining time is zero or below; timeRemaining is not clamped and can
        // go negative.
        timeRemaining -= t;
        if (timeRemaining <= 0)
        {
            t = 0;
            return true;
        }
        return false;
    }

    public void ResetBlitzTime()
    {
        timeRemaining = MaxBlitzTime;
    }

    public bool CanMulligan(bool kicked)
    {
        // On the first scenario a kick is required; later scenarios allow a mulligan either way,
        // always subject to canMulligan.
        return (currentScenario > 0 || kicked) && canMulligan;
    }

    public void DoMulligan(bool kicked, bool goalMissHappened)
    {
        if (kicked)
        {
            // Kicked with a goal or miss: the record already stored for the current scenario is
            // moved into mulligans.
            if (goalMissHappened)
            {
                matchScoreRecord.Mulligan(currentScenario);
            }
            else
            {
                // Kicked with no outcome yet: a blank miss record goes straight to mulligans so
                // its powerups still count.
                ScenarioScoreRecord ssr = new ScenarioScoreRecord(false, 0,
                                                                  new Vector2(), currentScenario, StageManager.currentMatch, StageManager.currentStage,
                                                                  matchScoreRecord.powerupsUsed.ToArray(), null, true);
				matchScoreRecord.RecordMulligan(ssr);
            }
        }
        else
        {
            // Not kicked: the mulligan targets the previous scenario, so the index steps back
            // before Mulligan looks up that record.
            currentScenario--;
            matchScoreRecord.Mulligan(currentScenario);
        }

        // Pending powerups are dropped in every branch.
        matchScoreRecord.powerupsUsed.Clear();

        canMulligan = false;
        TriggerOnChange(MatchChangeType.Mulligan);
    }

    public void OnTicketReceived(TicketType ticketType)
    {
        // Entries match by the ticket's enum name; an existing one is incremented, otherwise a new
        // entry with quantity 1, flagged new, is added.
        foreach (ItemListData data in itemsReceived)
        {
            if (data.itemType == ItemListType.TICKETS && data.idString == Enum.GetName(typeof (TicketType), ticketType))
            {
                ++data.quantity;
                return;
            }
        }

        var newItemData = new ItemListData();
        newItemData.idString = Enum.GetName(typeof (TicketType), ticketType);
        newItemData.itemType = ItemListType.TICKETS;
        newItemData.quantity = 1;
        newItemData.isNew = true;
        itemsReceived.Add(newItemData);
    }

    private void TriggerOnChange(MatchChangeType type)
    {
        // Raised only when a handler is attached.
        if (OnChange != null)
            OnChange(type);
    }
}
