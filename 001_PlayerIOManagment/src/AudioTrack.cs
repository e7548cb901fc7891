using UnityEngine;

public abstract class AudioTrack : MonoBehaviour
{
	public AudioTrackLayer layerType;

	/// <summary>
	/// All of the clips.
	/// </summary>
	public abstract AudioClip[] Clips { get; set; }
}
