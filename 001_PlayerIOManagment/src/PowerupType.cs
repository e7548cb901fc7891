/// <summary>
/// Undefined is -1, so FireBall starts at 0 and MultiBall is 4.
/// </summary>
public enum PowerupType
{
    Undefined = -1,

    FireBall,

    MagnetBall,

    GoldenBall,

    FreezeBall,

    MultiBall
}
