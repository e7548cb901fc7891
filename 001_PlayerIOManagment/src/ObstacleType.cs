/// <summary>
/// What type of obstacle is this?
/// </summary>
public enum ObstacleType
{
    StationaryDefender,

    StrafingDefender,

    WallDefender,

    AlertDefender
};
