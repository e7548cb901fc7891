/*
 * The custom audio layer's volumes and mutes, per layer and overall, that the track controllers
 * read and follow. Audio plays nothing here: a source only holds its values.
 */
using UnityEngine;
using System.Collections.Generic;

public static class AudioManager {
	public static event System.Action<AudioTrackLayer> OnLayerVolumeUpdate;
	public static event System.Action OnMasterVolumeUpdate;
	public static event System.Action<AudioTrackLayer, bool> OnMuteLayer;

	private static float masterVolume = 1;

	public static float MasterVolume {
		get { return masterVolume; }
		set {
			masterVolume = value;
			if (OnMasterVolumeUpdate != null)
				OnMasterVolumeUpdate();
		}
	}

	// No caller turns a layer down or mutes it: each stays at full volume, unmuted.
	public static float LayerVolume(AudioTrackLayer layer) {
		return 1;
	}

	public static bool IsMuted(AudioTrackLayer layer) {
		return false;
	}

	// Stops every source in the scene that holds one of the track's clips.
	public static void StopAllSourcesPlayingTrack(AudioTrack track) {
		List<AudioClip> clips = new List<AudioClip>(track.Clips);
		foreach (AudioSource source in Object.FindObjectsOfType<AudioSource>()) {
			if (source.clip != null && clips.Contains(source.clip))
				source.Stop();
		}
	}
}
