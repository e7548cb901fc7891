/*
 * Drives the camera through one kick cycle: a keyframed match intro, a pre-kick pose that follows
 * the player and faces the goal, that pose frozen when the kick is locked, and a chase of the ball
 * after the kick. Callers step the states in order (StartMatchIntro or StartScenarioIntro, then
 * StartPreKickLocked, then StartPostKick), and each step asserts the state before it. The intro
 * runs as a coroutine that writes the transform itself. LateUpdate writes it in the pre-kick and
 * post-kick states. Every pre-kick pose comes from GetKickCameraPositionAndRotation, which is also
 * the end point of the intro curve, so the intro hands over without a jump.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class FieldCameraController : MonoBehaviour {
	
	/// <summary>
	/// Seconds over which the cap on follow speed falls from m_postKickSpeedFraction of the kick
	/// speed to zero, so the camera stops chasing the ball after this time.
	/// </summary>
	public float m_postKickFollowDuration = 1.0f;
	/// <summary>
	/// Seconds over which the post-kick rotation blends from the captured rotation toward looking
	/// at the kick target.
	/// </summary>
	public float m_postKickLookDuration = 2.5f;
	/// <summary>
	/// Upper limit of that rotation blend: at 0.5 the camera ends halfway between its kick rotation
	/// and facing the target.
	/// </summary>
	public float m_postKickLookTargetWeight = 0.5f;
	/// <summary>
	/// Exponent passed to EaseIn for both post-kick curves; 1 gives a linear ramp and larger values
	/// front-load the change.
	/// </summary>
	public float m_postKickEaseInPower = 2.0f;

	/// <summary>
	/// Match intro settings for one stage, indexed by the stage index worked out in
	/// StartMatchIntro. The two keyframes are the first two control points of the intro curve. The
	/// sign of curveAcceleration picks which end of the intro is stretched, and its size sets the
	/// exponent from 1 to 6.
	/// </summary>
	[System.Serializable]
	public class StageCameraRecord {
		public Keyframe[] matchIntroKeyframes = new Keyframe[2];
		[Range(0,10)]
		public float matchIntroDuration = 1.0f;
		[Range(-1,1)]
		public float curveAcceleration = -0.2f;
	}
	
	/// <summary>
	/// Camera phases. Only PreKickUnlocked, PreKickLocked and PostKick make LateUpdate move the
	/// camera; Invalid and both intro states leave the transform alone.
	/// </summary>
	public enum State {
		Invalid = 0,
		MatchIntro,
		ScenarioIntro,
		PreKickUnlocked,
		PreKickLocked,
		PostKick
	};

	public Transform m_goal;
	public Transform m_ghostBall;
	public Transform m_ball;
	public PrototypePlayer m_player;
	public Transform m_playerFollowBone;
	public Transform m_debugMatchIntroKeyframe0;
	public Transform m_debugMatchIntroKeyframe1;
	/// <summary>
	/// Fraction of the kick speed used as the camera's top speed per second right after the kick;
	/// for example a kick speed of 30 gives at most 3 units per second at the start.
	/// </summary>
	public float m_postKickSpeedFraction = 0.1f;
	public System.Collections.Generic.List<StageCameraRecord> m_stageCameraRecords = new System.Collections.Generic.List<StageCameraRecord>();

	/// <summary>
	/// Pitch in degrees, applied in the base frame after the offset, so it tilts the camera without
	/// moving it.
	/// </summary>
	[Range(-60, 60)]
	public float m_kickCameraPitch = 0.0f;
	/// <summary>
	/// Offset measured in the base frame, whose forward axis faces the goal; for example (0, 2, -5)
	/// puts the camera 2 up and 5 behind along that direction.
	/// </summary>
	public Vector3 m_kickCameraOffset = Vector3.zero;
	/// <summary>
	/// Per-axis blend from the follow bone (0) to the ghost ball (1) when placing the unlocked
	/// base.
	/// </summary>
	public Vector3 m_framingBallWeight = Vector3.zero;

	public bool m_loopMatchIntro = false;
	
	public event System.Action OnPreKickUnlockedStart;

    private State m_state = State.Invalid;
	/// <summary>
	/// Base transform captured by StartPreKickLocked and reused in PreKickLocked and PostKick.
	/// </summary>
	private Matrix4x4 m_kickCamLockedTransform;
	/// <summary>
	/// Camera offset from the ball at the moment of the kick; the chase tries to keep this same
	/// offset.
	/// </summary>
	private Vector3 m_postKickOffsetFromBall;
    private float m_postKickTimer;
    private float m_kickSpeed;
	private Vector3 m_kickWorldTarget;
	private Quaternion m_postKickSourceRotation;
	
	public State GetState() { return m_state; }
	
	/// <summary>
	/// Keyframe is a class, so the entries of matchIntroKeyframes are references and writes through
	/// them change the stored record in place.
	/// </summary>
	[System.Serializable]
	public class Keyframe {
		public Vector3 position;
		public Quaternion rotation;
	}
	
	
    static private Quaternion QuaternionFromMatrix(Matrix4x4 m)
    {
        Quaternion q = new Quaternion();
        // The size of each component comes from a sum of diagonal terms. Max(0, ...) stops small
        // negative values from rounding reaching the square root.
        q.w = Mathf.Sqrt( Mathf.Max( 0, 1 + m[0,0] + m[1,1] + m[2,2] ) ) / 2; 
        q.x = Mathf.Sqrt( Mathf.Max( 0, 1 + m[0,0] - m[1,1] - m[2,2] ) ) / 2; 
        q.y = Mathf.Sqrt( Mathf.Max( 0, 1 - m[0,0] + m[1,1] - m[2,2] ) ) / 2; 
        q.z = Mathf.Sqrt( Mathf.Max( 0, 1 - m[0,0] - m[1,1] + m[2,2] ) ) / 2; 
        // The signs of x, y and z come from the off-diagonal differences, and w stays
        // non-negative, which picks one of the two quaternions that describe the same rotation.
        q.x *= Mathf.Sign( q.x * ( m[2,1] - m[1,2] ) );
        q.y *= Mathf.Sign( q.y * ( m[0,2] - m[2,0] ) );
        q.z *= Mathf.Sign( q.z * ( m[1,0] - m[0,1] ) );
        return q;
	}

	static void ToMatrix(Vector3 pos, Quaternion rot, out Matrix4x4 mat) {
		// Uses unit scale, so the matrix only ever carries position and rotation.
		mat = Matrix4x4.TRS(pos, rot, Vector3.one);
	}

	static void FromMatrix(Matrix4x4 mat, out Vector3 pos, out Quaternion rot) {
		pos = new Vector3(mat[0,3], mat[1,3], mat[2,3]);
		rot = QuaternionFromMatrix(mat);
	}
	
	private float EaseIn(float t, float power) {
		// Starts fast and flattens near 1; for example t 0.5 with power 2 gives 1 - 0.25 = 0.75,
		// and power 1 leaves t unchanged.
		return 1.0f - Mathf.Pow(1.0f - t, power);
	}
	          
    /// <summary>
    /// Runs after every Update, so the camera reads player and ball positions after they have moved
    /// this frame.
    /// </summary>
    void LateUpdate() {

        if(m_state == State.PreKickUnlocked || m_state == State.PreKickLocked) {
            // Kick setup Cam
			Vector3 pos;
			Quaternion rot;
			GetKickCameraPositionAndRotation(out pos, out rot);
            transform.position = pos;
			transform.rotation = rot;
        } else if(m_state == State.PostKick) {
			PostKickUpdate();
        }
	}

	/// <summary>
	/// Moves the camera toward the ball at a capped speed that shrinks to zero, then turns it
	/// partway toward the kick target.
	/// </summary>
	void PostKickUpdate() {
        m_postKickTimer += Time.deltaTime;

        Vector3 curPos = transform.position;
		Vector3 targetPos = m_ball.position + m_postKickOffsetFromBall;
        // Eased progress of the follow phase; with duration 1 and power 2, half a second in gives
        // 0.75, so the speed fraction is Lerp(0.1, 0, 0.75) = 0.025.
        float prg = Mathf.Clamp01(m_postKickTimer / m_postKickFollowDuration);
        prg = EaseIn(prg, m_postKickEaseInPower);
        float kickCamMaxSpeedFraction = Mathf.Lerp(m_postKickSpeedFraction, 0, prg);
        // Distance allowed this frame; for example kick speed 30, fraction 0.1 and deltaTime 0.02
        // allow 0.06 units.
        float maxDistance = m_kickSpeed * kickCamMaxSpeedFraction * Time.deltaTime;
		curPos = Vector3.MoveTowards(curPos, targetPos, maxDistance);
        transform.position = curPos;

		Vector3 pKtargetPos;
		Quaternion pKtargetRot;
        GetKickCameraPositionAndRotation(out pKtargetPos, out pKtargetRot);

		Quaternion startRot = m_postKickSourceRotation;
		// Worked out from the camera's new position each frame, so the look target stays correct
		// while the camera is still moving.
		Quaternion curRot = Quaternion.LookRotation(m_kickWorldTarget - transform.position);

        prg = Mathf.Clamp01(m_postKickTimer / m_postKickLookDuration);
		prg = EaseIn(prg, m_postKickEaseInPower);
		prg = Mathf.Lerp(0, m_postKickLookTargetWeight, prg); // Looking at 50% once the ball is hit.
		Quaternion rot = Quaternion.Slerp(startRot, curRot, prg);
        transform.rotation = rot;

	}

	/// <summary>
	/// Places the base between the follow bone and the ghost ball on each axis. For example weights
	/// (0.5, 0, 0.5) give the midpoint on x and z and the bone's height.
	/// </summary>
	void GetKickCameraUnlockedBaseTransform(out Matrix4x4 baseTransform) {
		Vector3 position = new Vector3(
			Mathf.Lerp(m_playerFollowBone.transform.position.x, m_player.GhostBallPosition.x, m_framingBallWeight.x),
			Mathf.Lerp(m_playerFollowBone.transform.position.y, m_player.GhostBallPosition.y, m_framingBallWeight.y),
			Mathf.Lerp(m_playerFollowBone.transform.position.z, m_player.GhostBallPosition.z, m_framingBallWeight.z)
		);

        // Looking towards the goal, but player offset to no point
		Quaternion Rotation = Quaternion.LookRotation(m_goal.position - new Vector3(position.x, m_goal.position.y, position.z));
		
		// The look direction is measured at the goal's own height, so the base only turns around
		// the vertical axis; any pitch comes from m_kickCameraPitch.
		ToMatrix(position, Rotation, out baseTransform);
	}

	/// <summary>
	/// Gives the pre-kick camera pose from either a live or a frozen base. It is used by
	/// LateUpdate, by the post-kick update and as the live end point of the match intro.
	/// </summary>
	void GetKickCameraPositionAndRotation(out Vector3 position, out Quaternion rotation) {

		// Get base transform
		Matrix4x4 baseTransform;
		// Once locked, the frozen snapshot is used, so the player's run-up and kick no longer move
		// the framing.
		if(m_state == State.PreKickLocked || m_state == State.PostKick) {
			baseTransform = m_kickCamLockedTransform;
		} else {
			GetKickCameraUnlockedBaseTransform(out baseTransform);
		}
		
		// Add the offset and pitch
		Matrix4x4 offsetAndPitch; 
		ToMatrix(m_kickCameraOffset, Quaternion.Euler(m_kickCameraPitch, 0, 0), out offsetAndPitch);
		
		// Concatenate
		Matrix4x4 concatenated = baseTransform * offsetAndPitch;
		// base * offset applies the offset and pitch in the base's local frame, so they turn with
		// the base as it faces the goal.
		FromMatrix(concatenated, out position, out rotation);
		                                                                                              
	}


	/// <summary>
	/// Quadratic Bezier built from nested lerps. t 0 gives src0 and t 1 gives src2, and src1 bends
	/// the path without being passed through.
	/// </summary>
	Vector3 BezierInterpolate(Vector3 src0, Vector3 src1, Vector3 src2, float t) {
		return Vector3.Lerp(Vector3.Lerp(src0, src1, t), Vector3.Lerp(src1, src2, t), t); 
	}

	
	/// <summary>
	/// The same nested construction with Slerp, so the rotation follows the curve that matches the
	/// positions.
	/// </summary>
	Quaternion BezierInterpolate(Quaternion src0, Quaternion src1, Quaternion src2, float t) {
		return Quaternion.Slerp(Quaternion.Slerp(src0, src1, t), Quaternion.Slerp(src1, src2, t), t); 
	}

	
	void StartPreKickUnlocked() {
		// Reached only from the two intro states; both StartScenarioIntro and the intro coroutine
		// set one of them first.
		DalvarenDebug.Assert(m_state == State.ScenarioIntro || m_state == State.MatchIntro);
		m_state = State.PreKickUnlocked;
		// Listeners learn here that the camera is in the kick setup.
		if (OnPreKickUnlockedStart != null) {
			OnPreKickUnlockedStart();
		}
	}
	
	public void StartPreKickLocked() {
		DalvarenDebug.Assert(m_state == State.PreKickUnlocked);
		// The snapshot is taken from the live base at the moment of locking, and every later pose
		// builds on it until the next intro.
		GetKickCameraUnlockedBaseTransform(out m_kickCamLockedTransform);
		m_state = State.PreKickLocked;
	}
	
	public void StartScenarioIntro() {
		m_state = State.ScenarioIntro;
		// ScenarioIntro is set only so the assert passes; the scenario intro has no animation and
		// goes straight to the unlocked pose.
		StartPreKickUnlocked();
	}
	
	public void StartPostKick(float kickSpeed, Vector3 kickWorldTarget) {
		DalvarenDebug.Assert(m_state == State.PreKickLocked);
		m_state = State.PostKick;
		// Captured before the state change takes effect on the next LateUpdate, so it reflects the
		// exact framing at the kick.
		m_postKickOffsetFromBall = transform.position - m_ball.position;
        m_postKickTimer = 0;
		m_kickWorldTarget = kickWorldTarget;
        m_kickSpeed = kickSpeed;
		// Start of the rotation blend; PostKickUpdate slerps from here toward the live look-at
		// rotation.
		m_postKickSourceRotation = transform.rotation;
	}

	void PushToDebugMatchIntroKeyframes(int stage) {
		// Index -1 means the stage has no record, and nothing is copied.
		if(stage == -1) return;
		DalvarenDebug.Assert(stage < m_stageCameraRecords.Count);
		
		StageCameraRecord record = m_stageCameraRecords[stage];
		
		if(m_debugMatchIntroKeyframe0) {
			m_debugMatchIntroKeyframe0.position = record.matchIntroKeyframes[0].position;
			m_debugMatchIntroKeyframe0.rotation = record.matchIntroKeyframes[0].rotation;
		}
		if(m_debugMatchIntroKeyframe1) {
			m_debugMatchIntroKeyframe1.position = record.matchIntroKeyframes[1].position;
			m_debugMatchIntroKeyframe1.rotation = record.matchIntroKeyframes[1].rotation;
		}
	}
	
	void PullFromDebugMatchIntroKeyframes(int stage) {	
		if(stage == -1) return;
		DalvarenDebug.Assert(stage < m_stageCameraRecords.Count);
		
		StageCameraRecord record = m_stageCameraRecords[stage];
		
		if(m_debugMatchIntroKeyframe0) {
			// Copies the debug transforms back into the stored record, so an intro started
			// afterwards uses the edited poses.
			record.matchIntroKeyframes[0].position = m_debugMatchIntroKeyframe0.position;
			record.matchIntroKeyframes[0].rotation = m_debugMatchIntroKeyframe0.rotation;
		}
		if(m_debugMatchIntroKeyframe1) {
			record.matchIntroKeyframes[1].position = m_debugMatchIntroKeyframe1.position;
			record.matchIntroKeyframes[1].rotation = m_debugMatchIntroKeyframe1.rotation;
		}
	}
	
	public void StartMatchIntro(Stage stage) {
		// FTUE uses record 3, and every other stage uses its enum value as the index into
		// m_stageCameraRecords.
		int stageIdx = (stage == Stage.FTUE) ? 3 : (int)stage;
		gameObject.SetActive(true);
		// The object is activated first because a coroutine cannot start on an inactive
		// GameObject.
		StartCoroutine(DoMatchIntroCoroutine(stageIdx));
	}
	
	IEnumerator DoMatchIntroCoroutine(int stage) {
		// Set before anything else, so GetKickCameraPositionAndRotation uses the live base and
		// StartPreKickUnlocked's assert passes, including on the -1 early exit.
		m_state = State.MatchIntro;
		
		if(stage == -1) {
			StartPreKickUnlocked();
			yield break;
		}
		
		DalvarenDebug.Assert(stage < m_stageCameraRecords.Count);
		StageCameraRecord record = m_stageCameraRecords[stage];
		DalvarenDebug.Assert(record.matchIntroKeyframes.Length == 2);
		
		Vector3[] keyframePositions = new Vector3[3];
		Quaternion[] keyframeRotations = new Quaternion[3];
		Vector3 tmpPos = new Vector3();
		Quaternion tmpRot = new Quaternion();
		float t = 0;
		// A duration of zero or less skips the animation entirely and goes straight to the
		// pre-kick handover.
		while(record.matchIntroDuration > 0 && t < 1) {
			
			// The keyframes are copied again each frame, so edits made while the intro plays take
			// effect at once.
			for(int i=0; i<2; ++i) {
				keyframePositions[i] = record.matchIntroKeyframes[i].position;
				keyframeRotations[i] = record.matchIntroKeyframes[i].rotation;
			}
			
			// The third control point is the live kick pose, so the curve ends where LateUpdate
			// will place the camera even if the player moves during the intro.
			GetKickCameraPositionAndRotation(out tmpPos, out tmpRot);
			keyframePositions[2] = tmpPos;
			keyframeRotations[2] = tmpRot;

			// For example, duration 2 and deltaTime 0.02 advance t by 0.01 per frame, about 100
			// frames in all.
			t = Mathf.Min(t + Time.deltaTime/record.matchIntroDuration, 1);
			
			// Speed-up, slow down effect, useful when the camera has crazy movements
			
			// Take a phase-shifted cosine, so that derivative is zero at the beginning and end...
			// ... and 1 in the middle				
			float adjustedT = Mathf.InverseLerp(1f, -1f, Mathf.Cos(t * Mathf.Deg2Rad * 180f));
			
			// Accelerate, or deccelerate this function...
			// ... extending the exponent has an increasing effect, up to 6 times
			float power = Mathf.Lerp(1f, 6f, Mathf.Abs(record.curveAcceleration));

			// At t 0.5 the cosine gives 0.5. A curveAcceleration of -0.2 gives power Lerp(1, 6,
			// 0.2) = 2, so 1 - 0.5^2 = 0.75 (early movement); +0.2 gives 0.5^2 = 0.25 (late
			// movement).
			adjustedT = record.curveAcceleration > 0 ? Mathf.Pow(adjustedT, power) : 1 - Mathf.Pow(1 - adjustedT, power);
		
			// But let's play extra careful at the extreme values...
			if(adjustedT >= Mathf.Lerp(1f, 0.99998f, 1)) {				
				// Definitely, this is the last frame...
				break;
			}
			
			// Else: interpolate and re-iterate
			transform.position = BezierInterpolate( keyframePositions[0], keyframePositions[1], keyframePositions[2], adjustedT);
			transform.rotation = BezierInterpolate( keyframeRotations[0], keyframeRotations[1], keyframeRotations[2], adjustedT);

			yield return null;
		}
		
		// The loop breaks at 0.99998 without writing that frame. Once the state is
		// PreKickUnlocked, LateUpdate puts the camera on the curve's end point, the kick pose.
		StartPreKickUnlocked();
	}
	
}
