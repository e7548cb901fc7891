/*
 * Holds one static instance for each type argument T, which the object sets with RegisterSingleton
 * at startup. Instance logs an error but still returns the unset value if nothing has registered.
 */
using UnityEngine;

public class Singleton<T> : MonoBehaviour {

	private static T _instance;
	
	public static T Instance {
		get {
			if(_instance == null) {
				DalvarenDebug.LogError(typeof(T).Name.ToString() + " singleton error!  Make sure you run RegisterSingleton at object startup and that an object in your scene is running your intended singleton!", DalvarenDebug.Priority.Always);
				return _instance;
			} else
				return _instance;
		}
	}

	public void RegisterSingleton(T instance) {
		_instance = instance;
	}
	
}
