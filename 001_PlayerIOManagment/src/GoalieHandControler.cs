/*
 * Each IK pass, points the animated character's head and both hands at the ball. While blocking,
 * hand IK weights ease toward ikWeight and the hand target follows the ball until its z is no
 * longer below this object's. Otherwise the weights ease back to zero, and the old-weight fields
 * carry them from frame to frame.
 */
using UnityEngine;

[RequireComponent(typeof(Animator))]
public class GoalieHandControler : MonoBehaviour
{
	protected Animator animator;
	
	public Hand dominateHand;
	public UnityEngine.Transform ball;
	public bool blocking;
	public AnimationCurve weightCurve;
	
	public bool weightCorrection = true;
	public float reachDistance = 1f;
	public float nonDominateWeekness = 0.25f;
	public float handFollowSpeed = 40f;
	public float ikWeight = 0.3f;
	
	private float _oldLeftWeight = 0f;
	private float _oldRightWeight = 0f;
	private Vector3 _ballLocation;
	
	// Use this for initialization
	void Start()
	{
		animator = GetComponent<Animator>();
	}
	
	void OnAnimatorIK()
	{
		animator.SetLookAtPosition(ball.position);
		
		if(animator)
		{
			float leftHandWeight = 1;
			float rightHandWeight = 1;
			
			if(blocking)
			{
				// Lerp clamps its factor at 1: with speed 40 and a 0.02 s frame, t is 0.8, so a
				// weight of 0 becomes 0.24; frames of 0.025 s or longer jump straight to ikWeight.
				leftHandWeight = Mathf.Lerp(_oldLeftWeight, ikWeight, Time.deltaTime * handFollowSpeed);
				rightHandWeight = Mathf.Lerp(_oldRightWeight, ikWeight, Time.deltaTime * handFollowSpeed);
				animator.SetIKPositionWeight(AvatarIKGoal.LeftHand, leftHandWeight);
				animator.SetIKPositionWeight(AvatarIKGoal.RightHand, rightHandWeight);
				
				if(ball.position.z < transform.position.z)
				{
					_ballLocation = ball.position;
				}
				else
				{
					blocking = false;
				}
			}
			else
			{
				leftHandWeight = Mathf.Lerp(_oldLeftWeight, 0, Time.deltaTime * handFollowSpeed);
				rightHandWeight = Mathf.Lerp(_oldRightWeight, 0, Time.deltaTime * handFollowSpeed);
				animator.SetIKPositionWeight(AvatarIKGoal.LeftHand, leftHandWeight);
				animator.SetIKPositionWeight(AvatarIKGoal.RightHand, rightHandWeight);
			}
			
			_oldLeftWeight = leftHandWeight;
			_oldRightWeight = rightHandWeight;
			
			animator.SetIKPosition(AvatarIKGoal.LeftHand, _ballLocation);
			animator.SetIKPosition(AvatarIKGoal.RightHand, _ballLocation);
		}
	}
}
