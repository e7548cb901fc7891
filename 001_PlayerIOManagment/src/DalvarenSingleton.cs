/*
 * Lazily created single-instance component base whose Instance getter builds a "[TypeName]"
 * GameObject on first use.
 */
using UnityEngine;

public class DalvarenSingleton<T> : MonoBehaviour where T : Component
{
	private static T _instance;
	protected internal static T Instance
	{
		get
		{
			if( _instance == null )
			{
				_instance = CreateInstance<T>();
			}
			return _instance;
		}
	}
	

	private static T CreateInstance<T>() where T : Component
	{
		GameObject gameObject	= new GameObject( "[" + typeof(T) + "]" );
		// AddComponent runs Awake before _instance is assigned, so the created object survives its
		// own Awake check.
		return (T)gameObject.AddComponent( typeof(T) );
	}

    public virtual void Awake()
	{
		// A later copy destroys its whole GameObject, not just this component.
		if( _instance != null )
		{            		
			Debug.LogWarning( "Singleton error! - To many singletons" );
			Destroy( gameObject );
		    return;
		}
		_instance = this as T;
	}
}
