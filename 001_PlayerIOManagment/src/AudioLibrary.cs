/*
 * Keeps named audio tracks in two serialized lists that act as one map, with key and track sharing
 * an index. A library marked global can be found from anywhere by name. Start registers it in a
 * static dictionary under Name, and OnDestroy stops its tracks through AudioManager and
 * unregisters it, so Get only finds it between those two calls. Lookups by key use IndexOf, so
 * they scan the list.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[AddComponentMenu("Contoso/BeatBox/Audio Library")]
// Place in an empty GameObject's tree to create an audio library
public class AudioLibrary : MonoBehaviour
{
	public string _libName = string.Empty;

	[SerializeField]
	private bool _global = false;

	/// <summary>
	/// Must stay the same length as _values; Add and Remove change both lists at the same index so
	/// each key stays paired with its track.
	/// </summary>
	[SerializeField]
	private List<string> _keys = new List<string>();
	[SerializeField]
	private List<AudioTrack> _values = new List<AudioTrack>();

	private static Dictionary<string, AudioLibrary> globals = new Dictionary<string, AudioLibrary>();

	public string Name
	{
		get
		{
			// An empty _libName falls back to the GameObject's name only in play mode, so a
			// library with no name on an object called Drums registers as Drums.
			return (_libName == string.Empty && Application.isPlaying) ? gameObject.name : _libName;
		}
		
		set
		{
			_libName = value;
		}
	}

	public bool isGlobal { get { return _global; } }
	public List<string> keys
	{
		get { return _keys; }
	}
	public List<AudioTrack> values
	{
		get { return _values; }
	}

	public int Count
	{
		get { return _keys.Count; }
	}

	
	// If global library, put in dictionary
	void Start()
	{
		// Dictionary.Add throws if another live global library already uses the same Name, so
		// global names must be unique.
		if(isGlobal)
			globals.Add(Name, this);
	}

	public static AudioLibrary Get(string libName)
	{
		if(!globals.ContainsKey(libName))
			Debug.LogWarning("The Audio Library named \"" + libName + "\" was not found. Is it marked global?");
		try {
			return globals[libName];
		} catch {
			foreach(string s in globals.Keys)
				Debug.Log(s);
			Debug.LogError(libName + " - given key not in dictionary...probably");
			return globals[libName];
		}
	}
	
	public void Add(string key, AudioTrack val)
	{
		if(ContainsKey(key))
			throw new System.Exception("Key already exists.");
		_keys.Add(key);
		_values.Add(val);
	}
	
	public void Remove(string key)
	{
		// An absent key gives -1 and RemoveAt(-1) throws ArgumentOutOfRangeException, so the key
		// must be present.
		int index = _keys.IndexOf(key);
		_keys.RemoveAt(index);
		_values.RemoveAt(index);
	}
	
	public void StopAllTracks()
	{
		foreach(AudioTrack track in _values)
			AudioManager.StopAllSourcesPlayingTrack(track);
	}

	// Access tracks by key
	public IAudioInstructionSet this[string key]
	{
		get
		{
			Debug.Log("Playing " + key);
			return (IAudioInstructionSet)_values[_keys.IndexOf(key)];
		}
	}
	// Access tracks by index
	public AudioTrack this[int index]
	{
		get {
			return _values[index];
		}
	}

	public bool ContainsKey(string key)
	{
		return _keys.Contains(key);
	}

	// Make compatible with foreach
	public IEnumerator GetEnumerator()
	{
		for(int i = 0; i < _keys.Count; i++)
			yield return _values[i];
	}

	// Return array of key-value pairs
	public KeyValuePair<string, AudioTrack>[] GetKeyValuePairs()
	{
		List<KeyValuePair<string, AudioTrack>> kvps = new List<KeyValuePair<string, AudioTrack>>();
		for(int i = 0; i < Count; i++)
			kvps.Add(new KeyValuePair<string, AudioTrack>(_keys[i], _values[i]));

		return kvps.ToArray();
	}

	void OnDestroy()
	{
		StopAllTracks();
		if(globals != null && globals.ContainsKey(Name))
			globals.Remove(Name);
	}

	public static implicit operator Dictionary<string, AudioTrack>(AudioLibrary atl)
	{
		Dictionary<string, AudioTrack> dict = new Dictionary<string, AudioTrack>();

		for(int i = 0; i < atl.Count; i++)
			dict.Add(atl._keys[i], atl._values[i]);

		return dict;
	}
}
