/*
 * Dresses the "Challenger" mannequin from a JSON outfit string. For each clothing type, LoadOutfit
 * asks BundleManager for "Clothing/<Type>/<id>", using the outfit's ID or the catalogue default,
 * and a per-type handler applies the asset when it is delivered. Shirt, shorts and socks arrive as
 * materials that replace those of the existing body renderers. Shoes may be a material or a
 * skinned prefab whose bones are rebound by name onto the mannequin skeleton, and hair is handled
 * the same prefab way. Skin is set directly from the skin loader. Awake caches the renderers and
 * the skin's original materials, which ResetOutfit restores after Unload.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Utils;

public class ChallengerMannequin : Singleton<ChallengerMannequin> {
	public GameObject mannequinRoot;

	public Transform challenger;

	/// <summary>
	/// Builds a fresh array of every ArticleType on each access.
	/// </summary>
	public ArticleType[] articleTypes { get { return (ArticleType[])System.Enum.GetValues(typeof(ArticleType)); } }

	private BallStyle _ball;

	/// <summary>
	/// Instantiated shoe and hair prefabs are kept here so Unload can destroy them.
	/// </summary>
	private GameObject shoesObj;
	private AssetInfo shoesAsset;
	private GameObject hairObj;
	private AssetInfo hairAsset;

	public SkinnedMeshRenderer shirtRenderer;
	public SkinnedMeshRenderer shortsRenderer;
	public SkinnedMeshRenderer socksRenderer;
	public SkinnedMeshRenderer shoesRenderer;
	/// <summary>
	/// Awake does not look this up. It is set only when a hair prefab loads, and Unload destroys
	/// its object.
	/// </summary>
	public SkinnedMeshRenderer hairRenderer;
	public SkinnedMeshRenderer skinRenderer;
	public MeshRenderer ballRenderer;

	/// <summary>
	/// The skin renderer's materials as they were at Awake. ResetOutfit puts them back on all five
	/// body renderers.
	/// </summary>
	private Material[] startupMaterials;

	void Awake()
	{
		RegisterSingleton(this);
		// Looks for a sibling named "Challenger" under this object's parent. If it is absent,
		// every Find below throws.
		if(challenger == null) {
			challenger = this.transform.parent.Find("Challenger");
		}

		if(shirtRenderer == null) {
			// The as-cast gives null when the child's renderer is not a SkinnedMeshRenderer.
			shirtRenderer = challenger.Find("Shirt_Geo").renderer as SkinnedMeshRenderer;
		}

		if(shortsRenderer == null) {
			shortsRenderer = challenger.Find("Pants_Geo").renderer as SkinnedMeshRenderer;
		}
		
		if(socksRenderer == null) {
			socksRenderer = challenger.Find("Socks_Geo").renderer as SkinnedMeshRenderer;
		}

		if(shoesRenderer == null) {
			shoesRenderer = challenger.Find("Shoe_Geo").renderer as SkinnedMeshRenderer;
		}

		if(skinRenderer == null) {
			skinRenderer = challenger.Find("Player_Geo").renderer as SkinnedMeshRenderer;
		}

		if(mannequinRoot == null) {
			mannequinRoot = challenger.Find("ROOT").gameObject;
		}

		// Must run after skinRenderer is resolved, since it snapshots that renderer's materials.
		startupMaterials = skinRenderer.materials;
	}

	/// <summary>
	/// Destroys the prefab shoes and hair. It points shoesRenderer back at the built-in Shoe_Geo
	/// mesh, because HandleShoesLoaded replaces the field with the prefab's renderer.
	/// </summary>
	public void Unload()
	{
		// shoes
		if(shoesObj != null) {
			GameObject.Destroy(shoesObj);
			shoesObj = null;
			if(shoesAsset != null) {
				shoesAsset = null;
			}
			shoesRenderer = challenger.Find("Shoe_Geo").renderer as SkinnedMeshRenderer;
		}

		// hair
		if(hairObj != null) {
			GameObject.Destroy(hairObj);
			hairObj = null;
			if(hairAsset != null) {
				hairAsset = null;
			}
		}

		// hairRenderer lives on the instantiated hair, so its object is destroyed and the field
		// cleared, even when hairObj was already null.
		if(hairRenderer != null) {
			GameObject.Destroy(hairRenderer.gameObject);
			hairRenderer = null;
		}

		// Frees assets left unreferenced by the destroys above.
		Resources.UnloadUnusedAssets();
	}

	public void ResetOutfit() {
		// Unload comes first so shoesRenderer is Shoe_Geo again before its materials are reset.
		Unload();
		skinRenderer.materials = startupMaterials;
		shirtRenderer.materials = startupMaterials;
		shoesRenderer.materials = startupMaterials;
		shortsRenderer.materials = startupMaterials;
		socksRenderer.materials = startupMaterials;
	}

	/// <summary>
	/// Keys are each ArticleType's integer value as a string: a type with value 2 is read from key
	/// "2". Invalid JSON, or JSON that is not an object, leaves outfitData null, so every type
	/// falls back to the catalogue default.
	/// </summary>
	public void LoadOutfit(string rawOutfit) {
		var outfitData = MiniJSON.jsonDecode(rawOutfit) as Hashtable;

		if(outfitData != null && outfitData.ContainsKey((int) ArticleType.shirt + "")) {
			BundleManager.Load(HandleShirtLoaded, "Clothing/Shirt/" + outfitData[(int) ArticleType.shirt + ""]);
		}
		else {
			var article = CatalogueManager.GetDefaultArticleByType(ArticleType.shirt);
			BundleManager.Load(HandleShirtLoaded, $"Clothing/Shirt/{article.ID}");
		}

		if(outfitData != null && outfitData.ContainsKey((int) ArticleType.shorts + "")) {
			BundleManager.Load(HandleShortsLoaded, "Clothing/Shorts/" + outfitData[(int) ArticleType.shorts + ""]);
		}
		else {
			var article = CatalogueManager.GetDefaultArticleByType(ArticleType.shorts);
			BundleManager.Load(HandleShortsLoaded, $"Clothing/Shorts/{article.ID}");
		}

		if(outfitData != null && outfitData.ContainsKey((int) ArticleType.socks + "")) {
			BundleManager.Load(HandleSocksLoaded, "Clothing/Socks/" + outfitData[(int) ArticleType.socks + ""]);
		}
		else {
			var article = CatalogueManager.GetDefaultArticleByType(ArticleType.socks);
			BundleManager.Load(HandleSocksLoaded, $"Clothing/Socks/{article.ID}");
		}

		if(outfitData != null && outfitData.ContainsKey((int) ArticleType.shoes + "")) {
			BundleManager.Load(HandleShoesLoaded, "Clothing/Shoes/" + outfitData[(int) ArticleType.shoes + ""]);
		}
		else {
			var article = CatalogueManager.GetDefaultArticleByType(ArticleType.shoes);
			BundleManager.Load(HandleShoesLoaded, $"Clothing/Shoes/{article.ID}");
		}

		if(outfitData != null && outfitData.ContainsKey((int) ArticleType.hair + "")) {
			BundleManager.Load(HandleHairLoaded, "Clothing/Hair/" + outfitData[(int) ArticleType.hair + ""]);
		}
		else {
			var article = CatalogueManager.GetDefaultArticleByType(ArticleType.hair);
			BundleManager.Load(HandleHairLoaded, $"Clothing/Hair/{article.ID}");
		}

		// Stays MediumSkin when the stored or default skin ID matches no case; the default branch
		// only logs.
		var skinType = SkinType.MediumSkin;

		if(outfitData != null && outfitData.ContainsKey((int) ArticleType.skin + "")) {
			switch(outfitData[(int) ArticleType.skin + ""].ToString()) {
				case "skinLight":
					skinType = SkinType.LightSkin;;
					break;
				case "skinMedium":
					skinType = SkinType.MediumSkin;;
					break;
				case "skinDark":
					skinType = SkinType.DarkSkin;;
					break;
				case "skinDark_02":
					skinType = SkinType.DarkerSkin;;
					break;
				case "skinAlien":
					skinType = SkinType.BlueAlienSkin;;
					break;
				case "skinAlien_02":
					skinType = SkinType.ZombieSkin;;
					break;
				case "skinAlien_03":
					skinType = SkinType.GreenAlienSkin;;
					break;
				case "skinAlien_04":
					skinType = SkinType.PinkAlienSkin;;
					break;
				case "skinAlien_05":
					skinType = SkinType.RedAlienSkin;;
					break;
				default:
					DalvarenDebug.LogError("Skin Error", DalvarenDebug.Priority.Always);
					break;
			}
		}
		else {
			var article =  CatalogueManager.GetDefaultArticleByType(ArticleType.skin);
			switch(article.ID) {
				case "skinLight":
					skinType = SkinType.LightSkin;;
					break;
				case "skinMedium":
					skinType = SkinType.MediumSkin;;
					break;
				case "skinDark":
					skinType = SkinType.DarkSkin;;
					break;
				case "skinDark_02":
					skinType = SkinType.DarkerSkin;;
					break;
				case "skinAlien":
					skinType = SkinType.BlueAlienSkin;;
					break;
				case "skinAlien_02":
					skinType = SkinType.ZombieSkin;;
					break;
				case "skinAlien_03":
					skinType = SkinType.GreenAlienSkin;;
					break;
				case "skinAlien_04":
					skinType = SkinType.PinkAlienSkin;;
					break;
				case "skinAlien_05":
					skinType = SkinType.RedAlienSkin;;
					break;
				default:
					DalvarenDebug.LogError("Skin Error", DalvarenDebug.Priority.Always);
					break;
			}
		}
		// Skin needs no bundle; the loader's materials are assigned at once.
		skinRenderer.materials = ContentLoader.skinLoader.GetPlayerSkin(skinType, true);
	}

	/// <summary>
	/// The asset must be a Material, or the cast throws.
	/// </summary>
	private void HandleShirtLoaded(AssetInfo info) {
		info.Instantiate();

		var material = AssetBundleShaderFix.FixShader((Material)info.Asset);

		shirtRenderer.materials = new[] { material };
	}

	private void HandleShoesLoaded(AssetInfo info) {

		// An exact Material type selects the material path. Anything else is treated as an
		// instantiable GameObject.
		if(info.Asset.GetType() == typeof(Material)) {
			var material = AssetBundleShaderFix.FixShader((Material)info.Asset);
			shoesRenderer.materials = new[] { material };
			shoesRenderer.enabled = true;
		}
		else {

			shoesAsset = info;
			// Hides the built-in shoe mesh before the prefab's renderer takes over the
			// shoesRenderer field.
			shoesRenderer.enabled = false;
			shoesObj = (GameObject) info.Instantiate();

			if(shoesObj != null) {
				shoesRenderer = shoesObj.GetComponentInChildren<SkinnedMeshRenderer>();
				if(shoesRenderer != null) {
					// Keeps the mesh skinned and its bounds recomputed even when it is judged
					// offscreen.
					shoesRenderer.updateWhenOffscreen = true;
					var meshBones = new List<string>();

					foreach(var transform in shoesRenderer.bones) {
						meshBones.Add(transform.name);
					}

					// For each bone name in mesh order, takes the first mannequin transform with
					// that name. With bones [Hip, Foot_L], the result is the mannequin's Hip and
					// then its Foot_L. A name with no match adds nothing, so the array can end up
					// shorter than the mesh's list.
					var newArticleBones = new List<Transform>();
					var mannequinTransforms = Singleton<ChallengerMannequin>.Instance.mannequinRoot.GetComponentsInChildren<Transform>();

					foreach(string bone in meshBones) {
						foreach(Transform transform in mannequinTransforms) {
							if(transform.name != bone) {
								continue;
							}
							newArticleBones.Add(transform);
							break;
						}
					}

					shoesRenderer.bones = newArticleBones.ToArray();
					shoesRenderer.enabled = true;
				}
			}
		}
	}

	private void HandleHairLoaded(AssetInfo info) {
		// Texture assets are skipped entirely; anything else is instantiated as a hair prefab.
		if(!(info.Asset is Texture)) {
			hairAsset = info;
			if(hairRenderer != null) {
				// The previous hair renderer is only disabled here, not destroyed.
				hairRenderer.enabled = false;
			}

			hairObj = (GameObject) info.Instantiate();

			if(hairObj != null) {
				hairRenderer = hairObj.GetComponentInChildren<SkinnedMeshRenderer>();

				if(hairRenderer != null) {
					hairRenderer.updateWhenOffscreen = true;
					var meshBones = new List<string>();

					foreach(var transform in hairRenderer.bones) {
						meshBones.Add(transform.name);
					}

					// Same name-based bone rebinding as for the shoes.
					var newBones = new List<Transform>();
					var mannequinTransforms = Singleton<ChallengerMannequin>.Instance.mannequinRoot.GetComponentsInChildren<Transform>();

					foreach(string bone in meshBones) {
						foreach(Transform transform in mannequinTransforms) {
							if(transform.name != bone) {
								continue;
							}
							newBones.Add(transform);
							break;
						}
					}

					hairRenderer.bones = newBones.ToArray();
					hairRenderer.enabled = true;
				}
			}
		}
	}

	/// <summary>
	/// Same flow as the shirt: the asset must be a Material.
	/// </summary>
	private void HandleShortsLoaded(AssetInfo info) {
		info.Instantiate();

		var material = AssetBundleShaderFix.FixShader((Material)info.Asset);

		shortsRenderer.materials = new[] { material };
	}

	private void HandleSocksLoaded(AssetInfo info) {
		info.Instantiate();

		var material = AssetBundleShaderFix.FixShader((Material)info.Asset);

		socksRenderer.materials = new[] { material };
	}
}
