/*
 * Controls a playing 3D track: the twin of BasicAudioTrackController for Basic3DAudioTrack.
 */
using UnityEngine;

public class Basic3DAudioTrackController : AudioTrackController {
	public Basic3DAudioTrackController(Basic3DAudioTrack track, AudioSource audioSource) : base(track, audioSource) {
		audioSource.mute = AudioManager.IsMuted(track.layerType);
	}

	protected override void OnMute(bool mute) {
		audioSource.mute = mute;
	}
}
