/*
 * The goalie. Once the player has kicked, it works out where the ball will cross its own line
 * (plain ballistic guess from the ball's position and velocity), waits a reaction time and dives
 * sideways toward that point; reaction and dive speed grow with the difficulty (1 to 10). If the
 * ball is about to cross the goalie's line within reach of it, the ball is blocked: it bounces back
 * slowly, which the scenario then counts as a miss. A frozen goalie (FreezeBall) does not dive; a
 * fire ball (FireBall) goes through its hands.
 */
using UnityEngine;

public class GoalieController : MonoBehaviour {
	public float reach = 0.5f;
	public float reachHeight = 2.3f;
	public float maxDiveX = 3.3f;

	private Rigidbody ball;
	private int difficulty = 1;
	private bool active;
	private bool kicked;
	private float sinceKick;

	float ReactionTime { get { return Mathf.Max(0.05f, 0.4f - 0.025f * difficulty); } }
	float DiveSpeed { get { return 1.5f + 0.6f * difficulty; } }

	public void Init(KickHandler kickHandler) {
		ScenarioLogic scenario = kickHandler.GetComponent<ScenarioLogic>();
		ball = scenario != null ? scenario.player.ballRigidbody : null;
		active = ball != null;
		kicked = false;
	}

	public void DeInit(string reason) {
		DalvarenDebug.Log("GoalieController.DeInit: " + reason, DalvarenDebug.Priority.VeryLow);
		active = false;
		kicked = false;
	}

	public void PlayerKicked() {
		kicked = true;
		sinceKick = 0f;
	}

	public void SetGoalieDifficulty(int difficulty) {
		// The settings' debug option "hard goalies" plays every goalie at the top difficulty.
		this.difficulty = Data.Persistent.hardGoalies ? 10 : Mathf.Clamp(difficulty, 1, 10);
	}

	public void SetGoaliePosition(Vector3 position) {
		SetGoaliePosition(position, transform.rotation);
	}

	public void SetGoaliePosition(Vector3 position, Quaternion rotation) {
		transform.position = position;
		transform.rotation = rotation;
	}

	void FixedUpdate() {
		if(!active || !kicked || ball.isKinematic) {
			return;
		}
		float dt = Time.fixedDeltaTime;
		sinceKick += dt;
		Vector3 p = ball.position;
		Vector3 v = ball.velocity;
		Vector3 me = transform.position;
		if(v.z <= 0f || p.z >= me.z) {
			return;
		}
		float t = (me.z - p.z) / v.z;
		float targetX = p.x + v.x * t;
		if(sinceKick >= ReactionTime && !PowerupManager.PowerupIsActive(PowerupType.FreezeBall)) {
			me.x = Mathf.MoveTowards(me.x, Mathf.Clamp(targetX, -maxDiveX, maxDiveX), DiveSpeed * dt);
			transform.position = me;
		}
		if(t <= dt) {
			float y = p.y + v.y * t + 0.5f * Physics.gravity.y * t * t;
			if(Mathf.Abs(targetX - me.x) <= reach && y <= reachHeight && !PowerupManager.PowerupIsActive(PowerupType.FireBall)) {
				DalvarenDebug.Log("Goalie blocked the ball", DalvarenDebug.Priority.Low);
				ball.velocity = new Vector3(v.x * 0.2f, Mathf.Abs(v.y) * 0.2f, -v.z * 0.25f);
				kicked = false;
			}
		}
	}
}
