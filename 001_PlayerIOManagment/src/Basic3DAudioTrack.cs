/*
 * Plays one clip on a given AudioSource as a coroutine, optionally applying 3D distance settings.
 * GetController builds the matching controller, and GetInstructionSet, which must be handed that
 * controller, sets up the source, starts it, then checks once per frame and copies the
 * controller's Playing, Paused, Stopped or Canceled state onto the source until the clip ends or
 * is halted.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Basic3DAudioTrack : AudioTrack, IAudioInstructionSet
{
	public AudioClip clip;
	public bool loop = false;
	public bool mute = false;
	public float volume = 1f;
	public float dopplerLevel = 1f;
	public float panLevel = 1f;

	private AudioRolloffMode volumeRolloff;

	public float minDistance = 1f;
	public float spread = 0f;
	public float maxDistance = 500f;

	public GameObject audioSourcePrefab;

	public override AudioClip[] Clips {
		get {
			// With no clip the getter still returns a one-element array, whose single slot is
			// null.
			return clip ? new AudioClip[]{ clip } : new AudioClip[1];
		}
		set {
			// An empty array clears the clip, and elements past the first are ignored.
			this.clip = value.Length > 0 ? value [0] : null;
		}
	}

	public AudioTrackController GetController (AudioSource audioSource)
	{
		return new Basic3DAudioTrackController (this, audioSource);
	}

	public IEnumerator GetInstructionSet (AudioSource audioSource, AudioTrackController controller)
	{
		// Throws InvalidCastException if the controller came from another track type.
		Basic3DAudioTrackController handle = (Basic3DAudioTrackController)controller;

		audioSource.mute = AudioManager.IsMuted (layerType);
		audioSource.clip = clip;
		// With a prefab assigned, only mute and clip are written, so the source keeps its own
		// volume, loop and 3D settings.
		if (!audioSourcePrefab) {
			audioSource.volume = volume;
			audioSource.loop = loop;
			audioSource.dopplerLevel = dopplerLevel;

			// The Linear replacement is stored back into the field, so the warning shows once per
			// track.
			if (volumeRolloff == AudioRolloffMode.Custom) {
				Debug.LogWarning ("Custom AudioRolloffModes are not accessible via script, defaulting to linear.");
				volumeRolloff = AudioRolloffMode.Linear;
			}

			audioSource.rolloffMode = volumeRolloff;
			audioSource.minDistance = minDistance;
			audioSource.spread = spread;
			audioSource.maxDistance = maxDistance;
		}

		audioSource.Play ();
		handle.Play ();

		bool paused = false;

		while (true) {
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
				// A paused source reports isPlaying false, so this flag keeps a paused clip from
				// being taken as finished.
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

				// A looping clip that stopped while still Playing only waits a frame; any other
				// stop breaks out and raises completion.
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
