using UnityEngine;
using System;

/// <summary>
/// Used to control an audio track while it is playing.
/// </summary>
public abstract class AudioTrackController
{
	/// <summary>
	/// Raised when the track has completed.
	/// </summary>
	public event System.Action<AudioTrackController> OnComplete;

	private AudioTrack _track;
	private AudioTrackState _state = AudioTrackState.Stopped;
	protected readonly AudioSource audioSource;

	public AudioTrackController (AudioTrack track, AudioSource audioSource)
	{
		this._track = track;
		this.audioSource = audioSource;

		AudioManager.OnMuteLayer += OnMuteLayer;
		AudioManager.OnLayerVolumeUpdate += OnLayerVolumeUpdate;
		AudioManager.OnMasterVolumeUpdate += OnVolumeUpdate;
	}

	/// <summary>
	/// Gets the state.
	/// </summary>
	/// <value>The state.</value>
	public AudioTrackState state {
		get { return _state; }
	}

	/// <summary>
	/// Gets the track.
	/// </summary>
	/// <value>The track.</value>
	public AudioTrack track {
		get { return _track; }
	}

	private void OnLayerVolumeUpdate (AudioTrackLayer layer)
	{
		if (layer == this._track.layerType)
			OnVolumeUpdate ();
	}

	protected virtual void OnVolumeUpdate ()
	{
	}

	protected virtual void OnMuteLayer (AudioTrackLayer layer, bool mute)
	{
		if (layer == this._track.layerType)
			OnMute (mute);
	}

	protected virtual void OnMute (bool mute)
	{
	}

	/// <summary>
	/// Sets state to Playing.
	/// </summary>
	public void Play ()
	{
		_state = AudioTrackState.Playing;
	}

	/// <summary>
	/// Sets state to Stopped.
	/// </summary>
	public void Stop ()
	{
		_state = AudioTrackState.Stopped;
	}

	/// <summary>
	/// Sets state to Paused.
	/// </summary>
	public void Pause ()
	{
		_state = AudioTrackState.Paused;
	}

	/// <summary>
	/// Internally used. Sets the state to
	/// Canceled, which will halt the coroutine.
	/// </summary>
	internal void Cancel ()
	{
		_state = AudioTrackState.Canceled;
	}

	/// <summary>
	/// Internally used. Sets the state to
	/// Stopped, and invokes the OnComplete event.
	/// </summary>
	internal void _Complete ()
	{
		_state = AudioTrackState.Stopped;
		if (OnComplete != null)
			OnComplete (this);
	}

	/// <summary>
	/// Internally used. Frees all the
	/// references and cleanup the instructions
	/// sent to the track.
	/// </summary>
	internal void _Cleanup ()
	{
		AudioManager.OnMuteLayer -= OnMuteLayer;
		AudioManager.OnLayerVolumeUpdate -= OnLayerVolumeUpdate;
		AudioManager.OnMasterVolumeUpdate -= OnVolumeUpdate;

		OnCleanup ();
	}

	protected virtual void OnCleanup ()
	{
	}

	/// <summary>
	/// Sets the float.
	/// </summary>
	/// <param name="propertyName">Property name.</param>
	/// <param name="val">Value.</param>
	public virtual void SetFloat (string propertyName, float val)
	{
	}

	/// <summary>
	/// Sets the int.
	/// </summary>
	/// <param name="propertyName">Property name.</param>
	/// <param name="val">Value.</param>
	public virtual void SetInt (string propertyName, int val)
	{
	}

	/// <summary>
	/// Sets the bool.
	/// </summary>
	/// <param name="propertyName">Property name.</param>
	/// <param name="val">Value.</param>
	public virtual void SetBool (string propertyName, bool val)
	{
	}

	/// <summary>
	/// Sets the curve.
	/// </summary>
	/// <param name="propertyName">Property name.</param>
	/// <param name="val">Value.</param>
	public virtual void SetCurve (string propertyName, AnimationCurve val)
	{
	}

	/// <summary>
	/// Gets the float.
	/// </summary>
	/// <returns>The float.</returns>
	/// <param name="propertyName">Property name.</param>
	public virtual float GetFloat (string propertyName)
	{
		return 0;
	}

	/// <summary>
	/// Gets the int.
	/// </summary>
	/// <returns>The int.</returns>
	/// <param name="propertyName">Property name.</param>
	public virtual int GetInt (string propertyName)
	{
		return 0;
	}

	/// <summary>
	/// Gets the bool.
	/// </summary>
	/// <returns>The bool.</returns>
	/// <param name="propertyName">Property name.</param>
	public virtual bool GetBool (string propertyName)
	{
		return false;
	}

	/// <summary>
	/// Gets the curve.
	/// </summary>
	/// <returns>The curve.</returns>
	/// <param name="propertyName">Property name.</param>
	public virtual AnimationCurve GetCurve (string propertyName)
	{
		return null;
	}
}
