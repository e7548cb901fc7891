/*
 * Plain data holders: a list of progress entries, each pairing a Facebook image string with a
 * position.
 */
using System.Collections.Generic;

public class FacebookFriendsProgressData
{
    public List<ProgressItem> data;
    public FacebookFriendsProgressData()
    {
    }
}

public class ProgressItem {
    public string FacebookImage;
    public int Pos;
    public ProgressItem()
    {
    }
}
