/*
 * Shirt article. Apply targets the mannequin's shirt renderer, clears isLoaded and requests the
 * shirt bundle. HandleLoaded then removes the previous shirt and installs the fixed material, and
 * Unload empties the renderer's materials and destroys the asset instance.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Shirt : ClothingArticle {

	private Material _material;
	public Material material { get { return _material; } }

	public override ArticleType type => ArticleType.shirt;
	
	private Shirt oldShirt;

	public Shirt() : base(string.Empty) {}

	public Shirt(string name) : base(name) {}

	/// <summary>
	/// The old shirt is remembered, not removed, so it stays on until the new asset arrives.
	/// </summary>
	public Shirt Apply(Shirt oldShirt) {
		this.oldShirt = oldShirt;
		Apply();
		return this;
	}

	public override void Apply() {
		isLoaded = false;
		modifiedComponent = Singleton<Mannequin>.Instance.shirtRenderer;
		Load();
	}

	public override void Load() {
		DalvarenDebug.Log($"Loading shirt: Shirt/{ID}", DalvarenDebug.Priority.Low);
		BundleManager.Load(HandleLoaded
			, $"Clothing/Shirt/{ID}");
	}

	protected void HandleLoaded(AssetInfo info) {
		// Passing the same shirt as old skips removal, so it does not take itself off.
		if(oldShirt != null && oldShirt != this) {
			oldShirt.Remove();
			oldShirt = null;
		}
		asset = info;
		_material = AssetBundleShaderFix.FixShader((Material) info.Asset);
		
		if(modifiedComponent != null) {
			modifiedComponent.materials = new[] {_material};
		}
		isLoaded = true;
	}

	public override void Unload() {

		// modifiedComponent must already be set by Apply, or this throws.
		modifiedComponent.materials = new Material[0];
		_material = null;

		if(asset != null) {
			asset.DestroyInstance();
		}
		Resources.UnloadUnusedAssets();
		isLoaded = false;
	}
}
