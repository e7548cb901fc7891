/*
 * One leaderboard row with a name, an icon, a rank and an unsigned score. The empty constructor
 * leaves every field at its default value so that a row can be built and filled in afterwards.
 */
using UnityEngine;

[System.Serializable]
public class LeaderboardData {

    public string Name;
    public string Icon;
    public int Rank;
    public uint Score;

    public LeaderboardData()
    { }

    public LeaderboardData(string playerName, string playerIcon, int playerRank, uint playerScore)
    {
        Name = playerName;
        Icon = playerIcon;
        Rank = playerRank;
        Score = playerScore;
    }
}
