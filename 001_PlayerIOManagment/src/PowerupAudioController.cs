/*
 * Plays powerup sounds for one kick. AddPower plays an activation cue and records which powerups
 * are active, and PlayKickSFX fades out looping powerup sounds before playing flight sounds.
 * PlayGoalSFX then plays impact sounds for the recorded powerups. Init clears the flags, and
 * DeInit fades out powerup sounds and clears them too.
 */
using UnityEngine;

public class PowerupAudioController : MonoBehaviour {
	
	private bool fireballUsed, iceballUsed, magnetballUsed, multiballUsed, goldenballUsed;
	
	private float fadeTime = 0.5f;
	
	public void Init() {
		fireballUsed = false;
		iceballUsed = false;
		magnetballUsed = false;
		multiballUsed = false;
		goldenballUsed = false;
	}
	
	public void DeInit() {
		StopAllPowerupSFX();
		Init();
	}
	
	/// <summary>
	/// Unrecognised names fall through the switch and do nothing.
	/// </summary>
	public void AddPower(string PowerType) {
		switch(PowerType) {
		case "Fireball":
			AudioController.Play("Fireball Ignite");
			// A repeat fireball replays only the ignite cue, so the burning loop starts once per
			// kick. The magnet hum works the same way.
			if(!fireballUsed)
				AudioController.Play("Fireball Burning Loop");
			fireballUsed = true;
			break;
		case "Iceball":
			AudioController.Play("Iceball Freeze");
			iceballUsed = true;
			break;
		case "Magnetball":
			AudioController.Play("Magnetball Charge");
			if(!magnetballUsed)
				AudioController.Play("Magnetball Hum Loop");
			magnetballUsed = true;
			break;
		case "Multiball":
			AudioController.Play("Multiball Ignite");
			multiballUsed = true;
			break;
		case "Goldenball":
			AudioController.Play("Goldenball Ignite");
			goldenballUsed = true;
			break;
		}
	}
	
	public void PlayKickSFX() {
		//Stop powerup sounds that are looping.
		StopAllPowerupSFX();
		if(fireballUsed)
			AudioController.Play("Fireball Flying");
		if(iceballUsed)
			AudioController.Play("Iceball Flying");
		if(multiballUsed)
			AudioController.Play("Multiball Flying");
	}
	
	public void PlayGoalSFX() {
		bool played = false;
		// When all five powerups are active, one combined cue replaces all the individual impact
		// sounds.
		if (fireballUsed && iceballUsed && magnetballUsed && multiballUsed && goldenballUsed) {
			AudioController.Play("Nuke It From Orbit");
		}
		else {
			if(fireballUsed) {
				AudioController.Play("Fireball Asplode");
				played = true;
			}
			if(iceballUsed) {
				AudioController.Play("Iceball Shatter");
				played = true;
			}
			if(multiballUsed) {
				AudioController.Play("Multiball Asplode");
				played = true;
			}
			if(goldenballUsed) {
				AudioController.Play("Goldenball Asplode");
				played = true;
			}
			if(magnetballUsed) {
				// The magnet explosion plays only when no other impact sound did, while the
				// dissipate sound always plays.
				if(!played)
					AudioController.Play("Magnetball Explode");
				AudioController.Play("Magnetball Dissipate");
			}
		}
	}
	
	private void StopAllPowerupSFX() {
		foreach(AudioObject audio in AudioController.GetPlayingAudioObjectsInCategory("Powerup Effects", false)) {
			audio.Stop(fadeTime);
		}
	}
}
