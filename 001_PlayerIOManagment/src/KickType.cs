using UnityEngine;

/// <summary>
/// Which type of kick a player represents.
/// </summary>
public enum KickType
{
    FreeKick,

    Volley,

    Header,

    BicycleKick,

    ScissorKick,

    HighVolley,

    LowVolley,
}
