/*
 * Reads the first touch each frame and turns a drag that starts below the ball's on-screen height
 * into a FlickData of screen and viewport samples. Update runs UpdateTouchData and then Track.
 * Track starts the flick, appends samples and accumulates duration. It raises OnSwipeStart once,
 * OnSwipeContinue on every tracked frame and OnSwipeComplete when no touch remains. Nothing
 * happens until Initialize supplies a camera and the ball position, or while one of the listed
 * panels blocks input.
 */
using UnityEngine;
using System;

public class FlickTracker : BaseBehavior {
	public event Action<FlickData> OnSwipeComplete;
	public event Action<FlickData> OnSwipeContinue;
	public event Action OnSwipeStart;
	public event Action OnSwipeCanceled;

	[Range(0.001f, 0.1f)]
	public float minDataPointDistance = 0.0625f;

	/// <summary>
	/// Replaced on each StartFlick and set to null by Deinitialize; listeners receive this same
	/// instance for continue and complete.
	/// </summary>
	public FlickData currentFlickData;

	public enum TouchState { None, Touching }

	private static float _dpi = 0;
	/// <summary>
	/// Computed on first read and cached; a Screen.dpi of 0 counts as unknown.
	/// </summary>
	public static float DPI {
		get {
			if (_dpi == 0) {
				if (Screen.dpi == 0) {
					// we cannot read dpi in the unity editor, or on windows phone
					// so we just approximate good enough:
					_dpi = 72;
				} else {
					_dpi = Screen.dpi;
				}
			}
			
			return _dpi;
		}
	}

	private bool initialized;

	private Vector3 ballKickPos;
	private Camera cam;

	private Vector2 _lastTouchPos;
	private Vector2 LastTouchPos {
		get { return _lastTouchPos; }
		set { _lastTouchPos = value; }
	}

	private TouchState touchState;
	public bool IsTracking { get { return this.touchState == TouchState.Touching && this.flickStarted; } }
	private bool flickStarted;


	/// <summary>
	/// Viewport y just above the ball; a flick can only start, and its first point only survives,
	/// below this line.
	/// </summary>
	private float CalcFlickStartYThreshold() {
		return cam.WorldToViewportPoint(this.ballKickPos).y + 0.05f;
	}

	public void Initialize(Camera specificCamera, Vector3 ballKickPos) {
		DalvarenDebug.Log("FlickTracker.Initialize", DalvarenDebug.Priority.VeryLow);
		this.cam = specificCamera;
		this.flickStarted = false;
		this.ballKickPos = ballKickPos;
		this.initialized = true;
	}

	public void Initialize(Vector3 ballKickPos) {
		this.Initialize(Camera.main, ballKickPos);
	}

	public void Deinitialize() {
		// Read before flickStarted is cleared, because IsTracking depends on it.
		bool wasTracking = this.IsTracking;

		this.initialized = false;

		this.currentFlickData = null;

		this.flickStarted = false;
        if (wasTracking && this.OnSwipeCanceled != null) {
            this.OnSwipeCanceled();
        }
	}

	private void Update() {
		if(!this.initialized) {
			return;
		}
		// Blocked frames skip both steps, so touch state and flick data stay frozen and the flick
		// does not end.
		if (TutorialManager.Instance.IsBlockingInput || GesturePanel.isBlockingInput || SettingsPanel.isBlockingInput || CrownStorePopup.isBlockingInput) {
			return;
		}

		this.UpdateTouchData();
		this.Track();
	}

	/// <summary>
	/// Only the first touch is read. Ended and Canceled still count as Touching, so the release
	/// position gets sampled; the flick ends on the next frame, when touchCount is 0.
	/// </summary>
	private void UpdateTouchData() {
		if (Input.touchCount > 0) {
			Touch t = Input.GetTouch (0);
			
			switch (t.phase) {
			case TouchPhase.Began:
			case TouchPhase.Moved:
			case TouchPhase.Stationary:
				this.touchState = TouchState.Touching;
				break;
			case TouchPhase.Ended:
			case TouchPhase.Canceled:
				this.touchState = TouchState.Touching; // let it track to the end
				break;
			}
			this.LastTouchPos = t.position;
			
		} else {
			this.touchState = TouchState.None;

			this.LastTouchPos = Vector2.zero;
		}
	}

	/// <summary>
	/// Rescales device pixels into the camera's pixel rect before converting; with a camera half
	/// the screen wide, x = 800 becomes 400.
	/// </summary>
	private Vector3 DeviceScreenToCameraViewport(Camera cam, Vector3 src) {
		Vector3 viewportPos = src;
		viewportPos.Scale(new Vector3(cam.pixelRect.width / Screen.width, cam.pixelRect.height / Screen.height, 1.0f));

		return cam.ScreenToViewportPoint(viewportPos);
	}

	private void Track() {
		float flickStartYThreshold = this.CalcFlickStartYThreshold();

		// A touch that never goes below the threshold never starts a flick.
		if(this.touchState == TouchState.Touching && !this.flickStarted) {
			Vector3 touchViewportPos = this.DeviceScreenToCameraViewport(this.cam, this.LastTouchPos);
			if(touchViewportPos.y < flickStartYThreshold) {
				this.StartFlick();
			}
		}

		bool fireCompleteEvent = false;
		if(this.IsTracking) {
			Vector3 touchViewportPos = this.DeviceScreenToCameraViewport(this.cam, this.LastTouchPos);
			// Only dataPoints is cleared here; unfilteredDataPoints keeps the earlier samples.
			if(this.currentFlickData.dataPoints.Count == 1 && touchViewportPos.y < flickStartYThreshold) {
				// still below the start threshold: discard the first point and restart
				this.currentFlickData.dataPoints.Clear();
				this.currentFlickData.duration = 0.0f;
			}
			
			bool isNewDataPoint = this.currentFlickData.dataPoints.Count == 0;
			
			// filter all unnecessary data points, as computer mice aggressivly update the touch map:
			if(isNewDataPoint || (this.LastTouchPos - new Vector2(this.currentFlickData.LastScreenPos.x, this.currentFlickData.LastScreenPos.y)).sqrMagnitude >= Mathf.Pow(this.minDataPointDistance * FlickTracker.DPI, 2)) {
				FlickDataPoint dataPoint = new FlickDataPoint(this.LastTouchPos, touchViewportPos);
				this.currentFlickData.dataPoints.Add(dataPoint);
				this.currentFlickData.unfilteredDataPoints.Add(dataPoint);
				
				// Set only for this frame; ContinueFlick resets it after listeners have read it,
				// and curl accumulation relies on that.
				this.currentFlickData.numNewDataPointsSinceLastContinue = 1;
			}
			else {
				// keep unfiltered unscaled points for curl:
				this.currentFlickData.unfilteredDataPoints.Add(new FlickDataPoint(this.LastTouchPos, touchViewportPos));
			}
			
			// Every tracked frame adds to duration, whether or not its point was filtered out.
			this.currentFlickData.duration += Time.deltaTime;
			
			this.ContinueFlick();
		}
		else if(this.touchState == TouchState.None && this.flickStarted) {
			fireCompleteEvent = true;
		}
		
		if(fireCompleteEvent) {
			this.currentFlickData.isComplete = true;
			this.EndFlick();
		}
	}
	
	private void StartFlick() {
		DalvarenDebug.Log("FlickTracker.StartFlick", DalvarenDebug.Priority.Low);
		// new data!
		this.currentFlickData =  new FlickData();
		this.flickStarted = true;
		
		if(this.OnSwipeStart != null) {
			this.OnSwipeStart();
		}
	}

	private void ContinueFlick() {
		if(this.OnSwipeContinue != null) {
			this.OnSwipeContinue(this.currentFlickData);
		}
		else {
			DalvarenDebug.Log("No Listener - FlickTracker.ContinueFlick", DalvarenDebug.Priority.Low);
		}
		
		this.currentFlickData.numNewDataPointsSinceLastContinue = 0;
	}
	
	/// <summary>
	/// currentFlickData is not cleared here, so the completed data stays readable until the next
	/// StartFlick.
	/// </summary>
	public void EndFlick() {
		DalvarenDebug.Log("FlickTracker.EndFlick", DalvarenDebug.Priority.Low);

		this.flickStarted = false;
		
		if(this.OnSwipeComplete != null) {
			this.OnSwipeComplete(this.currentFlickData);
		}
	}
}
