/*
 * Shoes article, which can be a material or a skinned prefab. Apply targets the mannequin's shoe
 * renderer and requests the bundle. On load, the previous shoes are removed. A Material replaces
 * the renderer's materials; a prefab is instantiated, the built-in shoe renderer is hidden, and
 * modifiedComponent switches to the prefab's SkinnedMeshRenderer. StartAttach then rebinds that
 * renderer's bones by name onto mannequinRoot's transforms.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Shoes : ClothingArticle {

	private Material material;
	private GameObject obj;
	private Shoes oldShoes;

	public override ArticleType type => ArticleType.shoes;

	public Shoes() : base(string.Empty) {}

	public Shoes(string name) : base(name) {}

	public Shoes Apply(Shoes oldShoes) {
		this.oldShoes = oldShoes;
		Apply();
		return this;
	}

	public override void Apply() {
		modifiedComponent = Singleton<Mannequin>.Instance.shoesRenderer;
		Load();
	}

	public override void Load() {
		BundleManager.Load(HandleLoaded
			, $"Clothing/Shoes/{ID}");
	}

	protected void HandleLoaded(AssetInfo info) {
		if(oldShoes != null && oldShoes != this) {
			oldShoes.Remove();
			oldShoes = null;
		}
		asset = info;
		// An exact type match decides the path: a Material subclass would take the prefab branch.
		if(info.Asset.GetType() == typeof(Material)) {
			material = AssetBundleShaderFix.FixShader((Material) info.Asset);
			if(modifiedComponent != null) {
				modifiedComponent.materials = new[] {material};
				modifiedComponent.enabled = true;
			}

		}else {
			// modifiedComponent must be set by Apply here. If no renderer is found in the prefab,
			// the built-in one stays disabled.
			modifiedComponent.enabled = false;
			obj = (GameObject) info.Instantiate();
			if(obj != null) {
				modifiedComponent = obj.GetComponentInChildren<SkinnedMeshRenderer>();
				if(modifiedComponent != null) {
					modifiedComponent.updateWhenOffscreen = true;
					StartAttach();
				} else {
					DalvarenDebug.LogWarning("No Skinned Mesh Renderers found. Ignoring article application :: Object has "
					+ obj.GetComponentsInChildren<Transform>().Length + " children.", DalvarenDebug.Priority.Low);
				}
			}
		}
	}

	public override void Unload() {

		// Only prefab shoes set obj, so material shoes return here untouched.
		if(obj == null) {
			return;
		}

		material = null;
		obj = null;

		if(asset != null) {
			asset.DestroyInstance();
		}

		Resources.UnloadUnusedAssets();
	}

	private void StartAttach() {

		var meshBones = new List<string>();

		foreach (var transform in modifiedComponent.bones) {
			meshBones.Add(transform.name);
		}

		LinkBones(meshBones);
	}


	/// <summary>
	/// Each mesh bone name takes the first transform with that name under mannequinRoot, in mesh
	/// order. Unmatched names are dropped, so the bone array can be shorter than the original.
	/// </summary>
	private void LinkBones(List<string> meshBones) {
		var newBones = new List<Transform>();
		var mannequinTransforms = mannequinRoot.GetComponentsInChildren<Transform>();

		foreach (string bone in meshBones) {
			foreach (Transform transform in mannequinTransforms) {
				if(transform.name != bone) {
					continue;
				}
				newBones.Add(transform);
				break;
			}
		}

		modifiedComponent.bones = newBones.ToArray();
		modifiedComponent.enabled = true;
	}

	private void UnlinkBones() {
		
	}
}
