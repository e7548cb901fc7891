/*
 * Implements the concrete article kinds that act on the character model held by the Mannequin
 * singleton. BallStyle only records and clears the ball renderer, because its Load and Unload have
 * no body here. Hair loads its model from a bundle through a callback. Only when that asset
 * arrives does it remove the previously worn hair, instantiate the new model and rebind its
 * skinned mesh to the mannequin's bones by name. ClothingArticle is an abstract base for skinned
 * clothing that shares the renderer field, the mannequin root and the Remove sequence.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

#region Articles

//note: reference type, INTENTIONAL, MUST BE. to make this a struct will hosed EVERYTHING
[Serializable]
public class BallStyle : AbstractArticle {
	#region Fields
	MeshRenderer modifiedComponent;
	Material material;
	#endregion
	
	public override ArticleType type {
		get {
			return ArticleType.ball;
		}
	}
	
	#region Constructors
	public BallStyle() : this(string.Empty) {
	}
	public BallStyle(string name) : base(name) {
	}
	#endregion
	
	#region Methods
	public override void Apply() { 
		// The renderer is read when Apply runs, so the Mannequin singleton must be registered by
		// then.
		modifiedComponent = Singleton<Mannequin>.Instance.ballRenderer;
		Load();
	}
	public override void Remove() { 
		Unload();
		modifiedComponent = null;
	}
	public override void Load() { 
	}
	public override void Unload() { 
	}
	#endregion
}

[System.Serializable]
/// <summary>
/// Clothing Model. Holds all critical information to manipulate
/// a GameObject as a clothing.
/// The clothing class handles the Instantiation, deletion, and any other
/// object-oriented methods relevant to that clothing object.
/// </summary>
public abstract class ClothingArticle : AbstractArticle {
	#region Fields
	protected SkinnedMeshRenderer modifiedComponent = null;
	#endregion

	#region Constructors
	public ClothingArticle() { }
	
	public ClothingArticle(string name) : base (name) {
		
	}
	#endregion
	
	#region Props
	/// <summary>
	/// Reads the mannequin root on every access, so it follows whatever instance is registered at
	/// the time.
	/// </summary>
	protected GameObject mannequinRoot {
		get {
			return Singleton<Mannequin>.Instance.mannequinRoot;
		}
	}
	#endregion
	
	#region Methods
	public override void Remove() { 
		Unload(); 
		modifiedComponent = null;
	}
	#region getters
	public SkinnedMeshRenderer GetSkinnedMeshRenderer() { 
		return modifiedComponent;
	}
	#endregion
	#endregion
}

/// <summary>
/// Defines a hair clothing.
/// </summary>
[Serializable]
public class Hair : AbstractArticle {
	#region Fields
	GameObject obj; 
	SkinnedMeshRenderer modifiedComponent;
	/// <summary>
	/// Holds the hair being replaced, which is removed in HandleLoaded and not in Apply, so the old
	/// hair stays visible while the new one loads.
	/// </summary>
	Hair oldHair;
	#endregion
	
	#region Props
	public override ArticleType type {
		get {
			return ArticleType.hair;
		}
	}
	#endregion

	#region Constructors
	public Hair() : this(string.Empty) { }
	
	public Hair(string name) : base (name) {
		
	}
	#endregion
	
	#region Methods
	public Hair Apply(Hair oldHair) {
		this.oldHair = oldHair;
		Apply();
		
		return this;
	}
	
	public override void Apply() { 
		Load();
	}
	
	public override void Remove() { 
		// Order matters here: UnlinkBones needs modifiedComponent, and Unload sets it to null.
		UnlinkBones(); 
		Unload();
	}
	
	public override void Load() {
		DalvarenDebug.Log("Loading hair: Hair/"+ID, DalvarenDebug.Priority.Low);
		
		// The load finishes in HandleLoaded, so nothing about the new hair exists yet when this
		// returns.
		BundleManager.Load(HandleLoaded, "Clothing/Hair/"+ID);
	}
	
	#region Loading Helpers
	protected void HandleLoaded(AssetInfo info) {
		// Hair applied over itself removes its earlier instance too, before the new one is made.
		if(oldHair != null) {
			oldHair.Remove();
			oldHair = null;
		}
		asset = info;
		obj = (GameObject)info.Instantiate();
		modifiedComponent = obj.GetComponentInChildren<SkinnedMeshRenderer>();
		
		// in the case of a modified clothing which is NOT visible per se (cloth?) we still want to return
		if(modifiedComponent != null) {
			// Bounds are recomputed every frame even while offscreen, so the mesh is not culled by
			// stale bounds after its bones are moved to the mannequin.
			modifiedComponent.updateWhenOffscreen = true;
			StartAttach();
		}
		else
			DalvarenDebug.LogWarning("No Skinned Mesh Renderers found. Ignoring article application :: Object has " + obj.GetComponentsInChildren<Transform>().Length + " children.", DalvarenDebug.Priority.Low);
	}
	#endregion
	
	public override void Unload() { 
		modifiedComponent = null;
		obj = null;
		
		if(asset != null) {
			asset.DestroyInstance();
		}
		
		// This frees assets that nothing references any more, including the hair asset once its
		// instance is destroyed above.
		Resources.UnloadUnusedAssets();
	}
	
	#region Body Attachment Helpers
	/// <summary>
	/// Starts the attach bones.
	/// </summary>
	void StartAttach() {
		List<string> boneNames = new List<string>();

		// Names are collected in the mesh's own bone order, and LinkBones keeps that order, which
		// matters because the mesh's bone weights refer to bones by position.
		foreach (Transform bone in modifiedComponent.bones) {
			boneNames.Add(bone.name);
		}
		LinkBones(boneNames);
	}
	
	void LinkBones(List<string> meshBones) {
		List<Transform> skeletonBones = new List<Transform>();
		Transform[] newBones = Singleton<Mannequin>.Instance.mannequinRoot.GetComponentsInChildren<Transform>();
		foreach (string meshBoneName in meshBones) {
			
			// The first transform with a matching name wins, in the order GetComponentsInChildren
			// returns them, which includes the root itself.
			foreach (Transform newBone in newBones) {
				if(newBone.name != meshBoneName) continue;
				
				skeletonBones.Add(newBone);	
				break;
			}
		}
		
		modifiedComponent.bones = skeletonBones.ToArray();
		modifiedComponent.enabled = true;
	}
	/// <summary>
	/// Clears links to bone so you can re-set the bones to something else.
	/// This is a must for any cloth removal.
	/// </summary>
	void UnlinkBones() {
		if(modifiedComponent == null) return;
		
		modifiedComponent.bones = null;
		modifiedComponent.enabled = false;
	}
	#endregion
	#endregion
}
#endregion // prefab resembling classes
