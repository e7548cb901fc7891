using UnityEngine;
using System;

public class ItemSlot : MonoBehaviour {
	
	#region GUI components
	public UISprite iconSprite;
	public UISprite iconBG;
	public UISprite iconStroke;
	public UIButton infoButton;
	public UILabel nameLabel;
	public UILabel costLabel;
	public UILabel infoLabel;
	public UILabel newLabel;
	public UILabel saleLabel;
	public UILabel equippedLabel;
	
	public UITweener flipAnim;
	
	public GameObject backSparkles;
	
	#endregion

	#region Private/Public members
	public int optionID;
	
	private int _cost;
	private bool _locked;
	private bool _isFlipped;
	private bool _isOutfit;
	private bool _isNew;
	private bool _isSale;
	private bool _isEquipped;

	private AbstractArticle _article;
	private OutfitData _outfit;
	
	public string keyID = string.Empty;
	
	private string _name = string.Empty;
	private UIEventListener.VoidDelegate _onInfoClicked;
	
	#endregion
	
	#region Properties
	// locked state of this item slot
    public bool Locked
    {
		get { return _locked; }
        set { _locked = value;
			  UpdateSortName();
			  UpdateUI();
		    }
    }
    
    public bool isOutfit{
    	get { return _isOutfit; }
    }
    
    public int cost{
    	get { return _cost; }
    }
    
    public AbstractArticle article { // getter function for the article in the item slot
    	get { return _article; }
    }
    
    public OutfitData outfit{ // getter function for the outfit in the item slot
    	get { return _outfit; }
    }
	
	public bool IsNew
	{
		get { return _isNew; }
		set { _isNew = value; }
	}
	
	public bool IsSale
	{
		get { return _isSale; }
		set { _isSale = value; }
	}
	
	public bool IsEquipped
	{
		get { return _isEquipped; }
	}
	
	#endregion
	
	#region base methods
	
	void Awake()
	{
		infoLabel.enabled = false;
		_onInfoClicked = delegate(GameObject go){
			HandleOnInfoClicked();
		};
		UIEventListener.Get(infoButton.gameObject).onClick += _onInfoClicked;
	}
	
	void OnDestroy()
	{
		UIEventListener.Get(infoButton.gameObject).onClick -= _onInfoClicked;
	}
	#endregion
	//This function takes an Article as a parameter and sets the item slot's name, cost, and icon to the corresponding values for that Article.
	public void SetItem(AbstractArticle articleData) {
		_article = articleData;
		_cost = articleData.cost;
		_name = article.name;
        _isSale = article.isSale;
        keyID = articleData.ID;
		_locked = articleData.locked && !articleData.storeLockOverride;
		_isNew = (!articleData.locked && !Data.Persistent.clothingHistory.Contains(keyID));
		UpdateUI();
	}
	
	// Update either the outfit or article UI to its current state, and UI such as the new and sale labels accordingly
	public void UpdateUI()
	{
		if (_isOutfit)
			UpdateOutfitUI();
		else
			UpdateArticleUI();
		
		newLabel.gameObject.SetActive(_isNew);
		saleLabel.gameObject.SetActive(_locked && _isSale);
		UpdateSortName();
	}
	
	// Update the Article UI to its current state
	public void UpdateArticleUI()
	{
		nameLabel.text = _article.name.ToUpper();
        infoLabel.text = _article.info;
        costLabel.text = _cost.ToString() + " [crown]";
        _isEquipped = false;
		
		if (_article.outfitItem) {
			string[] bits = _article.ID.Split('_');
			iconSprite.spriteName = bits[1];
		} else {
			iconSprite.spriteName = _article.ID;
		}
     
		iconSprite.MakePixelPerfect();
		iconSprite.transform.localScale *= 1.6f; // Scaling with UISprite causes bad clipping.
		
		_isEquipped = Mannequin.Instance[_article.type] != null &&
						Mannequin.Instance[_article.type].ID == _article.ID;
		equippedLabel.gameObject.SetActive(_isEquipped);
		
		UpdateLockedUI();
	}

	
	//This function takes an Outfit as a parameter and sets the item slot's name, cost, and icon to the corresponding values for that Outfit.
	public void SetOutfit(OutfitData outfitData)
	{		
		_isOutfit = true;
		_outfit = outfitData;
		_cost = outfitData.cost;
		_name = outfitData.name;
		_locked = !outfit.isOwned;
		_isSale = outfit.isSale;
		keyID = outfitData.ID;
		_isNew = (outfit.isOwned && !Data.Persistent.clothingHistory.Contains(keyID));
		UpdateUI();
	}

	// Update the Outfit UI to its current state
	public void UpdateOutfitUI()
	{
		nameLabel.text = _outfit.name.ToUpper();
		infoLabel.text = _outfit.Info;
		costLabel.text = _cost.ToString() + " [crown]";
		iconSprite.spriteName = _outfit.ID;
		iconSprite.MakePixelPerfect();
		iconSprite.transform.localScale *= 1.6f;
		UpdateLockedUI();
		_isEquipped = _outfit.IsWearingOutfit(Mannequin.Instance) && !_locked;
		equippedLabel.gameObject.SetActive(_isEquipped);
	}
	
	public void UpdateLockedUI()
	{
		backSparkles.SetActive(_locked);
		nameLabel.color = (_locked) ? Color.white : Color.white;
		costLabel.text = (_locked) ? costLabel.text : L.C("OWNED");
	}
	
	//This function moves the item slot to the first position of the scroll bar or last depending on whether it's locked/unlocked.
	public void UpdateSortName()
	{
		if (_locked) {
			string ref_cost = _cost.ToString();
			int ref_min = ref_cost.ToCharArray().Length;
			char character = '#';
			if (_isSale) character = ' ';
			character = (char)(character + ref_min);
			ref_cost = character + ref_cost;
			name = ref_cost + _name;
		} else if (_isNew) {
			name = ' ' + _name; // just put up here without any number values, must always be a number behind + number one greater!
		} else {
			name = _name;
		}
	}
	
	// this is called when an item slot is bought - and triggers all the code required to correctly purchase the outfit
	public void PurchaseOutfit(Action<bool> onComplete = null)
	{
		if (isOutfit)
		{
			outfit.PurchaseOutfit(onComplete);
		}
		else
		{
			DalvarenDebug.LogWarning("Item is not an outfit.", DalvarenDebug.Priority.Low);
		}
	}
	
	void HandleOnInfoClicked()
	{
		Flip();
	}
	
	
	Vector3 GetNewSize(Vector2 size, Vector2 targetSize)
	{	
		if (size.x > targetSize.x || size.y > targetSize.y)
		{			
			if (size.x > size.y)
			{
				float aspectRatio = size.x/size.y;
				float newWidth = size.x - (size.x - targetSize.x);
				float newHeight = newWidth/aspectRatio;
				return new Vector3(newWidth, newHeight, 1);
			}
			else if (size.y > size.x)
			{
				float aspectRatio = size.y/size.x;
				float newHeight = size.y - (size.y - targetSize.y);
				float newWidth = newHeight/aspectRatio;
				return new Vector3(newWidth, newHeight, 1);
			}
			else if (size.x == size.y && size.x > targetSize.x)
			{
				float diff = size.x - (size.x - targetSize.y);
				return new Vector3(diff, diff, 1);
			}
			else
			{
				return size;
			}
		}
		else
		{
			return size;
		}
	}
	
	void Flip()
	{
		_isFlipped = !_isFlipped;
		flipAnim.Play(true);
		flipAnim.onFinished = delegate(UITweener tween)
		{
			iconSprite.enabled = !_isFlipped;
			backSparkles.SetActive(!_isFlipped && _locked);
			infoLabel.enabled = _isFlipped;
			flipAnim.Play(false);
		};
	}
}
