/*
 * Static lookups over the registered instance's article catalogue, plus helpers for the icon
 * atlases. GetArticleByID resolves an article by type and ID, or falls back to that type's default
 * when the ID is null or empty. The single-argument overload searches every article type for a
 * bare ID. GetAtlasName maps an article type to an atlas resource name, and LoadAtlas pulls a
 * UIAtlas out of a Resources prefab. Awake must have registered the singleton before any catalogue
 * lookup runs, because those lookups all go through Instance.
 */
using System;
using UnityEngine;


public class CatalogueManager : Singleton<CatalogueManager> {

	public ArticleCatalogue articleCatalogue;
	public VaultCatalogue vaultCatalogue;

	/// <summary>
	/// The catalogue is read through Instance on every access, so this throws if no
	/// CatalogueManager has been registered yet.
	/// </summary>
	public static ArticleCatalogue ArticleCatalogue { get { return Singleton<CatalogueManager>.Instance.articleCatalogue.ReadOnlyCopy; } }

	public static string assetPath = "Atlases/";
	public static string shirtsAtlas = "UIAtlas_Icons_Shirts_A";
	public static string shoesAtlas = "UIAtlas_Icons_Shoes_A";
	public static string shortsAtlas = "UIAtlas_Icons_Shorts_A";
	public static string socksAtlas = "UIAtlas_Icons_Socks_A";
	public static string hairAtlas = "UIAtlas_Icons_Hair_A";
	public static string skinAtlas = "UIAtlas_Icons_Skin_A";

	public static string outfitAtlas = "UIAtlas_Icons_Countries_A";

	void Awake()
	{
		RegisterSingleton(this);
	}

	/// <summary>
	/// A null or empty ID never reaches the catalogue; it yields the type's default article
	/// instead.
	/// </summary>
	public static AbstractArticle GetArticleByID(ArticleType type, string articleID) {
		if(string.IsNullOrEmpty(articleID)) {
			return GetDefaultArticleByType(type);
		}
		return ArticleCatalogue.GetArticle(type, articleID); // a copy, as the default is: what is worn loads art into it
	}

	/// <summary>
	/// Tries each ArticleType in enum order and stops at the first non-null result. A null or empty
	/// idString therefore gets the first type's default article.
	/// </summary>
	public static AbstractArticle GetArticleByID(string idString) {
		var types = (ArticleType[])System.Enum.GetValues(typeof(ArticleType));

		foreach (var type in types) {
			var article = GetArticleByID(type, idString);
			if(article != null) {
				return article;
			}
		}
		return null;
	}

	public static AbstractArticle GetDefaultArticleByType(ArticleType type) {
		// The default index comes from the catalogue itself and is then used to index the per-type
		// collection in ReadOnlyCopy.
		var defaultIndex = Singleton<CatalogueManager>.Instance.articleCatalogue.GetDefaultItem(type);

		DalvarenDebug.Log($"Loading default item with index {defaultIndex}", DalvarenDebug.Priority.Low);
		return Singleton<CatalogueManager>.Instance.articleCatalogue.ReadOnlyCopy[type][defaultIndex];
	}

	/// <summary>
	/// Only six types have atlases here. Any other type logs an error and returns an empty string.
	/// </summary>
	public static string GetAtlasName(ArticleType type) {
		switch (type)
		{
			case ArticleType.shirt:
				return shirtsAtlas;
			case ArticleType.shoes:
				return shoesAtlas;
			case ArticleType.shorts:
				return shortsAtlas;
			case ArticleType.socks:
				return socksAtlas;
			case ArticleType.hair:
				return hairAtlas;
			case ArticleType.skin:
				return skinAtlas;
			default:
				DalvarenDebug.LogError("Couldn't find the article type passed in", DalvarenDebug.Priority.Always);
				return string.Empty;
		}
	}

	public static UIAtlas LoadAtlas(string path) {
		// The path must name a Resources prefab with a UIAtlas component. Resources.Load returns
		// null for a missing path, and the GetComponent call then fails.
		var atlasFile = (GameObject) Resources.Load(path, typeof(GameObject));
		return atlasFile.GetComponent<UIAtlas>();
	}
}
