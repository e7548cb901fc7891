/*
 * Holds one user's post-blitz result, created empty or filled from a Hashtable.
 */
using System.Collections;

public class PostBlitzUserData
{
    public string username;
    public int rank;
    public int score;
    public string profileImage;
    public PostBlitzUserData()
    {
    }
    /// <summary>
    /// Missing keys leave fields at their defaults. rank and score must be boxed doubles and are
    /// truncated, so 12.9 becomes 12.
    /// </summary>
    public PostBlitzUserData(Hashtable hash)
    {
        if (hash["username"] != null)
        {
            username = hash["username"].ToString();
        }
        if (hash["rank"] != null)
        {
            rank = (int)((double)hash["rank"]);
        }
        if (hash["score"] != null)
        {
            score = (int) ((double)hash["score"]);
        }
        if (hash["profileImage"] != null)
        {
            profileImage = hash["profileImage"].ToString();
        }
    }
}
