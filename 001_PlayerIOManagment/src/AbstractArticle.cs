/*
 * Defines the data every article shares: store flags, display name and info text, an ID, a cost
 * and a link to a powerup. It also declares the load, unload, apply and remove hooks each category
 * implements, and subclasses report their category through type. Create builds any article that
 * has a parameterless constructor and sets its name. An implicit bool conversion lets code test an
 * article with if(article).
 */
using UnityEngine;

/// <summary>
/// Abstract article. Defines how our game objects are constructed, and
/// what properties they contain which may apply to different services.
/// </summary>
[System.Serializable]
public abstract class AbstractArticle {

	#pragma warning disable
	public abstract ArticleType type { get; } 

	public bool purchaseable=true, // Is the item allowed to be purchased?
				locked=false, // Is the item locked for purchase?
				storeLockOverride=false, // Is the item lock-override for store?
				isLoaded=false, // Is the item loaded?
				outfitItem=false, // Is this an outfit item?
				defaultItem=false, // Is this a default item?
				isSale=false; // Is this per-item on sale? (e.g. for just this store to show up)
	public string name=string.Empty, info=string.Empty; // Strings for this item (local indexer from catalogue)
	public string ID=string.Empty; // the item ID unique index
	public int cost=0; // how much it costs
	protected AssetInfo asset = null;
	public PowerupType associatedPowerup = PowerupType.Undefined;
	/// <summary>
	/// Range only limits the inspector slider to 0 to 2.5, and code can still assign other values.
	/// </summary>
	[Range(0,2.5f)]
	public float powerupChance = 0;
	
	#pragma warning restore
	
	#region Constructors
	
	public AbstractArticle() { }
	
	public AbstractArticle(string name) {
		this.name = name;
	}
	
	#endregion

	#region Static Methods
	public static T Create<T>(string itemName) where T : AbstractArticle, new() {
		// The parameterless constructor runs first, so a name set by a subclass constructor is
		// replaced by itemName.
		var item = new T();
		item.name = itemName;
		return item;
	}
	#endregion
	
	#region Object Methods
	public abstract void Load();
	public abstract void Unload();
	public abstract void Apply();
	public abstract void Remove();
	#endregion
	
	#region Operators
	public override string ToString() { 
		// Example output: "hair : Curly : h1", with the category first, then the name, then the
		// ID.
		return type + " : " + name + " : " + ID;
	}
	
	public static implicit operator bool (AbstractArticle article) {
     	return !(article == null);
	}
	#endregion
}
