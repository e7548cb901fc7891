// Stand-in for NGUI 2.x tweens (IgnoreTimeScale, UITweener, TweenAlpha, TweenPosition, TweenScale, TweenColor): values run over real time (as NGUI ignores the time scale) in Update and the finished callbacks fire.
using UnityEngine;

public class IgnoreTimeScale : MonoBehaviour {
	float mTimeStart;
	bool mTimeStarted;

	protected virtual void OnEnable() {
		mTimeStarted = false;
	}

	// Real seconds since the last call (at most one), whatever Time.timeScale is.
	protected float UpdateRealTimeDelta() {
		float now = Time.realtimeSinceStartup;
		float delta = mTimeStarted ? Mathf.Clamp(now - mTimeStart, 0f, 1f) : 0f;
		mTimeStarted = true;
		mTimeStart = now;
		return delta;
	}
}

public abstract class UITweener : IgnoreTimeScale {
	public enum Style { Once, Loop, PingPong }

	public delegate void OnFinished(UITweener tween);

	public Style style = Style.Once;
	public float delay = 0f;
	public float duration = 1f;
	public string callWhenFinished;
	public OnFinished onFinished;

	public GameObject eventReceiver { get; set; }

	bool mStarted;
	float mStartTime;
	float mTime;
	float mAmountPerDelta = 1f;
	float mFactor;

	float amountPerDelta {
		get {
			float d = (duration > 0f) ? 1f / duration : 1000f;
			return (mAmountPerDelta < 0f) ? -d : d;
		}
	}

	protected void Update() {
		float delta = UpdateRealTimeDelta();
		mTime += delta;
		if (!mStarted) {
			mStarted = true;
			mStartTime = mTime + delay;
		}
		if (mTime < mStartTime) return;

		mFactor += amountPerDelta * delta;
		if (style == Style.Loop) {
			if (mFactor > 1f) mFactor -= Mathf.Floor(mFactor);
		} else if (style == Style.PingPong) {
			if (mFactor > 1f) {
				mFactor = 1f - (mFactor - Mathf.Floor(mFactor));
				mAmountPerDelta = -mAmountPerDelta;
			} else if (mFactor < 0f) {
				mFactor = -mFactor;
				mFactor -= Mathf.Floor(mFactor);
				mAmountPerDelta = -mAmountPerDelta;
			}
		}

		if (style == Style.Once && (mFactor > 1f || mFactor < 0f)) {
			mFactor = Mathf.Clamp01(mFactor);
			OnUpdate(mFactor, true);
			enabled = false;
			if (onFinished != null) onFinished(this);
			if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished)) {
				eventReceiver.SendMessage(callWhenFinished, this, SendMessageOptions.DontRequireReceiver);
			}
		} else {
			OnUpdate(mFactor, false);
		}
	}

	public void Play(bool forward) {
		mAmountPerDelta = forward ? 1f : -1f;
		enabled = true;
		Update();
	}

	// Back to the start of the current direction; the delay counts again.
	public void Reset() {
		mStarted = false;
		mFactor = (mAmountPerDelta < 0f) ? 1f : 0f;
		OnUpdate(mFactor, false);
	}

	protected abstract void OnUpdate(float factor, bool isFinished);

	public static T Begin<T>(GameObject go, float duration) where T : UITweener {
		T comp = go.GetComponent<T>();
		if (comp == null) comp = go.AddComponent(typeof(T)) as T;
		comp.mStarted = false;
		comp.mFactor = 0f;
		comp.mAmountPerDelta = 1f;
		comp.duration = duration;
		comp.style = Style.Once;
		comp.eventReceiver = null;
		comp.callWhenFinished = null;
		comp.onFinished = null;
		comp.enabled = true;
		return comp;
	}
}

// On a widget (else a panel) on the same object.
public class TweenAlpha : UITweener {
	public float from = 1f;
	public float to = 1f;
	float mAlpha = 1f;

	public float alpha {
		get {
			UIWidget w = GetComponent<UIWidget>();
			if (w != null) return w.alpha;
			UIPanel p = GetComponent<UIPanel>();
			return (p != null) ? p.alpha : mAlpha;
		}
		set {
			mAlpha = value;
			UIWidget w = GetComponent<UIWidget>();
			if (w != null) w.alpha = value;
			UIPanel p = GetComponent<UIPanel>();
			if (p != null) p.alpha = value;
		}
	}

	protected override void OnUpdate(float factor, bool isFinished) {
		alpha = Mathf.Lerp(from, to, factor);
	}

	public static TweenAlpha Begin(GameObject go, float duration, float alpha) {
		TweenAlpha comp = Begin<TweenAlpha>(go, duration);
		comp.from = comp.alpha;
		comp.to = alpha;
		if (duration <= 0f) {
			comp.OnUpdate(1f, true);
			comp.enabled = false;
		}
		return comp;
	}
}

// The object's local position.
public class TweenPosition : UITweener {
	public Vector3 from;
	public Vector3 to;

	protected override void OnUpdate(float factor, bool isFinished) {
		transform.localPosition = Vector3.Lerp(from, to, factor);
	}

	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos) {
		TweenPosition comp = Begin<TweenPosition>(go, duration);
		comp.from = comp.transform.localPosition;
		comp.to = pos;
		if (duration <= 0f) {
			comp.OnUpdate(1f, true);
			comp.enabled = false;
		}
		return comp;
	}
}

// The object's local scale.
public class TweenScale : UITweener {
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;

	protected override void OnUpdate(float factor, bool isFinished) {
		transform.localScale = Vector3.Lerp(from, to, factor);
	}
}

// A widget's colour when the object has one, else a colour held here (read by the game).
public class TweenColor : UITweener {
	public Color from = Color.white;
	public Color to = Color.white;
	Color mColor = Color.white;

	public Color color {
		get {
			UIWidget w = GetComponent<UIWidget>();
			return (w != null) ? w.color : mColor;
		}
		set {
			mColor = value;
			UIWidget w = GetComponent<UIWidget>();
			if (w != null) w.color = value;
		}
	}

	protected override void OnUpdate(float factor, bool isFinished) {
		color = Color.Lerp(from, to, factor);
	}
}
