/*
 * Socks article. Apply targets the mannequin's socks renderer and requests the bundle. The handler
 * removes the previous socks and installs the fixed material, and Unload empties the materials and
 * destroys the asset instance.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Socks : ClothingArticle {

	private Material material;
	private Socks oldSocks;

	public override ArticleType type => ArticleType.socks;

	public Socks(): base(string.Empty) {}

	public Socks(string name) : base(name) {}

	/// <summary>
	/// The old socks stay on until the new asset has loaded.
	/// </summary>
	public Socks Apply(Socks oldSocks)
	{
		this.oldSocks = oldSocks;
		Apply();
		return this;
	}

	public override void Apply() {

		modifiedComponent = Singleton<Mannequin>.Instance.socksRenderer;

		Load();
	}

	public override void Load() {
		BundleManager.Load(HandleLoaded, $"Clothing/Socks/{ID}");
	}

	private void HandleLoaded(AssetInfo info) {

		if(oldSocks != null && oldSocks != this) {
			oldSocks.Remove();
			oldSocks = null;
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
