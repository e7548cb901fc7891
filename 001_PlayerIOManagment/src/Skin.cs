/*
 * Skin article, applied without a bundle: Load maps the ID to a SkinType and assigns the skin
 * loader's materials straight to the mannequin's skin renderer. The renderer is looked up through
 * the Mannequin singleton on every access.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Skin : ClothingArticle {

	private SkinnedMeshRenderer _skinRenderer { get { return Singleton<Mannequin>.Instance.skinRenderer; } }
	public override ArticleType type => ArticleType.skin;

	private Skin oldSkin;

	public Skin() : base(string.Empty) {}

	public Skin(string name) : base(name) {}

	/// <summary>
	/// Goes straight to Load, unlike the clothing articles, because the result is applied
	/// synchronously.
	/// </summary>
	public Skin Apply(Skin oldSkin) {
		this.oldSkin = oldSkin;
		Load();
		return this;
	}

	public override void Apply() {
		// Uses the mannequin's current skin as the one to replace.
		Apply(Singleton<Mannequin>.Instance.skin);
	}

	public override void Load() {

		// The old skin is removed before the new one is chosen. Passing this skin itself skips
		// removal.
		if(oldSkin != null && oldSkin != this) {
			oldSkin.Remove();
			oldSkin = null;
		}

		DalvarenDebug.Log($"Loading file: Skin/{ID}", DalvarenDebug.Priority.Low);

		// An ID matching no case logs an error and keeps this BlueAlienSkin value.
		var skinType = SkinType.BlueAlienSkin;

		switch(ID) {
			case "skinLight":
				skinType = SkinType.LightSkin;
				break;
			case "skinMedium":
				skinType = SkinType.MediumSkin;
				break;
			case "skinDark":
				skinType = SkinType.DarkSkin;
				break;
			case "skinDark_02":
				skinType = SkinType.DarkerSkin;
				break;
			case "skinAlien":
				skinType = SkinType.BlueAlienSkin;
				break;
			case "skinAlien_02":
				skinType = SkinType.ZombieSkin;
				break;
			case "skinAlien_03":
				skinType = SkinType.GreenAlienSkin;
				break;
			case "skinAlien_04":
				skinType = SkinType.PinkAlienSkin;
				break;
			case "skinAlien_05":
				skinType = SkinType.RedAlienSkin;
				break;
			default:
				DalvarenDebug.LogError("Skin Error", DalvarenDebug.Priority.Always);
				break;
		}
		
		_skinRenderer.materials = ContentLoader.skinLoader.GetPlayerSkin(skinType, true);
	}

	public override void Unload() {
		DalvarenDebug.LogWarning("Not Implemented", DalvarenDebug.Priority.Low);
	}
}
