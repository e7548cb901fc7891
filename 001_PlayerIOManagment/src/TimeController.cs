/*
 * Holds a single instance that republishes time from realtimeSinceStartup, so time and deltaTime
 * keep advancing when Time.timeScale changes; Timer counts with this deltaTime. Update and
 * FixedUpdate each measure against their own previous value. Awake seeds every value from Unity's
 * Time so the first readings are valid.
 */
using UnityEngine;

public class TimeController : MonoBehaviour
{
	public static TimeController Instance { get; private set; }
	
	private static float _prevTime = 0;
	private static float _prevFixedTime;
	
	public static float time { get; private set; }
	public static float deltaTime { get; private set; }
	public static float fixedTime { get; private set; }
	public static float fixedDeltaTime { get; private set; }
	
	public new bool enabled {
		get { return base.enabled = true; }
		set {
            if (!value) DalvarenDebug.LogWarning("You cannot set this to false.", DalvarenDebug.Priority.Low);
			base.enabled = true;
        }
	}
	
	private void Awake()
	{
		// A second instance in the scene throws in its Awake.
		if (Instance) throw new System.Exception("singleton error");
		Instance = this;
		
		// Clamping keeps the previous time at zero or above on the first frame; it is real time, as
		// Update and FixedUpdate read.
		_prevTime = Mathf.Clamp(Time.realtimeSinceStartup - Time.deltaTime, 0, float.MaxValue);
		_prevFixedTime = Mathf.Clamp(Time.realtimeSinceStartup - Time.fixedDeltaTime, 0, float.MaxValue);
		
		time = Time.time;
		deltaTime = Time.deltaTime;
		fixedTime = Time.fixedTime;
		fixedDeltaTime = Time.fixedDeltaTime;
	}
	
	private void FixedUpdate()
	{
		fixedTime = Time.realtimeSinceStartup;
		fixedDeltaTime = fixedTime - _prevFixedTime;
		_prevFixedTime = fixedTime;
    }
	
	private void Update()
	{
		time = Time.realtimeSinceStartup;
		deltaTime = time - _prevTime;
		_prevTime = time;
    }
}
