// Stand-in for the ClockStone Audio Toolkit (AudioController, AudioObject, SingletonMonoBehaviour, PoolableReference): nothing plays.
using System;
using System.Collections.Generic;
using UnityEngine;

public abstract class SingletonMonoBehaviour<T> : MonoBehaviour where T : MonoBehaviour {
	static T mInstance;

	// The one in the scene, else a new object holding one.
	public static T Instance {
		get {
			if (mInstance == null) mInstance = FindObjectOfType(typeof(T)) as T;
			if (mInstance == null) mInstance = new GameObject(typeof(T).Name).AddComponent(typeof(T)) as T;
			return mInstance;
		}
	}

	protected virtual void Awake() {
		if (mInstance == null) mInstance = this as T;
	}
}

public class AudioController : SingletonMonoBehaviour<AudioController> {
	bool mDisabled;
	readonly Dictionary<string, AudioObject> mPlaceholders = new Dictionary<string, AudioObject>();

	public event Action<bool> OnDisableAudio;

	public bool DisableAudio {
		get { return mDisabled; }
		set {
			if (value == mDisabled) return;
			mDisabled = value;
			if (OnDisableAudio != null) OnDisableAudio(value);
		}
	}

	// A silent placeholder, one per audio id, so that callers can set its volume and pitch.
	public static AudioObject Play(string audioID) {
		AudioController c = Instance;
		AudioObject ao;
		if (!c.mPlaceholders.TryGetValue(audioID, out ao) || ao == null) {
			ao = c.gameObject.AddComponent<AudioObject>();
			ao.audioID = audioID;
			c.mPlaceholders[audioID] = ao;
		}
		return ao;
	}

	public static AudioObject PlayAfter(string audioID, AudioObject playingAudio, float deltaTime = 0f, float volume = 1f, float startTime = 0f) {
		return Play(audioID);
	}

	public static bool IsPlaying(string audioID) { return false; }

	public static bool Stop(string audioID) { return false; }

	public static bool Stop(string audioID, float fadeOutLength) { return false; }

	public static void StopAll() { }

	public static void StopAll(float fadeOutLength) { }

	public static List<AudioObject> GetPlayingAudioObjectsInCategory(string categoryName, bool includePausedAudio = false) {
		return new List<AudioObject>();
	}
}

public class AudioObject : MonoBehaviour {
	public string audioID { get; internal set; }
	public float volume { get; set; } = 1f;
	public float pitch { get; set; } = 1f;
	public float audioTime { get; set; }
	public float clipLength { get { return 0f; } }

	public bool IsPlaying() { return false; }
	public void Stop() { }
	public void Stop(float fadeOutLength) { }
	public void Pause() { }
	public void Unpause() { }
}

// A handle onto a pooled object: null once the object is gone.
public class PoolableReference<T> where T : Component {
	T mObj;

	public PoolableReference() { }

	public PoolableReference(T obj) { mObj = obj; }

	public T Get() {
		return (mObj != null) ? mObj : null;
	}
}
