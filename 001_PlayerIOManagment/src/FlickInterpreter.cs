/*
 * Turns the touch samples reported by the sibling FlickTracker into kick decisions and a running
 * curl value. Tracker events drive it: a swipe start resets per-flick state, and each continue or
 * completion runs Swipe. Before impact, Swipe locks a kick heading once the swipe is long and
 * upward enough and then tries to kick; after that it adds curl from the new sample and broadcasts
 * it. Every handler does nothing until Initialize has run, and Deinitialize stops this class and
 * the tracker together. Once a kick is attempted the state stays PostKickImpact until the next
 * swipe start or Initialize.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


[RequireComponent(typeof(FlickTracker))]
public class FlickInterpreter : BaseBehavior {
	public event Action OnFlickStart;
	public event Action<FlickData> OnKickFlickContinue;
	public event Action<CurlData> OnCurlDataUpdated;
	public event Action OnFlickEnd;
	public event Action<KickData> OnKick;

	/// <summary>
	/// Fraction of viewport height the swipe must rise before a heading can be locked, unless the
	/// flick ends first; this rise also maps to powerForShortSwipe.
	/// </summary>
	[Range(0.05f, 0.75f)]
	public float aimSwipeVerticalDistance = 0.25f;

	/// <summary>
	/// Vertical viewport rise that maps to powerForLongSwipe; longer swipes are clamped to it.
	/// KickHandler also divides scrub progress by it.
	/// </summary>
	[Range(0.25f, 1.0f)]
	public float maxSwipeDistance = 0.7f;

	[Range(0.0f, 3.0f)]
	public float powerForShortSwipe;

	[Range(0.0f, 3.0f)]
	public float powerForLongSwipe = 1.5f;

	/// <summary>
	/// Seconds a swipe must last, once a heading is locked, before the kick fires mid-swipe;
	/// lifting the finger earlier kicks at once.
	/// </summary>
	public float preKickSwipeDuration = 0.22f;

	/// <summary>
	/// Target height in world units for a kickPower of 1. Height scales linearly with power and is
	/// not clamped, so powers above 1 aim higher.
	/// </summary>
	[Range(1.0f, 4.0f)]
	public float goalHeight = 2.6f;

	/// <summary>
	/// Largest angle in degrees between the swipe's screen direction and straight up that still
	/// yields a heading.
	/// </summary>
	[Range(0.0f, 85.0f)]
	public float maxKickScreenAngle = 45.0f;

	public bool curlEnabled = true;
	public float baseCurlRate = 1.0f;
	/// <summary>
	/// Multipliers on the vertical curl contribution, chosen by whether the corrected sample moves
	/// up or down the screen; both are also scaled by baseCurlRate.
	/// </summary>
	public float upwardBallCurlRate = 0.125f;
	public float downwardBallCurlRate = 0.7f;

	private FlickTracker flickTracker;

	private bool initialized;

	private FlickInterpState flickInterpState;

	private FlickData latestFlickData;
	public FlickData LatestFlickData { get { return latestFlickData; } }

	private Vector3 playerForward;
	private Vector3 ballKickPos;
	private bool ballInAir;
	private Vector3 goalBottomCenterPosition;

	/// <summary>
	/// Cleared on each swipe start and set at most once per flick; both kicking and curl wait for
	/// it.
	/// </summary>
	private bool hasValidKickViewportHeading;
	public bool HasValidKickViewportHeading { get { return hasValidKickViewportHeading; } }
	private Vector2 kickViewportHeading;

	private CurlData currentCurl;

	/// <summary>
	/// Subscribes once for the component's lifetime; the handlers ignore events until Initialize.
	/// </summary>
	private void Awake() {
		this.flickTracker = this.GetComponent<FlickTracker>();

		this.flickTracker.OnSwipeStart += this.HandleOnSwipeStart;
		this.flickTracker.OnSwipeContinue += this.HandleOnSwipeContinue;
		this.flickTracker.OnSwipeComplete += this.HandleOnSwipeComplete;
		this.flickTracker.OnSwipeCanceled += () => { 
			DalvarenDebug.LogWarning ("SwipeCanceled - FlickTracker Deinitialized while tracking.", DalvarenDebug.Priority.Low); };
	}

	public void Initialize(Vector3 playerForward, Vector3 ballKickPos, bool ballInAir, Vector3 goalBottomCenterPosition) {
		this.flickInterpState = FlickInterpState.Idle;
		this.playerForward = playerForward;
		this.ballKickPos = ballKickPos;
		this.ballInAir = ballInAir;
		this.goalBottomCenterPosition = goalBottomCenterPosition;

		this.flickTracker.Initialize(ballKickPos);

		this.initialized = true;
	}

	public void Deinitialize() {
		this.initialized = false;

		this.flickTracker.Deinitialize();

		this.flickInterpState = FlickInterpState.Idle;
	}

	/// <summary>
	/// Polls the tracker alongside the events: while tracking it lifts Idle to PreKickImpact, and
	/// if tracking stops before any kick attempt it drops back to Idle. PostKickImpact is left
	/// untouched.
	/// </summary>
	private void Update() {
		if(!this.initialized) {
			return;
		}

		if(this.flickTracker.IsTracking && this.flickInterpState == FlickInterpState.Idle) {
			this.flickInterpState = FlickInterpState.PreKickImpact;
		}
		else if(!this.flickTracker.IsTracking && this.flickInterpState == FlickInterpState.PreKickImpact) {
			this.flickInterpState = FlickInterpState.Idle;
		}
	}

	private List<float> g_badFrameTimes = new List<float>();
	private float g_dtAverage = 0.05f;
	private float g_timer;

	/// <summary>
	/// Debug overlay at the right edge. Frame time is smoothed by moving 3% toward each new
	/// deltaTime; an average of 0.05 shows "20.0" and "50". It still draws when Data.Persistent is
	/// null.
	/// </summary>
	private void OnGUI() {
		if(Data.Persistent != null && !Data.Persistent.showDebugOverlays) {
			return;
		}
		this.g_dtAverage = Mathf.Lerp(this.g_dtAverage, Time.deltaTime, 0.03f);
		float fps = 1.0f / this.g_dtAverage;
		string text = fps.ToString("F1");
		int yOffsetIndex = 0;
		GUI.Label(new Rect(Screen.width - 50, 100 + (yOffsetIndex++ * 15), 50, 20), text);

		text = (this.g_dtAverage * 1000.0f).ToString("F0");
		GUI.Label(new Rect(Screen.width - 50, 100 + (yOffsetIndex++ * 15), 50, 20), text);
	}

	private void Label(System.Object text) {
		GUILayout.Label(text.ToString());
	}

	private void HandleOnSwipeStart() {
		if(!this.initialized) {
			return;
		}

		if(this.OnFlickStart != null) {
			this.OnFlickStart();
		}

		this.flickInterpState = FlickInterpState.PreKickImpact;

		// Without this reset the previous flick's heading would let TryKick fire as soon as the
		// duration passed.
		this.hasValidKickViewportHeading = false;

		this.currentCurl = new CurlData();
	}

	private void HandleOnSwipeContinue(FlickData fd) {
		this.Swipe(fd);

		if(this.OnKickFlickContinue != null) {
			// Sends latestFlickData, which Swipe has just set to fd unless this component is
			// uninitialized.
			this.OnKickFlickContinue(this.latestFlickData);
		}
	}

	private void HandleOnSwipeComplete(FlickData fd) {
		// endOfFlick lets an already valid heading kick without waiting for preKickSwipeDuration.
		this.Swipe(fd, endOfFlick: true);

		if(this.OnFlickEnd != null) {
			this.OnFlickEnd();
		}
	}

	/// <summary>
	/// Power comes from the vertical viewport rise between the first and last samples. With aim
	/// 0.25 and max 0.7, a rise of 0.475 gives t = 0.5, power lerp(0, 1.5, 0.5) = 0.75 and a
	/// desired height of 2.6 × 0.75 = 1.95.
	/// </summary>
	public KickData ComputeKickData() {
		KickData kickData = new KickData();
		kickData.flickData = this.latestFlickData;

		DalvarenDebug.Assert(this.hasValidKickViewportHeading);
		kickData.viewportHeading = this.kickViewportHeading;

		Vector2 viewportChange = (this.latestFlickData.LastDataPoint.viewportPos - this.latestFlickData.FirstDataPoint.viewportPos);

		float swipeYDistZero = this.aimSwipeVerticalDistance;
		float swipeYDist = viewportChange.y;
		float swipeYDistT = Mathf.Clamp((swipeYDist - swipeYDistZero) / (this.maxSwipeDistance - swipeYDistZero), 0.0f, 1.0f);

		float kickPower = Mathf.Lerp(this.powerForShortSwipe, this.powerForLongSwipe, swipeYDistT);
		float desiredTargetWorldHeight = this.LerpUnclamped(0.0f, this.goalHeight, kickPower);

		float goalZ = this.goalBottomCenterPosition.z;

		// Validity and the target point both come from FlickData.GetWorldTarget, given the main
		// camera, the ball position, the heading, the desired height and the goal's z.
		kickData.isValid = this.latestFlickData.GetWorldTarget(Camera.main, this.ballKickPos, kickData.viewportHeading, desiredTargetWorldHeight, goalZ, out kickData.worldTarget);

		return kickData;
	}

	/// <summary>
	/// The heading is updated before TryKick, so the sample that locks it can kick in the same
	/// call; curl runs afterwards and so sees the new heading.
	/// </summary>
	private void Swipe(FlickData fd, bool endOfFlick = false) {
		if(!this.initialized) {
			return;
		}

		this.latestFlickData = fd;

		if(this.flickInterpState == FlickInterpState.PreKickImpact) {
			this.UpdateKickViewportHeading();

			this.TryKick(endOfFlick);
		}

		this.UpdateCurl();
		
		DalvarenDebug.Assert(this.OnCurlDataUpdated != null);
		// Raised on every call, including after the kick, so listeners keep receiving curl while
		// the swipe continues.
		this.OnCurlDataUpdated(this.currentCurl);
	}


	/// <summary>
	/// The state changes before the target is computed, so an invalid target still uses up this
	/// flick's only kick attempt.
	/// </summary>
	private void TryKick(bool ignoreMinDuration = false) {
		DalvarenDebug.Assert(this.OnKick != null);
		if(this.hasValidKickViewportHeading && (ignoreMinDuration || this.latestFlickData.duration > this.preKickSwipeDuration)) {
			this.flickInterpState = FlickInterpState.PostKickImpact;

			KickData kickData = this.ComputeKickData();
			if(kickData.isValid) {
				this.OnKick(kickData);
			}
		}
	}

	private void UpdateKickViewportHeading() {
		// At least two samples are needed to have a direction.
		if(!this.hasValidKickViewportHeading && this.latestFlickData.dataPoints.Count >= 2) {
			Vector2 viewportChange = (this.latestFlickData.LastDataPoint.viewportPos - this.latestFlickData.FirstDataPoint.viewportPos);

			// A completed flick may lock a heading even if its rise fell short of
			// aimSwipeVerticalDistance.
			if(viewportChange.y >= this.aimSwipeVerticalDistance || this.latestFlickData.isComplete) {
				Vector2 screenChangeNorm = (this.latestFlickData.LastDataPoint.screenPos - this.latestFlickData.FirstDataPoint.screenPos).normalized;
				// At 45 degrees the bound is cos 45° ≈ 0.707: a screen direction of (0.6, 0.8)
				// passes with 0.8, while (0.8, 0.6) fails.
				if(Vector2.Dot(screenChangeNorm, Vector2.up) >= Mathf.Cos(this.maxKickScreenAngle * Mathf.Deg2Rad)) {
					// The angle is tested in screen pixels, but the stored heading is the
					// normalized viewport change.
					this.kickViewportHeading = viewportChange.normalized;
					this.hasValidKickViewportHeading = true;
				}
			}
		}
	}

	/// <summary>
	/// Unlike Mathf.Lerp, a t above 1 extrapolates past srcB.
	/// </summary>
	private float LerpUnclamped(float srcA, float srcB, float t) {
		return (srcA + ((srcB - srcA) * t));
	}
	
	/// <summary>
	/// Curl is the part of each new sample that strays from the locked heading, summed over the
	/// flick.
	/// </summary>
	public void UpdateCurl() {
		if(!this.curlEnabled || !this.hasValidKickViewportHeading) {
			this.currentCurl.curlForce = Vector2.zero;
			return;
		}
		
		// Nothing new since the last continue, so the accumulated curl stays as it is.
		if(this.latestFlickData.numNewDataPointsSinceLastContinue == 0) {
			return;
		}

		DalvarenDebug.Assert(this.latestFlickData.numNewDataPointsSinceLastContinue == 1);

		Vector2 newViewportData = this.latestFlickData.LastViewportDelta;
		
		DalvarenDebug.Assert(this.kickViewportHeading.y >= 0.1f);
		float slope = (this.kickViewportHeading.x / this.kickViewportHeading.y);

		Vector2 updatedViewportData = newViewportData;

		// Removes the sideways drift the heading itself predicts. With heading (0.6, 0.8) the
		// slope is 0.75, so a delta of (0.02, 0.04) leaves x = 0.02 − 0.03 = −0.01.
		updatedViewportData.x = updatedViewportData.x - (newViewportData.y * slope);

		this.currentCurl.curlForce.x += updatedViewportData.x * this.baseCurlRate;
		// With base 1, an upward y of 0.04 adds 0.005, while a downward y of −0.04 adds −0.028.
		if(updatedViewportData.y > 0.0f) {
			this.currentCurl.curlForce.y += updatedViewportData.y * this.baseCurlRate * this.upwardBallCurlRate;
		}
		else {
			this.currentCurl.curlForce.y += updatedViewportData.y * this.baseCurlRate * this.downwardBallCurlRate;
		}
	}
}
