/*
 * Drives a match's crowd audio. Initialize picks drone, reaction, music, loyalty and mulligan
 * sound names from the match stage. It then subscribes to the crowd manager's excitement and
 * loyalty events and the audio controller's disable event, and starts the drones and music.
 * Excitement changes fade drone volume, and loyalty changes restart a coroutine that plays random
 * crowd sounds. Goal, miss, bullet-time and rewind calls layer more sounds on top. Sounds kept in
 * oneOffSounds and the two drone objects are shared state that the pitch and rewind code reach.
 * DeInit removes the three subscriptions Initialize adds.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class CrowdAudioController : MonoBehaviour {
	
	/// <summary>
	/// Delay in seconds that AudioPitchScale waits before it starts ramping the pitch.
	/// </summary>
	public const float pitchScaleWaitTime = 0.5f;
	private const string bulletTimeStartSound = "Bullet Time Start";
	private const string bulletTimeMiddleSound = "Bullet Time Loop";
	private const string bulletTimeEndSound = "Bullet Time End";
	private const string goalScoreVOSound = "VO Goal Scored";
	private const string missVOSound = "VO Miss";
	private float defaultScaleTime = 1f;
	/// <summary>
	/// Loyalty wait bounds: GenerateLoyaltySounds interpolates between them, so loyalty 0 gives a
	/// 45 second maximum wait and loyalty 1 gives 3.
	/// </summary>
	private float loyaltyMaxWaitTime = 45f;
	private float loyaltyMinWaitTime = 3f;
	
	public float minCrowdVolume;
	public float maxCrowdVolume;
	public float endGameFadeOut;
	public float bulletTimeAudioScale;
	public CrowdManager crowdManager;
	
	private AudioObject lowDroneObject;
	private AudioObject highDroneObject;
	
	/// <summary>
	/// One-off sounds whose pitch and playback position follow bullet time and rewinds. It is null
	/// until Initialize runs, and StopSFX replaces it with an empty list.
	/// </summary>
	private List<PoolableReference<AudioObject>> oneOffSounds;
	
	private string droneSoundLow, droneSoundHigh;
	private string kickSuccessSound, kickFailSound;
	private string songTitle;
	private string[] loyaltySounds;
	private string mulliganSound;
	
	/// <summary>
	/// Last pitch applied to the crowd sounds. StartSFX resets it to 1, and the ramp coroutines
	/// start from it.
	/// </summary>
	private float currentPitch;
	private bool isBlitz;
	private float blitzLength;
	/// <summary>
	/// Cleared when bullet time starts. It is set once UpdateCrowdPitch receives a pitch at or
	/// above currentPitch, and from then on outside pitch updates override the ramp.
	/// </summary>
	private bool reachedCurrentPitch;
	
	public void Initialize(MatchData matchData) {
		Debug.Log("CROWD AUDIO CONTROLLER: Initialize Called.");
		// The subscription lets the controller stop and restart its sounds when audio is toggled.
		// DeInit removes it.
		SingletonMonoBehaviour<AudioController>.Instance.OnDisableAudio += HandleOnDisableAudio;
		oneOffSounds = new List<PoolableReference<AudioObject>>();
		
		//Set the sounds and music based on the match type.
		switch(matchData.stage) {
		// FTUE reuses the World drones, reactions and mulligan sound, but has no loyalty sounds.
		case Stage.FTUE:
			droneSoundLow = "World Cup Crowd Drone Low";
			droneSoundHigh = "World Cup Crowd Drone High";
			kickSuccessSound = "World Cup Crowd Goal Score";
			kickFailSound = "World Cup Crowd Aww";
			songTitle = "FTUE Music";
			loyaltySounds = new string[] {};
			mulliganSound = "World Cup Mulligan";
			break;
		case Stage.Backlot:
			droneSoundLow = "Favella Suburbs Loop";
			droneSoundHigh = "Favella BG Chatter Loop";
			kickSuccessSound = "Favella Crowd Cheers";
			kickFailSound = "Favella Crowd Disappointed";
			songTitle = "Pitch 1 Music";
			loyaltySounds = new string[] {};
			mulliganSound = "Favella Mulligan";
			break;
		case Stage.Junior:
			droneSoundLow = "Junior Crowd Low Drone";
			droneSoundHigh = "Junior Crowd High Drone";
			kickSuccessSound = "Junior Crowd Cheer";
			kickFailSound = "Junior Crowd Disappointed";
			songTitle = "Pitch 2 Music";
			loyaltySounds = new string[] { "Junior League Claps" };
			mulliganSound = "Junior Mulligan";
			break;
		case Stage.National:
			droneSoundLow = "National League Crowd Low Drone";
			droneSoundHigh = "National League Crowd High Drone";
			kickSuccessSound = "National League Crowd Goal Score";
			kickFailSound = "National League Crowd Aww";
			songTitle = "Pitch 3 Music";
			loyaltySounds = new string[] { "National League Claps", "Air Horn Steady", "Air Horn Rapid" };
			mulliganSound = "National Mulligan";
			break;
		case Stage.World:
			droneSoundLow = "World Cup Crowd Drone Low";
			droneSoundHigh = "World Cup Crowd Drone High";
			kickSuccessSound = "World Cup Crowd Goal Score";
			kickFailSound = "World Cup Crowd Aww";
			songTitle = "Pitch 4 Music";
			loyaltySounds = new string[] { "World Cup Claps", "Air Horn Steady", "Air Horn Rapid" };
			mulliganSound = "World Cup Mulligan";
			break;
		// With null names, StartSFX, AddGoal and AddMiss skip their sounds, and the empty loyalty
		// array makes HandleLoyaltyChange do nothing.
		default:
			droneSoundLow = null;
			droneSoundHigh = null;
			kickSuccessSound = null;
			kickFailSound = null;
			songTitle = null;
			loyaltySounds = new string[] {};
			mulliganSound = null;
			break;
		}
		
		//Start handling events
		crowdManager.OnExcitementUpdate += HandleExcitementChange;
		crowdManager.OnLoyaltyUpdate += HandleLoyaltyChange;
		
		//Set up initial loyalty sounds by calling a fake loyalty up event.
		HandleLoyaltyChange(crowdManager.Loyalty);
		
		//Play the background crowd ambiance sounds, as well as the musics
		StartSFX();
		PlayNewMusicIfNeeded();
	}
	
	/// <summary>
	/// Disabling stops the drones, the one-off sounds and the music. Re-enabling restarts the
	/// drones at pitch 1 and starts the stage song only if it is not already playing.
	/// </summary>
	void HandleOnDisableAudio(bool disabled)
	{
		if (disabled)
		{
			StopSFX();
			StopMusic();	
		}
		else
		{
			StartSFX();
			PlayNewMusicIfNeeded();
		}
	}
	
	public void StartBulletTimeAudio() {
		// This flag is reset before the disabled check, so the next UpdateCrowdPitch follows the
		// not-yet-reached rule even when audio is off.
		reachedCurrentPitch = false;
		if(SingletonMonoBehaviour<AudioController>.Instance.DisableAudio)
			return;
		// The start sound plays first, and the loop is chained to begin after it.
		AudioController.PlayAfter(bulletTimeMiddleSound, AudioController.Play(bulletTimeStartSound), 0.0f, 1.0f);
		StopCoroutine("AudioPitchScale");
		// The coroutine is started by name because StopCoroutine by string, used here and in
		// UpdateCrowdPitch, only stops coroutines started that way.
		StartCoroutine("AudioPitchScale", "Down");
	}
	
	public void StopBulletTimeAudio() {
		if(SingletonMonoBehaviour<AudioController>.Instance.DisableAudio)
			return;
		// Stopping the ramp does not restore pitch, so the crowd keeps whatever pitch the ramp had
		// reached until UpdateCrowdPitch or StartSFX sets it.
		StopCoroutine("AudioPitchScale");
		AudioController.Stop(bulletTimeStartSound);
		AudioController.Stop(bulletTimeMiddleSound);
		AudioController.Play(bulletTimeEndSound);
	}
	
	//Basic logic for events that the crowd can react to.
	#region ScoreAndExcitement
	public void AddGoal() {
		//Goal Special Sound Cue
		AudioController.Play(goalScoreVOSound);
		// The announcer line always plays. The crowd reaction plays only when the stage defines
		// one, and it is tracked so that later pitch changes and rewinds affect it.
		if(kickSuccessSound != null)
			oneOffSounds.Add(new PoolableReference<AudioObject>(AudioController.Play(kickSuccessSound)));
	}
	public void AddMiss() {
		//Miss Special Sound Cue
		AudioController.Play(missVOSound);
		if(kickFailSound != null)
			oneOffSounds.Add(new PoolableReference<AudioObject>(AudioController.Play(kickFailSound)));
	}
	private void HandleExcitementChange(float newExcitementLevel) {
		Debug.Log("CROWD AUDIO CONTROLLER: Excitement changed to " + newExcitementLevel + ".");
		// The fade runs only while both drones are playing. Restarting the coroutine makes the
		// latest excitement value win over any fade in progress.
		if(lowDroneObject != null && highDroneObject != null && lowDroneObject.IsPlaying() && highDroneObject.IsPlaying()) {
			StopCoroutine("ScaleDroneVolume");
			StartCoroutine("ScaleDroneVolume", defaultScaleTime);
		}
	}
	
	private void HandleLoyaltyChange(float newLoyalty) {
		// Stages without loyalty sounds skip this step. Otherwise the generator restarts with a
		// wait rate based on the new loyalty.
		if(loyaltySounds.Length > 0) {
			Debug.Log("CROWD AUDIO CONTROLLER: Loyalty changed to " + newLoyalty + ".");
			StopCoroutine("GenerateLoyaltySounds");
			StartCoroutine("GenerateLoyaltySounds", newLoyalty);
		}
	}
	
	/// <summary>
	/// While a bullet-time ramp is still heading down, a pitch below currentPitch is ignored and
	/// currentPitch is reapplied. For example, with currentPitch 0.7 an input of 0.5 applies 0.7,
	/// while 0.8 applies 0.8, stops the ramp and sets reachedCurrentPitch. After that every input
	/// is applied directly. The result is always clamped to 0.3..1, so an input of 0.1 becomes 0.3.
	/// </summary>
	public void UpdateCrowdPitch(float newPitch) {
		if (SingletonMonoBehaviour<AudioController>.Instance.DisableAudio)
			return;
		
		float newAudioScale = 0f;
		
		if(!reachedCurrentPitch)
		{
			if(newPitch < currentPitch)
			{
				newAudioScale = Mathf.Clamp(currentPitch, 0.3f, 1.0f);
			}
			else
			{
				newAudioScale = Mathf.Clamp(newPitch, 0.3f, 1.0f);
				StopCoroutine("AudioPitchScale");
				reachedCurrentPitch = true;
			}
		}
		else
		{
			newAudioScale = Mathf.Clamp(newPitch, 0.3f, 1.0f);
			StopCoroutine("AudioPitchScale");
		}
		
		if(lowDroneObject != null)
			lowDroneObject.pitch = newAudioScale;
		if(highDroneObject != null)
			highDroneObject.pitch = newAudioScale;
		// The list is null if this runs before Initialize.
		if(oneOffSounds != null)
		{
			foreach(PoolableReference<AudioObject> audioToChangePitch in oneOffSounds)
			{
				if(audioToChangePitch.Get() != null)
				{
					audioToChangePitch.Get().pitch = newAudioScale;
				}
			}
		}
		// The clamped value is stored so a later ramp starts from the pitch actually heard.
		currentPitch = newAudioScale;
	}
	
	public void DoRewind() {
		if (SingletonMonoBehaviour<AudioController>.Instance.DisableAudio)
			return;
		// A running rewind is stopped so the new one starts from the current playback state.
		StopCoroutine("Rewind");
		StartCoroutine("Rewind");
	}
	
	/// <summary>
	/// Fades out the drones, one-off sounds, bullet-time sounds and all voice-over. It then stops
	/// every coroutine (ramps, fades, loyalty, rewind) and unsubscribes. Music is not stopped here.
	/// </summary>
	public void DeInit() {
		Debug.Log("CROWD AUDIO CONTROLLER: DeInit called.");
		StopSFX();
		StopAllCoroutines();
		crowdManager.OnExcitementUpdate -= HandleExcitementChange;
		crowdManager.OnLoyaltyUpdate -= HandleLoyaltyChange;
		SingletonMonoBehaviour<AudioController>.Instance.OnDisableAudio -= HandleOnDisableAudio;
	}
	#endregion
	
	#region CrowdCoroutines
	
	//Starts the ambient sounds, and sets up the necesssary controllers for them.
	void StartSFX() {
		// Pitch resets to 1 even when audio is disabled, so a later re-enable starts at normal
		// pitch.
		currentPitch = 1.0f;
		if (!SingletonMonoBehaviour<AudioController>.Instance.DisableAudio)
		{
			// Stages with null drone names simply leave the drone objects null, and every drone
			// use checks for that.
			if(!string.IsNullOrEmpty(droneSoundLow))
				lowDroneObject = AudioController.Play(droneSoundLow);
			if(!string.IsNullOrEmpty(droneSoundHigh))
				highDroneObject = AudioController.Play(droneSoundHigh);
		}
	}
	
	//Stops playing the ambient sounds.
	void StopSFX() {
		if(lowDroneObject != null)
			lowDroneObject.Stop(endGameFadeOut);
		if(highDroneObject != null)
			highDroneObject.Stop(endGameFadeOut);
		foreach(PoolableReference<AudioObject> oneOffSound in oneOffSounds) {
			if(oneOffSound.Get() != null)
				oneOffSound.Get().Stop(endGameFadeOut);
		}
		AudioController.Stop(bulletTimeStartSound, endGameFadeOut);
		AudioController.Stop(bulletTimeMiddleSound, endGameFadeOut);
		AudioController.Stop(bulletTimeEndSound, endGameFadeOut);
		// This stops every playing voice-over sound, not only the ones this class started.
		foreach(AudioObject currentVoiceOver in AudioController.GetPlayingAudioObjectsInCategory("VO", false)) {
			currentVoiceOver.Stop(endGameFadeOut);
		}
		// References are dropped and the list replaced so later pitch changes and rewinds don't
		// touch sounds that are fading out.
		lowDroneObject = null;
		highDroneObject = null;
		oneOffSounds = new List<PoolableReference<AudioObject>>();
	}
	
	//Checks if a new song needs to be played and plays it as appropriate.
	void PlayNewMusicIfNeeded() {
		//Get all playing background music.
		bool skipMelody = false;
		// Every playing music track is stopped except the stage song. If the stage song is already
		// playing, it keeps going without a restart.
		foreach(AudioObject backgroundMusic in AudioController.GetPlayingAudioObjectsInCategory("Music", false)) {
			//If it matches the song we want, skip it.
			if(!string.IsNullOrEmpty(songTitle) && backgroundMusic.audioID == songTitle) {
				skipMelody = true;
			}
			else {
				backgroundMusic.Stop();
			}
		}
		//If we're supposed to play music, and the right song isn't playing, play the song!
		if(!skipMelody) {
			AudioController.Play(songTitle);
		}
	}
	
	//Stops playing background music.
	void StopMusic() {
		foreach(AudioObject backgroundMusic in AudioController.GetPlayingAudioObjectsInCategory("Music", false)) {
			backgroundMusic.Stop(endGameFadeOut);
		}
	}
	
	//Changes the volume of the crowd depending on the crowd's excitement.
	IEnumerator ScaleDroneVolume(float transitionTime) {
		if (SingletonMonoBehaviour<AudioController>.Instance.DisableAudio)
		{
			yield return null;
		}
		else
		{
			string debugText = string.Empty;
			// The target is linear in excitement. For example, min 0.2, max 1 and excitement 0.5
			// give 0.6. Both drones receive the same target.
			float newHighDroneVolume = (maxCrowdVolume - minCrowdVolume) * crowdManager.Excitement + minCrowdVolume;
			float newLowDroneVolume = (maxCrowdVolume - minCrowdVolume) * crowdManager.Excitement + minCrowdVolume;
			debugText += "CROWD AUDIO CONTROLLER: New Drone Volumes: " + newLowDroneVolume + ", " + newHighDroneVolume;
			DalvarenDebug.Log(debugText, DalvarenDebug.Priority.Low);
			// The gap is split into transitionTime / fixedDeltaTime steps, but each step advances
			// one frame (yield return 0), not one fixed step. For example, 1 s at fixedDeltaTime
			// 0.02 gives 50 steps, and going from 0.2 to 0.6 adds 0.008 per step.
			float deltaLowDroneVolume = (newLowDroneVolume - lowDroneObject.volume) / (transitionTime / Time.fixedDeltaTime);
			float deltaHighDroneVolume = (newHighDroneVolume - highDroneObject.volume) / (transitionTime / Time.fixedDeltaTime);
			int count = (int)(transitionTime / Time.fixedDeltaTime);
			while(count > 0) {
				if(lowDroneObject != null)
					lowDroneObject.volume += deltaLowDroneVolume;
				if(highDroneObject != null)
					highDroneObject.volume += deltaHighDroneVolume;
				yield return 0;
				count--;
			}
			// The final assignment lands exactly on the target, absorbing drift from float steps
			// and the truncated step count.
			if(lowDroneObject != null)
				lowDroneObject.volume = newLowDroneVolume;
			if(highDroneObject != null)
				highDroneObject.volume = newHighDroneVolume;
		}
	}
	
	//Scale audio for slow motion powerups.
	IEnumerator AudioPitchScale(string direction) {
		if (SingletonMonoBehaviour<AudioController>.Instance.DisableAudio)
		{
			yield return null;
		}
		else
		{
			float deltaPitch = 0;
			float transitionTime = 0;
			// Down ramps over 1 s from currentPitch to bulletTimeAudioScale, and Up over 0.3 s to
			// 1. For example, from 1 to 0.5 at fixedDeltaTime 0.02 gives 50 steps of -0.01. Any
			// other string leaves the step count at 0, so nothing changes.
			if(direction == "Down") {
				transitionTime = 1f; //Time for pitch to change down.
				deltaPitch = (currentPitch - bulletTimeAudioScale) / (transitionTime / Time.fixedDeltaTime) * -1;
			}
			if(direction == "Up") {
				transitionTime = 0.3f; //Time for pitch to change up.
				deltaPitch = (1f - currentPitch) / (transitionTime / Time.fixedDeltaTime);
			}
			//Start it off with a delay to sync with video.
			yield return new WaitForSeconds(pitchScaleWaitTime);
			
			int count = (int)(transitionTime / Time.fixedDeltaTime);
			while(count > 0) {
				currentPitch += deltaPitch;
				if(lowDroneObject != null && lowDroneObject.IsPlaying())
					lowDroneObject.pitch = currentPitch;
				if(highDroneObject != null && highDroneObject.IsPlaying())
					highDroneObject.pitch = currentPitch;
				foreach(PoolableReference<AudioObject> audioToChangePitch in oneOffSounds) {
					if(audioToChangePitch.Get() != null)
						audioToChangePitch.Get().pitch = currentPitch;
				}
				yield return 0;
				count--;
			}
			
			// After the loop, pitch snaps to the exact end value, so truncation in the step count
			// leaves no residue.
			if(direction == "Down")
				currentPitch = bulletTimeAudioScale;
			if(direction == "Up")
				currentPitch = 1.0f;
			if(lowDroneObject) {
				lowDroneObject.pitch = currentPitch;
			}
			if(highDroneObject) {
				highDroneObject.pitch = currentPitch;
			}
			foreach(PoolableReference<AudioObject> audioToChangePitch in oneOffSounds) {
				if(audioToChangePitch.Get() != null)
					audioToChangePitch.Get().pitch = currentPitch;
			}
		}
	}
	
	//Plays random loyalty sounds at a rate that varies depending on the crowd's current loyalty.
	IEnumerator GenerateLoyaltySounds(float newLoyalty) {
		if (SingletonMonoBehaviour<AudioController>.Instance.DisableAudio || loyaltySounds.Length <= 0)
		{
			yield return null;
		}
		else
		{
			int soundIndex = 0;
			float currentWaitMax = 0;
			float currentWait = 0;
			float secondsElapsed = 0;
			PoolableReference<AudioObject> newSound = new PoolableReference<AudioObject>();
		
			// The maximum wait shrinks as loyalty rises. For example, loyalty 0.5 gives 45 - 42 *
			// 0.5 = 24 seconds.
			currentWaitMax = loyaltyMaxWaitTime - (loyaltyMaxWaitTime - loyaltyMinWaitTime) * newLoyalty;

			//Only run for 120 seconds since regenerating loyalty does not decrement.
			while(secondsElapsed <= 120f) {
				// Each wait is uniformly random between 0 and the current maximum.
				currentWait = currentWaitMax * UnityEngine.Random.value;
				Debug.Log("CROWD AUDIO CONTROLLER: Loyalty handler waiting for " + currentWait + " seconds.");
				yield return new WaitForSeconds(currentWait);
				// Only the waited time is counted, and a sound plays after every wait. Sounds
				// therefore stop once the waits sum past 120 seconds, unless a new loyalty event
				// restarts the loop.
				secondsElapsed += currentWait;
				// Truncating Range(0, Length - 0.01) keeps the index below Length. With 3 sounds
				// the float lies in 0..2.99, giving 0, 1 or 2.
				soundIndex = (int)UnityEngine.Random.Range(0f, loyaltySounds.Length - 0.01f);
				Debug.Log("CROWD AUDIO CONTROLLER: Loyalty handler playing sound " + loyaltySounds[soundIndex] + ".");
				if(!string.IsNullOrEmpty(loyaltySounds[soundIndex])) {
					newSound = new PoolableReference<AudioObject>(AudioController.Play(loyaltySounds[soundIndex]));
					if(newSound.Get() != null) {
						// New sounds take on any bullet-time pitch in effect and are tracked so
						// later ramps and rewinds reach them.
						if(currentPitch != 1.0f)
							newSound.Get().pitch = currentPitch;
						oneOffSounds.Add(newSound);
					}
				}
			}
		}
	}
	
	//Do rewind when mulligan is used.
	IEnumerator Rewind() {
		if(SingletonMonoBehaviour<AudioController>.Instance.DisableAudio || string.IsNullOrEmpty(mulliganSound)) {
			yield return null;
		}
		else {
			// Music, tracked one-off sounds and playing drones are paused and moved back by the
			// mulligan clip's length while the mulligan plays. Announcer voice-over is stopped,
			// and after that length everything is unpaused.
			AudioObject mulliganObject = AudioController.Play(mulliganSound);
			float mulliganLength = mulliganObject != null ? mulliganObject.clipLength : 0f;
			List<PoolableReference<AudioObject>> clipsToRewind = new List<PoolableReference<AudioObject>>();
			if(mulliganObject != null) {
				Debug.Log("CROWD AUDIO CONTROLLER: Rewind Coroutine Called.");
				foreach(AudioObject currentAudio in AudioController.GetPlayingAudioObjectsInCategory("Music", false)){
					//Pause, adjust time, add to list.
					currentAudio.Pause();
					// Positions are clamped at 0. For example, with a 3 s mulligan, 10 s moves to
					// 7 s and 2 s moves to 0.
					if(currentAudio.audioTime - mulliganLength <= 0) {
						currentAudio.audioTime = 0f;
					}
					else {
						currentAudio.audioTime -= mulliganLength;
					}
					clipsToRewind.Add(new PoolableReference<AudioObject>(currentAudio));
				}
				foreach(PoolableReference<AudioObject> currentAudio in oneOffSounds){
					if(currentAudio.Get() != null) {
						//Pause, adjust time, add to list.
						currentAudio.Get().Pause();
						if(currentAudio.Get().audioTime - mulliganLength <= 0) {
							currentAudio.Get().audioTime = 0f;
						}
						else {
							currentAudio.Get().audioTime -= mulliganLength;
						}
					}
					// Each tracked reference is kept even if its sound is gone, so the unpause
					// loop checks each one for null.
					clipsToRewind.Add(currentAudio);
				}
				
				//Get Rid of Sports Announcer.
				foreach(AudioObject currentAudio in AudioController.GetPlayingAudioObjectsInCategory("VO", false)) {
					currentAudio.Stop();
				}
				
				//Drones too.
				if(lowDroneObject != null && lowDroneObject.IsPlaying()) {
					lowDroneObject.Pause();
					if(lowDroneObject.audioTime - mulliganLength <= 0) {
						lowDroneObject.audioTime = 0f;
					}
					else {
						lowDroneObject.audioTime -= mulliganLength;
					}
				}
				if(highDroneObject != null && highDroneObject.IsPlaying()) {
					highDroneObject.Pause();
					if(highDroneObject.audioTime - mulliganLength <= 0) {
						highDroneObject.audioTime = 0f;
					}
					else {
						highDroneObject.audioTime -= mulliganLength;
					}
				}
				
				Debug.Log("CROWD AUDIO CONTROLLER: Rewind Coroutine Called. Paused " + clipsToRewind.Count + " clips. Playing mulligan for " + mulliganLength + " seconds.");
				
				yield return new WaitForSeconds(mulliganLength);
				
				foreach(PoolableReference<AudioObject> currentAudio in clipsToRewind){
					if(currentAudio.Get() != null)
						currentAudio.Get().Unpause();
				}
				
				//Drones again.
				if(lowDroneObject != null) {
					lowDroneObject.Unpause();
				}
				if(highDroneObject != null) {
					highDroneObject.Unpause();
				}
			}
			else {
				// No mulligan clip could be played, so nothing is paused or rewound.
				Debug.Log("CROWD AUDIO CONTROLLER: Rewind Coroutine Called. Mulligan string was bad. Did nothing.");
			}
		}
	}
	#endregion
	
}
