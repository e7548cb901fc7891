using UnityEngine;

/// <summary>
/// State of the shot camera.
/// </summary>
public enum ShotCameraPhase
{
    Approach,

    BulletTime,

    Shot
}
