/*
 * Draws editor gizmos for a shot scenario: the two bounds boxes, plus the ball, goalie, player and
 * each defender, each with a two-unit blue line showing which way it faces. Stored positions are
 * offsets. The goalie's is measured from the NormalizedGoal anchor and all others from
 * NormalizedWorld, and both anchors are derived from areaBounds. The goalie and defenders face the
 * player, the player faces the goal anchor, and the ball uses the yaw in data.ballDirection.
 */
using UnityEngine;

public class ScenarioSceneController : MonoBehaviour
{
	public Transform player;
	public Transform ball;

	public Bounds areaBounds;
	public Bounds goalieBounds;
		
	public GameObject goaltenderPrefab;
	public GameObject defenderPrefab;
	public Vector3 goalTenderPosition = Vector3.zero;
	public ShotScenarioData data = new ShotScenarioData();

	// edit gizmo display
	static Vector3 CHAR_GIZMO { get { return new Vector3(1f,0f,1f); } }

	// returns position of area normals origin
	public Vector3 NormalizedGoal {
		// Both anchors sit half an extent below the centre, at opposite z ends; centre (0,0,0) and
		// extents (10,4,20) give goal (0,-2,10) and world (0,-2,-10).
		get { return areaBounds.center + new Vector3(0f,-areaBounds.extents.y/2f,areaBounds.extents.z/2f); }
	}
	public Vector3 NormalizedWorld {
		get { return areaBounds.center + new Vector3(0f,-areaBounds.extents.y/2f,-areaBounds.extents.z/2f); }
	}

	private Vector3 GoalTenderForward
	{
		get 
		{
			return GetForward(goalTenderPosition+NormalizedGoal, data.playerPosition+NormalizedWorld);
		}
	}

	private Vector3 PlayerForward {
		get { return GetForward(data.playerPosition+NormalizedWorld, NormalizedGoal); }
	}
	
	private Vector3 GetDefenderForward( DefenderData defender )
	{
		return GetForward(defender.position+NormalizedWorld, data.playerPosition+NormalizedWorld); 
	}
	
	private Vector3 BallForward
	{
		get 
		{
			// Rotates forward by ballDirection degrees about Y, so 0 points along +Z and 90 along
			// +X.
			return (Quaternion.Euler(0.0f, data.ballDirection, 0.0f) * Vector3.forward).normalized;
		}
	}

	void Awake ()
	{
	}

	void OnDrawGizmos()
	{
		// the bounds
		Gizmos.color = Color.yellow;
		Gizmos.DrawWireCube(areaBounds.center, areaBounds.size);

		Gizmos.color = Color.white;
		Gizmos.DrawWireCube(goalieBounds.center, goalieBounds.size);

		// the ball
		Gizmos.DrawWireSphere(data.ballPosition+NormalizedWorld, 0.5f);
		Gizmos.color = Color.blue;
		Gizmos.DrawLine(data.ballPosition+NormalizedWorld, data.ballPosition+NormalizedWorld + BallForward * 2f);
		
		// the goalie
		Gizmos.color = Color.green;
		Gizmos.DrawWireCube(goalTenderPosition+NormalizedGoal, CHAR_GIZMO);
		Gizmos.color = Color.blue;
		Gizmos.DrawLine(goalTenderPosition+NormalizedGoal, goalTenderPosition+NormalizedGoal + (GoalTenderForward * 2f));
		
		// the player
		Gizmos.color = Color.cyan;
		Gizmos.DrawWireCube(data.playerPosition+NormalizedWorld, CHAR_GIZMO);
		Gizmos.color = Color.blue;
		Gizmos.DrawLine(data.playerPosition+NormalizedWorld, data.playerPosition+NormalizedWorld + (PlayerForward * 2f));
		
		// the defender(s) 
		foreach(DefenderData defender in data.defenders)
		{
			Gizmos.color = Color.red;
			Gizmos.DrawWireCube(defender.position+NormalizedWorld, CHAR_GIZMO);
			Gizmos.color = Color.blue;
			Gizmos.DrawLine(defender.position+NormalizedWorld, defender.position+NormalizedWorld + (GetDefenderForward(defender) * 2f));
		}
		
	}
	
	// can use this to get the forward vector of an object
	private Vector3 GetForward( Vector3 origin, Vector3 target ) {
		// Normalizing keeps every facing line the same length at any distance; equal points give a
		// zero vector and no visible line.
		return (target - origin).normalized;
	}
}
