/*
 * Creates and tracks one blob shadow per target transform. A request instantiates the prefab,
 * initializes it with the size registered for its type, parents it under ContentLoader's content
 * parent and stores it keyed by the target. Revoking removes that entry and destroys the shadow
 * while playing.
 */
using UnityEngine;
using System.Collections.Generic;

public class BlobShadowManager : Singleton<BlobShadowManager> {

	public enum BlobShadowType
	{
		Player,
		Ball,
		LargeObject
	}

	public Dictionary<BlobShadowType, Vector3> shadowSizes;

	public GameObject BlobShadowPrefab;

	public Dictionary<Transform, BlobShadow> registeredShadows;

	int shadowCount;
	
	void Awake() {
		RegisterSingleton(this);
		registeredShadows = new Dictionary<Transform, BlobShadow>();
		shadowSizes = new Dictionary<BlobShadowType, Vector3>();
		shadowSizes.Add(BlobShadowType.Ball, new Vector3(.645f, .645f, .645f));
        shadowSizes.Add(BlobShadowType.LargeObject, new Vector3(2.5f, 2.5f, 2.5f));
        shadowSizes.Add(BlobShadowType.Player, new Vector3(1.655f, 1.655f, 1.655f));
	}
	
	/// <summary>
	/// The ground height defaults to 0.015 when not given.
	/// </summary>
	public static void RequestShadow(BlobShadowType type, Transform target, bool useInitialPosition, float manualGroundHeight = 0.015f) { 
		Instance._RequestShadow(type, target, useInitialPosition, manualGroundHeight); 
	}
	public void _RequestShadow(BlobShadowType type, Transform target, bool useInitialPosition, float manualGroundHeight) { 
		shadowCount += 1;
		var blobGO = Instantiate(BlobShadowPrefab) as GameObject;
		BlobShadow blobShadow = blobGO.GetComponent<BlobShadow>();
		
		blobShadow.Initialize(shadowSizes[type], target, useInitialPosition, manualGroundHeight);
		
		blobShadow.transform.parent = ContentLoader.Instance.contentParent;
		// Dictionary.Add throws for a target that already has a shadow, after the new shadow has
		// been created and counted.
		registeredShadows.Add(target, blobShadow);
	}
	
	
	
	public static void RevokeShadow(Transform target) { 
		Instance._RevokeShadow(target); 
	}
	void _RevokeShadow(Transform t) { 
        // Update the shadow count
        shadowCount--;
		
		// assert that this transform has a shadow registered. if so, remove from the dictionary
        DalvarenDebug.Assert(shadowCount >= 0);
        BlobShadow bs;
        // The count drops even when the target has no shadow registered; the asserts only report,
        // so the method carries on and destroys nothing in that case.
        bool hasShadow = registeredShadows.TryGetValue(t, out bs);
        DalvarenDebug.Assert(hasShadow, t.name + " does not have a shadow");
        DalvarenDebug.Assert(bs != null, t.name + " shadow is null");
        
		if(hasShadow) {
			registeredShadows.Remove(t);
    	}
        
		// Kill the shadow gameObject
		if (Application.isPlaying && bs != null)
			Destroy(bs.gameObject);
	}
    
}
