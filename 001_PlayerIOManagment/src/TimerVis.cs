/*
 * Shows a bar whose x scale shrinks from max to min as the Timer's normalizedTime runs from 0 to
 * 1, and only while the timer counts. Reset stops the timer, which fires OnStopped, zeroes it and
 * restores full width.
 */
using UnityEngine;

[RequireComponent(typeof(Timer))]
public class TimerVis : MonoBehaviour
{
	public UIWidget back;
	public UIWidget front;
	public Timer timer;
	
	public float min;
	public float max;

	public float scale
	{
		get { return transform.localScale.x; }
		set
			{
			Vector3 initial = transform.localScale;
			transform.localScale = new Vector3(value, initial.y, initial.z);
		}
	}

	void Awake()
	{
		scale = max;
		this.Hide();
	}
	
	void Start()
	{
	}
	
	public void StartTimer(float time)
	{
		Show();
		timer.StartTimer(time);	
	}
	
	public void Reset()
	{
		timer.StopTimer();
		timer.ResetTimer();
		scale = max;
	}
	
	public void Hide()
	{
		back.enabled = front.enabled = false;
	}
	
	public void Show()
	{
		back.enabled = front.enabled = true;
	}
	
	void Update()
	{
		if (!timer.count) return;
		Vector3 initial = transform.localScale;
		// With min 0 and max 1, a normalizedTime of 0.25 gives a scale of 0.75.
		transform.localScale = new Vector3(Mathf.Lerp(max, min, timer.normalizedTime), initial.y, initial.z);
	}
}
