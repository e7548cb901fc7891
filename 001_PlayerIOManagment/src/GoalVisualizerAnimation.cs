/*
 * Fades the _TintColor alpha of this renderer's material through delay, fade-in, hold and fade-out
 * phases, timed in real time from OnEnable so time scale has no effect.
 */
using UnityEngine;

public class GoalVisualizerAnimation : MonoBehaviour {
	
	private float timeEnabled;
	
	public float delayTime ;
	public float fadeInTime = 0.3f;
	public float holdTime = 0.4f;
	public float fadeOutTime = 0.3f;
	
	void OnEnable()
	{
		timeEnabled = Time.realtimeSinceStartup;
	}
	
	void Update()
	{
		Color c = renderer.material.GetColor("_TintColor");
		
		float time = Time.realtimeSinceStartup - timeEnabled;	
		
		float t;
		if(time < delayTime)
			t = 0.0f;
		else if(time < delayTime + fadeInTime)
			t = (time - delayTime)/fadeInTime;
		else if(time < delayTime + fadeInTime + holdTime)
			t = 1.0f;
		else
		{
			// With the defaults and no delay, at 0.85 s t = (0.85 - 0.7) / 0.3 = 0.5; past the end
			// it clamps at 0.
			t = (time - (delayTime + fadeInTime + holdTime))/fadeOutTime;
			t = Mathf.Max(0.0f, 1.0f - t);
		}
		
		c.a = Mathf.Lerp(0.0f, 1.0f, t);
		renderer.material.SetColor("_TintColor", c);
	}
}
