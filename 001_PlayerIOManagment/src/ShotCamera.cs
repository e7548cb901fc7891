/*
 * Caches its own transform in Awake, then after each frame's updates switches on the current shot
 * phase.
 */
using UnityEngine;using System.Collections;using System;

public class ShotCamera : MonoBehaviour
{
    ShotCameraPhase phase;
    Transform player;
    Transform ball;
    Transform _transform;

    void Awake()
    {
        _transform=transform;
    }

    /// <summary>
    /// Runs after every Update call, so positions read here are final for the frame.
    /// </summary>
    void LateUpdate()
    {
        switch(phase)
        {
        case ShotCameraPhase.Approach:
            break;
        case ShotCameraPhase.BulletTime:
            break;
        case ShotCameraPhase.Shot:
            break;
        }
    }
}
