/*
 * Match enums, plus a struct holding a high score and flag array.
 */
using UnityEngine;

/// <summary>
/// NumMatchBalls has value 3, the count of members before it.
/// </summary>
public enum MatchBall { Completion, Perfection, Score, NumMatchBalls }
public enum MatchChangeType { Goal, Miss, Mulligan, Empty, }

public struct MatchInfo
{
    public uint highScore;

    public bool[] matchBalls;
}
