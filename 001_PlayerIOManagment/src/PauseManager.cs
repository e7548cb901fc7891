/*
 * Counts nested pause requests. The first Pause saves the current time scale, each Pause sets it
 * to zero, and the saved scale returns when the count falls back to zero through Unpause or
 * Resume.
 */
using UnityEngine;

public class PauseManager : Singleton<PauseManager> 
{	
	private int pauseCallCount = 0;
	private float previousTimeScale = 1;
	
	void Awake()
	{
		RegisterSingleton(this);
	}

    public static int PauseCallCount
    {
        get { return Instance.pauseCallCount; }
        private set
        {
			// Going below zero is clamped with a warning, so an extra Unpause at zero restores the
			// saved scale again.
			int newVal = value;
			if (newVal < 0)
				DalvarenDebug.LogWarning("Something tried to Unpause before it paused.");
			
            Instance.pauseCallCount = Mathf.Max(0, newVal);

            if (PauseCallCount == 0)
            {
                Time.timeScale = Instance.previousTimeScale;
            }
        }
    }
    	
	public static void Pause() {
		if (PauseCallCount == 0) {
			Instance.previousTimeScale = Time.timeScale;
		}
		
        PauseCallCount++;
        Time.timeScale = 0;
		
		DalvarenDebug.Log(string.Format("Pause - Count: {0}", PauseCallCount));
	}

    public static void Unpause() {
        PauseCallCount--;
        DalvarenDebug.Log(string.Format("Unpause - Count: {0}", PauseCallCount));
    }
    
    public static void Resume() {
        PauseCallCount = 0;
    }
	
}
