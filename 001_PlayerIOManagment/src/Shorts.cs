/*
 * Shorts article. Apply targets the mannequin's shorts renderer and requests the bundle. The
 * handler removes the previous shorts and installs the fixed material, and Unload empties the
 * materials and destroys the asset instance.
 */
using System;
using UnityEngine;

[Serializable]
public class Shorts : ClothingArticle {

	private Material material;

	private Shorts oldShorts;

	public override ArticleType type => ArticleType.shorts;

	public Shorts() : base(string.Empty) { }

	public Shorts(string name) : base(name) {}
	
	/// <summary>
	/// The old shorts stay on until the new asset has loaded.
	/// </summary>
	public Shorts Apply(Shorts oldShorts)
	{
		this.oldShorts = oldShorts;
		Apply();
		return this;
	}

	public override void Apply() {

		modifiedComponent = Singleton<Mannequin>.Instance.shortsRenderer;

		Load();
	}

	public override void Load() {

		BundleManager.Load(HandleLoaded
			, $"Clothing/Shorts/{ID}");
	}

	protected void HandleLoaded(AssetInfo info) {

		if(oldShorts != null && oldShorts != this) {
			oldShorts.Remove();
			oldShorts = null;
		}
		
		asset = info;
		material = AssetBundleShaderFix.FixShader((Material) info.Asset);
		
		if(modifiedComponent != null) {
			modifiedComponent.materials = new Material[] { material };
		}
	}

	public override void Unload() {
		// Needs modifiedComponent set by Apply, or it throws.
		modifiedComponent.materials = new Material[0];
		material = null;

		if(asset != null) {
			asset.DestroyInstance();
		}
		Resources.UnloadUnusedAssets();
	}
}
