/*
 * Groups a match id, an fbProfileImageUrl and a count of friends stuck on that match, all set
 * together through the constructor.
 */
using UnityEngine;

public struct MatchSocialInfo
{
    public int matchId;
    public string fbProfileImageUrl;
    public int numFriendsStuckHere;

    public MatchSocialInfo(int matchId, string fbProfileImageUrl, int numFriendsStuckHere)
    {
        this.matchId = matchId;
        this.fbProfileImageUrl = fbProfileImageUrl;
        this.numFriendsStuckHere = numFriendsStuckHere;
    }
}
