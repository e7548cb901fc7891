/*
 * Plays one clip on a given AudioSource inside a coroutine that checks the controller each frame,
 * pausing, resuming or stopping the source to match its state, and calls _Complete once playback
 * ends by itself.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BasicAudioTrack : AudioTrack, IAudioInstructionSet
{
	public AudioClip clip;
	public bool loop = false;
	public bool mute = false;
	public float volume = 1f;

	public override AudioClip[] Clips {
		get {
			return clip ? new AudioClip[]{ clip } : new AudioClip[1];
		}
		set {
			this.clip = value.Length > 0 ? value [0] : null;
		}
	}

	public AudioTrackController GetController (AudioSource audioSource)
	{
		return new BasicAudioTrackController (this, audioSource);
	}

	public IEnumerator GetInstructionSet (AudioSource audioSource, AudioTrackController controller)
	{
		// Throws InvalidCastException if the controller came from another track type.
		BasicAudioTrackController handle = (BasicAudioTrackController)controller;

		audioSource.mute = AudioManager.IsMuted (layerType);
		audioSource.clip = clip;
		audioSource.volume = volume;
		audioSource.loop = loop;
		audioSource.Play ();
		handle.Play ();

		bool paused = false;

		while (true) {
			// Stop and Cancel leave with yield break and skip _Complete, so OnComplete fires only
			// when the clip ends on its own.
			if (handle.state == AudioTrackState.Stopped || handle.state == AudioTrackState.Canceled) {
				audioSource.Stop ();
				yield break;
			} else if (audioSource.isPlaying) {
				if (handle.state == AudioTrackState.Paused) {
					audioSource.Pause ();
					paused = true;
					yield return 0;
					continue;
				}
			} else {
				// While paused isPlaying is false, so this flag tells a paused clip from a
				// finished one.
				if (paused) {
					if (handle.state == AudioTrackState.Playing) {
						paused = false;
						audioSource.Play ();
						yield return 0;
						continue;
					}
					yield return 0;
					continue;
				}

				if (loop && handle.state == AudioTrackState.Playing) {
					yield return 0;
				} else {
					break;
				}
			}

			yield return 0;
		}

		handle._Complete ();
	}
}
