/*
 * Stores the game's articles in one list per category and serves them by ArticleType through an
 * indexer that returns a fresh array copy. Localization works in two directions: GetLocData emits
 * a name entry and an info entry for every article so the text can be collected, and Localize
 * replaces each article's name and info in place with the result of L.C. Editing helpers add,
 * remove and clear list entries. Lookups find an article by ID or find the index of the default
 * item. Ball styles take part in indexing, lookup and listing but in neither localization pass.
 */
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using Dalvaren.Loc;

/// <summary>
/// A Clean way to store articles (Models, Materials, Audio) together.
/// Manage resources and update listings for the store, character creator, and more.
/// </summary>
[System.Serializable]
public class ArticleCatalogue : ReadOnlyScriptableObject<ArticleCatalogue>, ILocalizedObject {	
	
	public List<Shirt> shirts;
	public List<Shorts> shorts;
	public List<Socks> socks;
	public List<Shoes> shoes;
	public List<Hair> hair;
	public List<BallStyle> balls;
	public List<Skin> skins;
	
	/// <summary>
	/// Run resource allocation
	/// </summary>
	public ArticleCatalogue() { 
		DalvarenDebug.Log("creating catalogue", DalvarenDebug.Priority.VeryLow);
		// Every category starts as an empty, non-null list, so the loops in this class can walk
		// them without null checks.
		this.shirts =  new List<Shirt>();
		this.shorts =  new List<Shorts>();
		this.socks =  new List<Socks>();
		this.shoes =  new List<Shoes>();
		this.hair =  new List<Hair>();
		this.balls =  new List<BallStyle>();
		this.skins = new List<Skin>();
	}
	
	public void Localize() {
		foreach(var item in this.shirts) {
			// The stored strings are overwritten with the result of L.C, so after this call name
			// and info hold the converted text and not the original keys.
			item.info = L.C(item.info);
			item.name = L.C(item.name);
		}
		foreach(var item in this.shorts) {
			item.info = L.C(item.info);
			item.name = L.C(item.name);
		}
		foreach(var item in this.shoes) {
			item.info = L.C(item.info);
			item.name = L.C(item.name);
		}
		foreach(var item in this.socks) {
			item.info = L.C(item.info);
			item.name = L.C(item.name);
		}
		foreach(var item in this.hair) {
			item.info = L.C(item.info);
			item.name = L.C(item.name);
		}
		foreach(var item in this.skins) {
			item.info = L.C(item.info);
			item.name = L.C(item.name);
		}
	}
	
	public List<LocHelperEntry> GetLocData() {
		// Entries come in category order shirts, shorts, socks, shoes, hair, skins, with two
		// entries per article.
		var list = new List<LocHelperEntry>();
		
		foreach(var item in this.shirts) {
			list.AddRange(GetLocDataFromClothingArticle(item));
		}
		foreach(var item in this.shorts) {
			list.AddRange(GetLocDataFromClothingArticle(item));
		}
		foreach(var item in this.socks) {
			list.AddRange(GetLocDataFromClothingArticle(item));
		}
		foreach(var item in this.shoes) {
			list.AddRange(GetLocDataFromClothingArticle(item));
		}
		foreach(var item in this.hair) {
			list.AddRange(GetLocDataFromClothingArticle(item));
		}
		foreach(var item in this.skins) {
			list.AddRange(GetLocDataFromClothingArticle(item));
		}
		
		return list;
	}
	
	private List<LocHelperEntry> GetLocDataFromClothingArticle(AbstractArticle item) {
		List<LocHelperEntry> list = new List<LocHelperEntry>();
		
		SourceInfo infoSource = new SourceInfo();
		infoSource.sourceKind = SourceKind.Object;
		// This is the runtime type name of the catalogue, so a subclass reports its own name.
		infoSource.type = this.GetType().ToString();
		// The path combines article type, field and ID. Example: a shirt with ID s1 gives
		// shirt.Info.s1 here and shirt.Name.s1 below.
		infoSource.path = item.type.ToString() + ".Info." + item.ID;
		
		list.Add(new LocHelperEntry(item.info, infoSource));
		
		SourceInfo nameSource = new SourceInfo();
		nameSource.sourceKind = SourceKind.Object;
		nameSource.type = this.GetType().ToString();
		nameSource.path = item.type.ToString() + ".Name." + item.ID;
		
		list.Add(new LocHelperEntry(item.name, nameSource));
		
		return list;
	}
	
	/// <summary>
	/// Returns a position in the array for that type, not an ID. Example: hair [a, b flagged
	/// default, c flagged default] gives 1. With no flagged item the result is 0, the same value
	/// returned after logging an error for an empty type.
	/// </summary>
	public int GetDefaultItem(ArticleType type) {
		if(this[type].Length == 0) {
			DalvarenDebug.LogError("Article type" + type + " is empty.", DalvarenDebug.Priority.Always);
			return 0;
		}
		
		// Each this[type] access builds a new array from the list, so the loop copies the list on
		// every step, but the result is the same.
		for(int i = 0; i < this[type].Length; i++) {
			var itemToCheck = this[type][i];
			if(itemToCheck.defaultItem)
				return i;
		}
		
		return 0;
	}
	
	#region Get Collection by Part
	
	/// <summary>
	/// Gets the articles of the specified type from this catalogue.
	/// </summary>
	/// <returns>
	/// The articles of the type.
	/// </returns>
	/// <param name='articleType'>
	/// The target type of article object.
	/// </param>
	public AbstractArticle[] this[ArticleType articleType] {
		get {
			// ToArray copies the list, so writing to the returned array's slots never changes the
			// catalogue, although the article objects themselves are shared.
			switch(articleType) {
				case ArticleType.hair:
					return hair.ToArray();
				case ArticleType.shirt:
					return shirts.ToArray();
				case ArticleType.shoes:
					return shoes.ToArray();
				case ArticleType.shorts:
					return shorts.ToArray();
				case ArticleType.socks:
					return socks.ToArray();
				case ArticleType.ball:
					return balls.ToArray();
				case ArticleType.skin:
					return skins.ToArray();
				default:
					// Any ArticleType value without a list in this switch throws.
					throw new System.Exception("you dun goofed.");
			}
		}
	}
	
	#endregion
	
	#region Collection Manipulation
	
	/// <summary>
	/// Adds an item to the specified list of items
	/// </summary>
	/// <returns>
	/// The item added to the list.
	/// </returns>
	/// <param name='list'>
	/// The article collection into which to add.
	/// </param>
	/// <param name='itemName'>
	/// The target item name to give.
	/// </param>
	public T AddTo<T>(List<T> list, string itemName) where T : AbstractArticle, new() {
		// The new article has only its name set, and its ID and other fields keep their defaults
		// until assigned.
		T item = AbstractArticle.Create<T>(itemName);
		list.Add(item);
		return item;
	}
	
	/// <summary>
	/// Removes the item at the specified index from the specified list.
	/// </summary>
	/// <param name='list'>
	/// The article collection to remove the item from.
	/// </param>
	/// <param name='itemID'>
	/// The index of the article to remove.
	/// </param>
	public void RemoveAtFrom<T>(List<T> list, int itemID) where T : AbstractArticle {
		// itemID is a list position, not the article's ID string, and a position outside the list
		// throws ArgumentOutOfRangeException.
		list.RemoveAt(itemID);
	}
	
	/// <summary>
	/// Clear the catalogue.
	/// </summary>
	public void Clear() { 
		// The lists are emptied in place, so any code holding one of these list references also
		// sees it empty.
		shirts.Clear();
		shorts.Clear();
		socks.Clear();
		shoes.Clear();
		hair.Clear();
		balls.Clear();
		skins.Clear();
	}
	
	#endregion
	
	#region Getting Articles
	
	/// <summary>
	/// Gets an article by its ID and its type
	/// </summary>
	/// <param name='type'>
	/// Article type.
	/// </param>
	/// <param name='articleID'>
	/// Article ID.
	/// </param>
	public AbstractArticle GetArticle(ArticleType type, string articleID) {
		if(this[type].Length == 0)
			return null;
		
		foreach(var item in this[type]) {
			// The ID comparison is exact and case-sensitive, the first match wins, and null is
			// returned when nothing matches.
			if(item.ID == articleID)
				return item;
		}
		
		return null;
	}
	
	#endregion
	
	#region Operators
	
	public override string ToString() { 
		// Writes a header and count for each category, then one "name : ID" line per article.
		string text = "[Article Catalogue] \n";
		
		text += "[Shirts: " + shirts.Count + " ] \n" ;
		for(int i = 0; i < shirts.Count; i++)
			text += this.shirts[i].name + " : " + this.shirts[i].ID + "\n";
		
		
		text += "\n[Shorts: " + shorts.Count + " ] \n";
		for(int i = 0; i < shorts.Count; i++)
			text += this.shorts[i].name + " : " + this.shorts[i].ID + "\n";
		
		text += "\n[Socks: " + socks.Count + " ] \n";
		for(int i = 0; i < socks.Count; i++)
			text += this.socks[i].name + " : " + this.socks[i].ID + "\n";
		
		text += "\n[Shoes: " + shoes.Count + " ] \n";
		for(int i = 0; i < shoes.Count; i++)
			text += this.shoes[i].name + " : " + this.shoes[i].ID + "\n";
		
		text += "\n[Hair: " + hair.Count + " ] \n";
		for(int i = 0; i < hair.Count; i++)
			text += this.hair[i].name + " : " + this.hair[i].ID + "\n";

		text += "\n[Balls: " + balls.Count + " ] \n";
		for(int i = 0; i < balls.Count; i++)
			text += this.balls[i].name + " : " + this.balls[i].ID + "\n";
		
		text += "\n[Skins: " + skins.Count + " ] \n";
		for(int i = 0; i < skins.Count; i++)
			text += this.skins[i].name + " : " + this.skins[i].ID + "\n";
		
		return text;
	}
	#endregion
}
