/// <summary>
/// Scoring values for evaulations after a match.
/// </summary>
public enum ScoreType
{
    User,

    Friend,

    Top
};
