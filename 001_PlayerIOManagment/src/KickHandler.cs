/*
 * Turns the interpreter's kick decisions into ball motion and bends the ball with curl until it
 * bounces. Initialize binds the ball and its CollisionAnnouncer and initializes the
 * FlickInterpreter. A flick start resets per-kick state. A kick is applied at once when autoKick
 * is set; otherwise OnKickDataReady is raised and ApplyKickImpact is left to a caller. After
 * impact, FixedUpdate steers the velocity with the latest curl, fading it over
 * curlRampDownDuration, and records the last two velocity samples that GetPredictedWorldTarget
 * extrapolates.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(FlickInterpreter))]
public class KickHandler : MonoBehaviour {
    /// Eight-way screen direction, plus None.
    public enum NaturalDirection { Up, Down, Left, Right, DownLeft, UpLeft, UpRight, DownRight, None }
    public event Action OnFlickStart;
    public event Action OnKickDataReady;
    public event Action OnKickImpactApplied;
    public event Action<float> OnKickScrubUpdate;

    public string kickSFX;

    public bool debugKickInfo;
    public bool debugAsError;

    private FlickInterpreter flickInterpreter;

    /// <summary>
    /// Holds the latest accepted kick; Deinitialize marks it invalid.
    /// </summary>
    private KickData kickData;

    public KickData TheKickData { get { return this.kickData; } }
    public FlickInterpreter TheFlickInterpreter { get { return this.flickInterpreter; } }

    /// <summary>
    /// A bounce far from the player, or Reset, ends curl steering; kicked starts it.
    /// </summary>
    private bool bounced;
    private bool kicked;
    private float kickElapsedTime;

    /// <summary>
    /// ballPos1 and ballVel1 are the newest sample, ballPos0 and ballVel0 the one before; each flag
    /// says whether its pair holds a sample.
    /// </summary>
    private struct PredictionRecord {
        public bool hasSample0;
        public bool hasSample1;
        public Vector3 ballPos0;
        public Vector3 ballVel0;
        public Vector3 ballPos1;
        public Vector3 ballVel1;

        public void Clear() {
            this.hasSample0 = false;
            this.hasSample1 = false;
        }
    }

    private PredictionRecord predictionRecord;

    /// <summary>
    /// Subscribed for the component's lifetime; the handlers check initialized themselves.
    /// </summary>
    private void Awake() {
        this.flickInterpreter = this.GetComponent<FlickInterpreter>();

        this.flickInterpreter.OnFlickStart += this.HandleInterpreterOnFlickStart;
        this.flickInterpreter.OnCurlDataUpdated += this.HandleOnCurlDataUpdated;

        this.flickInterpreter.OnKickFlickContinue += this.HandleOnKickFlickContinue;
        this.flickInterpreter.OnFlickEnd += this.HandleOnFlickEnd;
        this.flickInterpreter.OnKick += this.HandleInterpreterOnKick;
    }

    private void HandleOnFlickEnd() {

    }

    /// <summary>
    /// Progress is the vertical rise across the unfiltered samples divided by maxSwipeDistance, so
    /// 0.35 / 0.7 = 0.5. It is not clamped and can be negative or exceed 1.
    /// </summary>
    private void HandleOnKickFlickContinue(FlickData fd) {
        if (null == OnKickScrubUpdate) {
            return;
        }

        Vector2 viewportChange = (fd.unfilteredDataPoints[fd.unfilteredDataPoints.Count-1].viewportPos - fd.unfilteredDataPoints[0].viewportPos);
        float swipeVertical = viewportChange.y;
        float progressPercent = swipeVertical / flickInterpreter.maxSwipeDistance;
        OnKickScrubUpdate(progressPercent);
    }

    private void HandleInterpreterOnKick(KickData kickData) {
        // Kicks arriving while stopped are dropped, not queued, and kickData keeps its previous
        // value.
        if(!this.initialized || stopNewKicks) {
            return;
        }

        this.kickData = kickData;

        if(this.debugKickInfo) {
            if(this.debugAsError) {
                DalvarenDebug.LogError(kickData.ToString(), DalvarenDebug.Priority.Always);
            }
            else {
                DalvarenDebug.LogWarning(kickData.ToString(), DalvarenDebug.Priority.Low);
            }
        }

        // Without autoKick the kick waits here until some listener calls ApplyKickImpact.
        if(this.autoKick) {
            this.ApplyKickImpact();
        }
        else {
            if(this.OnKickDataReady != null) {
                this.OnKickDataReady();
            }
        }
    }

    public Vector3 GetWorldTarget() {
        DalvarenDebug.Assert(this.kickData.isValid);
        return this.kickData.worldTarget;
    }

    /// <summary>
    /// Extrapolates where the ball will cross targetPlane from the last two samples. It returns
    /// false when there are not two samples, when the ball is already on or behind the plane's
    /// normal side, or when either velocity ray misses the plane.
    /// </summary>
    public bool GetPredictedWorldTarget(Plane targetPlane, out Vector3 predictedTarget) {
        if (!this.predictionRecord.hasSample0 || !this.predictionRecord.hasSample1) {
            predictedTarget = Vector3.zero;
            return false;
        }

        float distToTargetFromSample1 = targetPlane.GetDistanceToPoint(this.predictionRecord.ballPos1);
        if (distToTargetFromSample1 <= 0.0f) {
            predictedTarget = Vector3.zero;
            return false; // we have already crossed
        }

        Ray fromSample1Ray = new Ray(this.predictionRecord.ballPos1, this.predictionRecord.ballVel1);
        float distToTarget;
        // The bool result of Raycast is ignored; the sign of distToTarget decides instead.
        targetPlane.Raycast(fromSample1Ray, out distToTarget);
        if (distToTarget > 0.0f) {
            Vector3 targetPointFromSample1 = fromSample1Ray.GetPoint(distToTarget);

            Ray fromSample0Ray = new Ray(this.predictionRecord.ballPos0, this.predictionRecord.ballVel0);
            targetPlane.Raycast(fromSample0Ray, out distToTarget);
            if (distToTarget > 0.0f) {
                Vector3 targetPointFromSample0 = fromSample0Ray.GetPoint(distToTarget);

                // How far the ball moved toward the plane between the two samples; a non-positive
                // value means it was not approaching.
                float distToTargetOfFirstHorizontalSample = -Vector3.Dot((this.predictionRecord.ballPos1 - this.predictionRecord.ballPos0), targetPlane.normal);
                if (distToTargetOfFirstHorizontalSample > 0.0f) {
                    DalvarenDebug.Assert(distToTargetFromSample1 >= 0.0f);
                    // Remaining distance measured in units of the last step. For 10 remaining
                    // after a 2-unit step the ratio is 5, so x and z move 5 × 0.35 = 1.75 times
                    // the shift between the two ray hits beyond the newest hit.
                    float distRatio = (distToTargetFromSample1 / distToTargetOfFirstHorizontalSample);
                    predictedTarget.x = (targetPointFromSample1 + ((targetPointFromSample1 - targetPointFromSample0) * distRatio * 0.35f)).x;
                    predictedTarget.z = (targetPointFromSample1 + ((targetPointFromSample1 - targetPointFromSample0) * distRatio * 0.35f)).z;

                    float distToTargetOfSecondHorizontalSample = -Vector3.Dot((this.predictionRecord.ballVel1), targetPlane.normal);
                    DalvarenDebug.Assert(distToTargetOfSecondHorizontalSample > 0.0f);
                    float horSpeedTimeAtTarget = (distToTargetFromSample1 / distToTargetOfSecondHorizontalSample);
                    // Time to reach the plane at the current approach speed, then the drop under
                    // gravity. With 10 units at 20 per second, t = 0.5 and the fall is −9.81 ×
                    // 0.25 × 0.5 ≈ −1.23 below the straight-ray hit.
                    float fallDistFromSample1 = (Physics.gravity.y * horSpeedTimeAtTarget * horSpeedTimeAtTarget * 0.5f);
                    predictedTarget.y = targetPointFromSample1.y + fallDistFromSample1;
                    return true;
                }
            }
        }

        predictedTarget = Vector3.zero;
        return false;
    }

    /// <summary>
    /// Only stores the curl value; FixedUpdate applies it.
    /// </summary>
    private void HandleOnCurlDataUpdated(CurlData curlData) {
        this.ApplyCurlForce(curlData);
    }

    private bool initialized;

    private Rigidbody ball;
    private CollisionAnnouncer ballCA;

    private Vector3 playerPos;
    private Vector3 playerForward;
    private Vector3 kickImpulse;

    /// <summary>
    /// Collisions with the ball within this distance of playerPos do not count as a bounce.
    /// </summary>
    public float ballDistanceBounceThreshold = 3.0f;

    /// <summary>
    /// Outside these horizontal ranges the flight time or the target changes: short targets shorten
    /// the flight and far ones are pulled in to the maximum. The header pair is used when the ball
    /// is in the air.
    /// </summary>
    public float minNormalKickDistance = 20.0f;
    public float maxNormalKickDistance = 40.0f;
    public float minNormalHeaderDistance = 15.0f;
    public float maxNormalHeaderDistance = 30.0f;

    /// <summary>
    /// Caps on the magnitude of each curl component, applied before the time fade.
    /// </summary>
    public float curlMaxForceX = 1.0f;
    public float curlMaxForceY = 1.0f;

    public float displayBallSpinScale = 1000.0f;

    /// <summary>
    /// Seconds after the kick over which curl fades linearly to zero.
    /// </summary>
    public float curlRampDownDuration = 2.0f;
    /// returned in 3 space, but it's actually viewport curl
    private Vector3 currentCurlForce = Vector3.zero;

    private bool ballInAir;

    private bool autoKick;

    /// <summary>
    /// Each call records the player's pose, air state and autoKick mode and lifts any earlier
    /// StopNewFlicks.
    /// </summary>
    public void Initialize(Rigidbody ball, Transform playerTransform, Vector3 ballKickPos, bool ballInAir, bool autoKick, Vector3 goalBottomCenterPosition) {
        this.playerPos = playerTransform.position;
        this.playerForward = playerTransform.forward;
        this.ballInAir = ballInAir;
        this.autoKick = autoKick;

        // lazy assignment, the ball may change between kicks
        if (!this.initialized || this.ball != ball) {
            // Removing before adding keeps a single subscription when the same announcer is bound
            // again.
            if (this.ballCA != null)
                this.ballCA.OnCollision -= this.HandleBallBounce;
            this.ball = ball;
            this.ballCA = ball.GetComponent<CollisionAnnouncer>();
            this.ballCA.OnCollision -= this.HandleBallBounce;
            this.ballCA.OnCollision += this.HandleBallBounce;
        }

        this.stopNewKicks = false;

        this.initialized = true;

        this.flickInterpreter.Initialize(playerForward, ballKickPos, ballInAir, goalBottomCenterPosition);
    }

    private bool stopNewKicks;
    /// <summary>
    /// Only kicks are blocked; flicks are still tracked and curl updates still arrive.
    /// </summary>
    public void StopNewFlicks() {
        this.stopNewKicks = true;
    }

    public void ResumeNewFlicks() {
        this.stopNewKicks = false;
    }

    /// <summary>
    /// Marks a bounce at most once per kick, and only once the ball is farther from playerPos than
    /// the threshold.
    /// </summary>
    private void HandleBallBounce(Collision col, GameObject thisGO) {
        if(!this.bounced && Vector3.Distance(this.ball.position, this.playerPos) > this.ballDistanceBounceThreshold) {
            this.bounced = true;
        }
    }

    public void Deinitialize() {
        if(!this.initialized) {
            return;
        }

        this.initialized = false;

        this.kickData.isValid = false;

        this.ballCA.OnCollision -= this.HandleBallBounce;

        this.flickInterpreter.Deinitialize();
    }
    
    /// <summary>
    /// Clears everything left from the previous kick, including both prediction samples.
    /// </summary>
    private void HandleInterpreterOnFlickStart() {
        if(!this.initialized) {
            return;
        }

        this.bounced = false;
        this.kicked = false;
        this.kickElapsedTime = 0.0f;

        this.currentCurlForce = Vector3.zero;

        this.predictionRecord.Clear();

        if(this.OnFlickStart != null) {
            this.OnFlickStart();
        }
    }

    /// <summary>
    /// Sets the velocity directly and turns kinematic off so physics takes over, then records the
    /// first prediction sample.
    /// </summary>
    public void ApplyKickImpact() {
        this.bounced = false;
        this.kicked = true;

        this.ball.isKinematic = false;
        this.kickImpulse = this.GetKickImpulse();
        this.ball.velocity = kickImpulse;

        if (PowerupManager.PowerupIsActive(PowerupType.MultiBall)) {
            MultiBall multiBallPowerup = PowerupManager.FindFirstPowerupOfType<MultiBall>();
            multiBallPowerup.ApplyKick(kickImpulse);
        }

        this.UpdatePredictionRecord();

        // Compares against string.Empty only; any other value, null included, is passed to
        // AudioController.Play.
        if(this.kickSFX != string.Empty) {
            AudioController.Play(this.kickSFX);
        }
        else {
            DalvarenDebug.LogWarning("No string defined for kickSFX", DalvarenDebug.Priority.Low);
        }

        if(this.OnKickImpactApplied != null) {
            this.OnKickImpactApplied();
        }
    }

    /// <summary>
    /// Picks a flight time T and a launch velocity that reach the target in T under gravity alone.
    /// Base T is √(2 × 2.3 / 9.81) ≈ 0.685 s.
    /// </summary>
    private Vector3 GetKickImpulse() {
        DalvarenDebug.Assert(this.kickData.isValid);

        Vector3 worldTarget = this.kickData.worldTarget;

        Vector3 toWorldTargetChange = (worldTarget - this.ball.position);
        Vector2 toWorldTargetChange2 = new Vector2(toWorldTargetChange.x, toWorldTargetChange.z);
        float toWorldTargetDist2 = toWorldTargetChange2.magnitude;
        DalvarenDebug.Assert(toWorldTargetDist2 >= 0.01f);

        float uncurledKickTimeOfFlight = 1.4142f * Mathf.Sqrt(2.3f) / Mathf.Sqrt(-Physics.gravity.y);
        bool inHeadMode = this.ballInAir;

        float minKickDistance = inHeadMode ? this.minNormalHeaderDistance : this.minNormalKickDistance;
        float maxKickDistance = inHeadMode ? this.maxNormalHeaderDistance : this.maxNormalKickDistance;
        // For ground kicks this keeps the horizontal speed at least minKickDistance / T: a 10-unit
        // target with a minimum of 20 halves T, giving 10 / 0.342 ≈ 29.2, the same as 20 / 0.685.
        if(toWorldTargetDist2 < minKickDistance) {
            uncurledKickTimeOfFlight *= (toWorldTargetDist2 / minKickDistance);
        }

        Vector3 toWorldForceTargetChange;
        float forceDistance;
        // A too-distant target is pulled in horizontally to maxKickDistance, but keeps its full
        // height change.
        if(toWorldTargetDist2 > maxKickDistance) {
            Vector2 toForceTargetChange = (toWorldTargetChange2.normalized * maxKickDistance);
            toWorldForceTargetChange = new Vector3(toForceTargetChange.x, toWorldTargetChange.y, toForceTargetChange.y);
            forceDistance = maxKickDistance;
        }
        else {
            toWorldForceTargetChange = toWorldTargetChange;
            forceDistance = toWorldTargetDist2;
        }

        // For headers, T grows with distance, so the horizontal speed stays at
        // minNormalHeaderDistance / base T, about 15 / 0.685 ≈ 21.9, at every distance.
        if(inHeadMode) {
            if(forceDistance > minKickDistance) {
                uncurledKickTimeOfFlight *= (forceDistance / minKickDistance);
            }
        }

        float totalSpeed = forceDistance / uncurledKickTimeOfFlight;
        // Together this is the straight displacement divided by T.
        float speed = totalSpeed * (toWorldForceTargetChange.magnitude / forceDistance);

        Vector3 kickImpulse = (toWorldForceTargetChange.normalized * speed);
        // Adds g × T / 2 upward, so displacement / T + gravity over T lands exactly on the force
        // target at time T, ignoring drag and curl.
        kickImpulse -= (Physics.gravity * uncurledKickTimeOfFlight * 0.5f);

        return kickImpulse;
    }

    /// <summary>
    /// Curl only acts between the kick and the first counted bounce; the prediction record is
    /// updated on each of those steps.
    /// </summary>
    private void FixedUpdate() {
        if(!this.initialized || this.bounced || !this.kicked) {
            return;
        }

        // This is a horizontal sideways axis; it is zero if the impulse points straight up.
        Vector3 directionOfBall = Vector3.Cross(kickImpulse, Vector3.up).normalized; // based on the kick impulse, which stays fixed through to the end of the kick

        Vector3 curlUp = Vector3.up;

        // Clamp the current curl force, but preserve sign
        Vector2 curlClampedForce;
        Vector2 curlSign = new Vector2(Mathf.Sign(this.currentCurlForce.x), Mathf.Sign(this.currentCurlForce.y));
        curlClampedForce.x = Mathf.Min(Mathf.Abs(this.currentCurlForce.x), this.curlMaxForceX) * curlSign.x;
        curlClampedForce.y = Mathf.Min(Mathf.Abs(this.currentCurlForce.y), this.curlMaxForceY) * curlSign.y;

        // Curl falloff over time after the kick
        this.kickElapsedTime += Time.fixedDeltaTime;
        // Goes from 1 at the kick to 0 at curlRampDownDuration; 0.5 s into a 2 s fade gives 0.75.
        float curlForceRampFactor = Mathf.Clamp01(Mathf.InverseLerp(this.curlRampDownDuration, 0.0f, this.kickElapsedTime));
        curlClampedForce *= curlForceRampFactor;

        // Actual 3D curl direction 
        Vector3 curlForce = curlUp * curlClampedForce.x + directionOfBall * curlClampedForce.y;

        // Crossing with velocity gives a deflection perpendicular to the motion, so it turns the
        // ball rather than adding speed along its path.
        Vector3 curlVector = Vector3.Cross(curlForce, this.ball.velocity);

        if(!this.ball.isKinematic) {
            if (PowerupManager.PowerupIsActive(PowerupType.MultiBall)) {
                MultiBall multiBallPowerup = PowerupManager.FindFirstPowerupOfType<MultiBall>();
                multiBallPowerup.ApplyCurl(curlVector * Time.fixedDeltaTime);
            }

            this.ball.velocity = this.ball.velocity + curlVector * Time.fixedDeltaTime;
        }

        this.UpdatePredictionRecord();
    }

    /// <summary>
    /// Moves the newest sample to the previous slot, then stores the current one. A stationary ball
    /// leaves no newest sample, so prediction stays unavailable until the ball has moved on two
    /// calls in a row.
    /// </summary>
    private void UpdatePredictionRecord() {
        if(this.predictionRecord.hasSample1) {
            this.predictionRecord.ballPos0 = this.predictionRecord.ballPos1;
            this.predictionRecord.ballVel0 = this.predictionRecord.ballVel1;
            this.predictionRecord.hasSample0 = true;
        }
        else {
            this.predictionRecord.hasSample0 = false;
        }

        if(this.ball.velocity != Vector3.zero) {
            this.predictionRecord.ballPos1 = this.ball.transform.position;
            this.predictionRecord.ballVel1 = this.ball.velocity;
            this.predictionRecord.hasSample1 = true;
        }
        else {
            this.predictionRecord.hasSample1 = false;
        }
    }

    private void ApplyCurlForce(CurlData cd) {
        if(!this.initialized) {
            return;
        }

        // The Vector2 curl is widened with z = 0.
        this.currentCurlForce = cd.curlForce;
    }

    /// <summary>
    /// Stops curl steering without touching kickData or the ball binding.
    /// </summary>
    public void Reset() {
        this.bounced = false;
        this.kicked = false;
    }

    /// <summary>
    /// A component counts only beyond 0.25 of the normalized heading, and x is tested first. (0.6,
    /// 0.8) gives UpRight and (0.1, 0.99) gives Up. (0.95, 0.2) normalizes to y ≈ 0.21, so it gives
    /// Right. A zero heading gives None.
    /// </summary>
    public NaturalDirection GetNaturalDirection(Vector2 heading, bool upDownLeftRightOnly = false) {

        Vector2 _heading = heading.normalized;

        NaturalDirection result = NaturalDirection.None;

        float threshold = 0.25f;

        if(_heading.x > threshold) {
            result = NaturalDirection.Right;
            if(!upDownLeftRightOnly) {

                if(_heading.y > threshold) {
                    result = NaturalDirection.UpRight;
                }
                else if(_heading.y < -threshold) {
                    result = NaturalDirection.DownRight;
                }
            }
        }
        else if(_heading.x < -threshold) {
            result = NaturalDirection.Left;
            if(!upDownLeftRightOnly) {
                if(_heading.y > threshold) {
                    result = NaturalDirection.UpLeft;
                }
                else if(_heading.y < -threshold) {
                    result = NaturalDirection.DownLeft;
                }
            }
        }
        else if(_heading.y > threshold) {
            result = NaturalDirection.Up;
        }
        else if(_heading.y < -threshold) {
            result = NaturalDirection.Down;
        }

        return result;
    }
}
