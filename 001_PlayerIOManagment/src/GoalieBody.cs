/*
 * Groups references to a goalie rig's transforms, animator, hand control, clothing and skin
 * renderers, and collision announcers.
 */
using UnityEngine;

public class GoalieBody : BaseBehavior
{
    public Transform head;
    public Animator animator;
    public Transform CenterMass;
    public GoalieHandControler handController;

    public SkinnedMeshRenderer shirt;
    public SkinnedMeshRenderer shorts;
    public SkinnedMeshRenderer skin;
    public CollisionAnnouncer[] colliders;
}
