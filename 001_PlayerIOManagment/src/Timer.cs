/*
 * Counts time up toward a target and fires OnComplete when it gets there, or counts down from
 * startTime to zero and simply stops. Update advances time by TimeController.deltaTime times
 * scale, so real time drives it. StopTimer fires OnStopped and ResetTimer zeroes time. The hours,
 * minutes and seconds views are all derived from time.
 */
using UnityEngine;

public class Timer : MonoBehaviour
{
	public event System.Action<float> OnComplete;
	public event System.Action<float> OnStopped;
	
	public enum Format
	{
		HHMMSS,
		MMSS,
		MMSSmsms,
	}
	
	public float startTime;
	public float time;
	public bool countDown;
	public bool count;
	private float _targetTime;
	
	public float scale = 1f;
	
	public float elapsedTime { get { return time; } }
	/// <summary>
	/// _targetTime stays zero until StartTimer(float) sets it.
	/// </summary>
	public float normalizedTime { get { return time / _targetTime; } }
	
	public int hours
	{
		get
		{
			return (int)(time / 3600f);
		}
	}

	public int minutes
	{
		get
		{
			return (int)(time / 60f);
		}
	}

	public int seconds
	{
		get
		{
			return (int)(time % 60);
		}
	}

	public int miliseconds
	{
		get
		{
			// Hundredths of the fractional part: 12.345 gives 34.
			float ms = (time - (int)time);
			ms *= 100;
			return (int)ms;
		}
	}

	public string timeStamp
	{
		get
		{
			string minutesText = this.minutes + string.Empty;
			if (this.minutes < 10)
				minutesText = "0" + minutesText;
			string secondsText = this.seconds + string.Empty;
			if (this.seconds < 10)
				secondsText = "0" + secondsText;
			string hundredthsText = this.miliseconds + string.Empty;
			if (this.miliseconds < 10)
				hundredthsText = "0" + hundredthsText;
			// minutes is the total of whole minutes and seconds is the remainder, so 125 s shows
			// "02:05".
			return minutesText + ":" + secondsText;
		}
	}

	public void StartTimer(float targetTime)
	{
		// Forces count-up without resetting time, so any earlier value carries over.
		_targetTime = targetTime;
		this.countDown = false;
		this.count = true;
	}
	
	public void StartTimer()
	{
		if (this.countDown)
		{
			this.time = this.startTime;
			this.count = true;
		}
		else
			this.count = true;
	}
	
	public void StopTimer()
	{
		this.count = false;
		if (OnStopped != null)
		{
			OnStopped(time);
		}
	}
	
	public void ResetTimer()
	{
		this.time = 0f;
	}
	
	void Update()
	{
		if (!count) return;
		
		if (countDown)
		{
			this.time -= TimeController.deltaTime * scale;
			if (time <= 0)
			{
				count = false;
			}
		}
		else
		{
			this.time += TimeController.deltaTime * scale;
			if (time >= _targetTime)
			{
				count = false;
				if (OnComplete != null)
					OnComplete(time);
			}
		}
	}
	
}
