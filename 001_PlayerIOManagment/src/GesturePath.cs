using UnityEngine;

/// <summary>
/// Gesture representation for mulitple gesture paths.
/// </summary>
public enum GesturePattern
{
    None,

    // Start of gesture patterns
    DiamondSpline,

    DownHookSpline,

    GSpline,

    JSpline,

    LeftHookSpline,

    LoopSpline,

    NSpline,

    PSpline,

    RightSweepSpline,

    SpiralSpline,

    WSpline,

    ZSpline,

    NumGestures
    // End of gesture patterns
}

/// <summary>
/// Handedness representation.
/// </summary>
public enum Hand
{
    Left,

    Right,

    Ambidextrous,
}
