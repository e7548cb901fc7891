/*
 * Singleton that holds the article worn in each slot of the player model and finds the model's
 * renderers at startup. Each typed property setter calls Apply on the new article, passing the one
 * currently worn, and stores what Apply returns. The ArticleType indexer routes to those
 * properties. GetArticleList and SetArticleList walk every enum value in the same declaration
 * order, so their list positions line up. LoadOutfitDataFromDatabase builds an outfit from the IDs
 * stored in the player database and wears it with the stored jersey details.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Mannequin : Singleton<Mannequin>
{
	public GameObject mannequinRoot;
	public Transform player;
	
	private Shirt _shirt;
	private Shorts _shorts;
	private Socks _socks;
	private Shoes _shoes;
	private Hair _hair;
	private Skin _skin;
	private BallStyle _ball;
	
	/// <summary>
	/// Every ArticleType value in declaration order, which both list methods rely on.
	/// </summary>
	public ArticleType[] articleTypes{get{ return (ArticleType[])Enum.GetValues(typeof(ArticleType)); }}
	
	public Shirt shirt
	{
		get{return _shirt;}
		set
		{
			// The stored shirt becomes whatever the new shirt's Apply returns when given the
			// current one.
			_shirt = value.Apply(_shirt);
		}
	}
	public Shorts shorts
	{
		get{return _shorts;}
		set
		{
			_shorts = value.Apply(_shorts);
		}
	}
	public Socks socks
	{
		get{return _socks;}
		set
		{
			_socks = value.Apply(_socks);
		}
	}
	public Shoes shoes
	{
		get{return _shoes;}
		set
		{
			_shoes = value.Apply(_shoes);
		}
	}
	public Hair hair
	{
		get{return _hair;}
		set
		{
			_hair = value.Apply(_hair);
		}
	}
	
	public Skin skin
	{
		get{return _skin;}
		set
		{
			_skin = value.Apply(_skin);
		}
	}
	
	public SkinnedMeshRenderer shirtRenderer;
	public SkinnedMeshRenderer shortsRenderer;
	public SkinnedMeshRenderer socksRenderer;
	public SkinnedMeshRenderer shoesRenderer;
	public SkinnedMeshRenderer hairRenderer;
	public SkinnedMeshRenderer skinRenderer;
	public MeshRenderer ballRenderer;

	void Awake()
	{
		// Fields set in the inspector are kept; only null ones are looked up by child name. The
		// player is found as a child named Player of this object's parent.
		RegisterSingleton(this);
		if(player == null)
			player = transform.parent.Find("Player");
		if(shirtRenderer == null)
			shirtRenderer = player.Find("Shirt_Geo").renderer as SkinnedMeshRenderer;
		if(shortsRenderer == null)
			shortsRenderer = player.Find("Pants_Geo").renderer as SkinnedMeshRenderer;
		if(socksRenderer == null)
			socksRenderer = player.Find("Socks_Geo").renderer as SkinnedMeshRenderer;
		if(shoesRenderer == null)
			shoesRenderer = player.Find("Shoe_Geo").renderer as SkinnedMeshRenderer;
		if(skinRenderer == null)
			skinRenderer = player.Find("Player_Geo").renderer as SkinnedMeshRenderer;
		if(mannequinRoot == null)
			mannequinRoot = player.Find("ROOT").gameObject;
	}

    public AbstractArticle this[ArticleType type]
    {
        get
        {
            // Types without a case here, such as ball, read as null.
            switch (type)
            {
                case ArticleType.hair: return this.hair;
                case ArticleType.shirt: return this.shirt;
                case ArticleType.shoes: return this.shoes;
                case ArticleType.shorts: return this.shorts;
                case ArticleType.skin: return this.skin;
                case ArticleType.socks: return this.socks;
            }
            return null;
        }
        set
        {
			DalvarenDebug.Log("setting article: "+type, DalvarenDebug.Priority.Low);
            // A null value is ignored, so the current article stays in place.
            if (value == null)
            {
                return;
            }

            switch (type)
            {
                case ArticleType.hair:   
                    this.hair = value as Hair;
                    break;
                case ArticleType.shirt:
                    this.shirt = value as Shirt;
                    break;
                case ArticleType.shoes:
                    this.shoes = value as Shoes;
                    break;
                case ArticleType.shorts:
                    this.shorts = value as Shorts;
                    break;
                case ArticleType.skin:
                    this.skin = value as Skin;
                    break;
                case ArticleType.socks:
                    this.socks = value as Socks;
                    break;
            }
        }
    }
	
	/// <summary>
	/// The uniform is only shirt, shorts and socks, read through the singleton instance, so Awake
	/// must already have registered it.
	/// </summary>
	public static Dictionary<ArticleType, AbstractArticle> GetCurrentUniform()
	{
		Dictionary<ArticleType, AbstractArticle> output = new Dictionary<ArticleType, AbstractArticle>();
		output.Add(ArticleType.shirt, Mannequin.Instance.shirt);
		output.Add(ArticleType.shorts, Mannequin.Instance.shorts);
		output.Add(ArticleType.socks, Mannequin.Instance.socks);
		return output;
	}

    public List<AbstractArticle> GetArticleList()
    {
        List<AbstractArticle> outfit = new List<AbstractArticle>();

        foreach (ArticleType at in this.articleTypes)
        {
            outfit.Add(this[at]);
        }

        return outfit;
    }

    /// <summary>
    /// outfit needs at least one entry per ArticleType, in GetArticleList's order, or indexing
    /// throws. Null entries and types without a setter case leave their slot unchanged.
    /// </summary>
    public void SetArticleList(List<AbstractArticle> outfit)
    {
        int i = 0;
        foreach (ArticleType at in this.articleTypes)
        {
            this[at] = outfit[i];
            ++i;
        }
    }
	
	float secondsAfterPauseToRefreshOutfit = 1.25f;
	private bool outfitLoadedOnce = false;
	
    /// <summary>
    /// Unity runs this message as a coroutine. On resume, and only after an outfit has been loaded,
    /// it waits secondsAfterPauseToRefreshOutfit (1.25 s) before ending.
    /// </summary>
    private IEnumerator OnApplicationPause(bool paused)
    {
		if( !paused && outfitLoadedOnce )
		{
			DalvarenDebug.Log("Refreshing Outfit After Pause", DalvarenDebug.Priority.Low);
			yield return new WaitForSeconds(secondsAfterPauseToRefreshOutfit);
		}
		yield break;
    }
	
	public void LoadOutfitDataFromDatabase()
	{
		// Arms the wait in OnApplicationPause.
		outfitLoadedOnce = true;
		
		// Each slot looks up its stored item ID in the catalogue, and the as cast gives null if
		// the found article is of another type.
		OutfitData outfit =  new OutfitData()
        {
            hair = CatalogueManager.GetArticleByID(ArticleType.hair, PlayerIOManager.Database.GetClothingItem(ArticleType.hair)) as Hair,
            skin = CatalogueManager.GetArticleByID(ArticleType.skin, PlayerIOManager.Database.GetClothingItem(ArticleType.skin)) as Skin,
            shirt = CatalogueManager.GetArticleByID(ArticleType.shirt, PlayerIOManager.Database.GetClothingItem(ArticleType.shirt)) as Shirt,
            shorts = CatalogueManager.GetArticleByID(ArticleType.shorts, PlayerIOManager.Database.GetClothingItem(ArticleType.shorts)) as Shorts,
            socks = CatalogueManager.GetArticleByID(ArticleType.socks, PlayerIOManager.Database.GetClothingItem(ArticleType.socks)) as Socks,
            shoes = CatalogueManager.GetArticleByID(ArticleType.shoes, PlayerIOManager.Database.GetClothingItem(ArticleType.shoes)) as Shoes,
        };
			
        // The stored jersey name, number and colour are passed along with the articles.
        outfit.WearOutfit(this, 
			PlayerIOManager.Database.GetJersyName(), 
			PlayerIOManager.Database.GetJersyNumber(), 
			PlayerIOManager.Database.GetJersyColor());
	}
}
