/*
 * Loads the art the game keeps in asset bundles (clothing, stage models) by path and hands it
 * over as an AssetInfo. The bundles' art is the engine's: Resources gives a placeholder.
 */
using UnityEngine;
using System;

public static class BundleManager {
	public static void Load(Action<AssetInfo> onLoaded, string path) {
		// The clothes' bundles hold materials (boots may hold a model), the skin's a texture, the rest models.
		Type type = path.StartsWith("Clothing/Hair/") || !path.StartsWith("Clothing/") ? typeof(GameObject) : path.StartsWith("Clothing/Skin/") ? typeof(Texture2D) : typeof(Material);
		onLoaded(new AssetInfo(Resources.Load(path, type)));
	}
}

// A loaded asset and the one instance the game makes of it.
[Serializable]
public class AssetInfo {
	private UnityEngine.Object _instance;

	public AssetInfo(UnityEngine.Object asset) {
		Asset = asset;
	}

	public UnityEngine.Object Asset { get; private set; }

	public UnityEngine.Object Instantiate() {
		_instance = UnityEngine.Object.Instantiate(Asset);
		return _instance;
	}

	public void DestroyInstance() {
		if(_instance != null)
			UnityEngine.Object.Destroy(_instance);
		_instance = null;
	}
}
