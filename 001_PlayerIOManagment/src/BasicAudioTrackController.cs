/*
 * Drives a Unity AudioSource for one BasicAudioTrack. The constructor copies the track's mute
 * state from AudioManager and takes its volume, and every volume write is scaled by the layer and
 * master volumes before it reaches the source. The override methods give string-keyed access to
 * volume, loop and mute.
 */
using UnityEngine;

public class BasicAudioTrackController : AudioTrackController
{
	private float _volume = 1;
	
	public BasicAudioTrackController(BasicAudioTrack track, AudioSource audioSource) : base(track, audioSource)
	{
		audioSource.mute = AudioManager.IsMuted(track.layerType);
		Volume = track.volume;		
	}
	
	public float Volume {
		get { return _volume; }
		set {
			// The unscaled value is kept in _volume so OnVolumeUpdate can reapply it after a layer
			// or master change; with 0.5, layer 0.8 and master 0.5 the source gets 0.2.
			_volume = value;
			if(audioSource != null)
				audioSource.volume = _volume * AudioManager.LayerVolume(track.layerType) * AudioManager.MasterVolume;				
		}			
	}
	
	public bool Loop {
		get { return audioSource.loop; }
		set { audioSource.loop = value; }		
	}
	
	protected override void OnMute(bool mute)
	{
		Debug.Log(mute ? "muting" : "unmuting");
		audioSource.mute = mute;
	}
	
	protected override void OnVolumeUpdate()
	{
		Debug.Log("updating volume");
		Volume = _volume;	
	}
	
	public override void SetFloat(string propertyName, float val)
	{
		// Names are lower-cased before comparing, so "Volume" and "VOLUME" both match.
		if(propertyName.ToLower() == "volume")
			Volume = val;
		else 
			Debug.LogWarning("The specified property name \"" + propertyName.ToLower() + "\" was not recognized.");
	}
	
	public override float GetFloat(string propertyName)
	{
		if(propertyName.ToLower() == "volume")
			return Volume;
		Debug.LogWarning("The specified property name \"" + propertyName.ToLower() + "\" was not recognized.");
		// An unknown name yields 0 after the warning; no exception is raised.
		return 0;
	}
	
	public override void SetBool(string propertyName, bool val)
	{
		if(propertyName.ToLower() == "loop")
			audioSource.loop = val;
		else if(propertyName.ToLower() == "mute")
			audioSource.mute = val;
		else
			Debug.LogWarning("The specified property name \"" + propertyName.ToLower() + "\" was not recognized.");
	}
	
	public override bool GetBool(string propertyName)
	{
		if(propertyName.ToLower() == "loop")
			return audioSource.loop;
		else if(propertyName.ToLower() == "mute")
			return audioSource.mute;
		Debug.LogWarning("The specified property name \"" + propertyName.ToLower() + "\" was not recognized.");
		return false;
	}
}
