using UnityEngine;
using System;
using System.Collections.Generic;
/// <summary>
/// Controls the panel that holds all the items and outfits that have been passed to it.
/// </summary>
public class ItemPanel : MonoBehaviour {
	public Action<ItemSlot> OnOutfitClicked;
	public Action<ItemSlot> OnItemClicked;

	public GameObject itemSlotPrefab;
	public UIGrid itemGrid;

	private int _currentItemCount;
	
	private TweenPosition _tweenPosition;

	private Vector3 _startPosition = Vector3.zero;
	private Vector3 _endPosition = Vector3.zero;

	void Awake()
	{
		itemSlotPrefab.SetActive(false);
	}
	
	//This function updates all the item slots to match their actual condition.
	public void UpdateUI()
	{
		List<ItemSlot> itemSlots = new List<ItemSlot>();
		foreach(Transform child in itemGrid.transform)
		{
			itemSlots.Add(child.GetComponent<ItemSlot>());
		}
		
		itemSlots.ForEach(
			delegate(ItemSlot child)
			{
				child.UpdateUI();
			}
		);
	}
	
	/// <summary>
	/// Adds to items.
	/// This function iterates through a collection of Articles that are passed to it, 
	/// and if they're visible, it adds them to the item panel.
	/// </summary>
	/// <param name="articles">A collection of Articles.</param>
	/// <param name="articleData">The CachedData corresponding to that collection.</param>
	public void AddToItems(AbstractArticle[] articles, CachedData articleData, Action onComplete = null) {	
		RemoveAllItems(delegate{
			foreach (AbstractArticle article in articles)
			{
				bool isSale = articleData.FindItemByKey(article.ID).GetBool("Sale", false);
				bool isActive = articleData.FindItemByKey(article.ID).GetBool("Active", true);
				
				bool itemOwned = articleData.IsItemOwned(article.ID) || article.defaultItem;
				
				bool isLockedOutfit = article.outfitItem && !itemOwned;
				bool isUnlockedArticle = article.purchaseable && !isLockedOutfit;
				
				if (isActive)
				{
					if (itemOwned || isUnlockedArticle) { // add owned items and non-purchaseable items to panel
		        		article.isSale = isSale;
		        		article.cost = articleData.FindItemPriceByKey(article.ID);
		        		article.locked = !itemOwned;
			        	AddToItems(article);
					}
				}
			}
			
        	gameObject.GetComponent<UIDraggablePanel>().ResetPosition();
			itemGrid.Reposition();
		});
		
        if (onComplete != null) onComplete();
	}
	
	//Same as above, but for the outfits.
	public void AddToItems(OutfitData[] outfits, Action onComplete = null)
	{
		RemoveAllItems(
			delegate
			{
		        foreach (OutfitData outfit in outfits)
		        {
					if (outfit.isActive) // hide items when not active
					{
						AddToItems(outfit);
		        	}
		        }
		        gameObject.GetComponent<UIDraggablePanel>().ResetPosition();
				itemGrid.Reposition();
			});
			
		if (onComplete != null) onComplete();
	}
	
	//Adds an Article object to the item's scroll bar.
    public void AddToItems(AbstractArticle article)
    {
        GameObject go = NGUITools.AddChild(itemGrid.gameObject, itemSlotPrefab);
        go.SetActive(true);
        ItemSlot newItemSlot = go.GetComponent<ItemSlot>();
        newItemSlot.SetItem(article);
        newItemSlot.optionID = _currentItemCount;
        newItemSlot.UpdateSortName();
        _currentItemCount++;
        
		UIEventListener.Get(go).onClick += 
			delegate(GameObject g)
			{
				OnItemClicked(newItemSlot);
				UpdateUI();
			};
    }
	
	//Adds a Outfit object to the item's scroll bar.
	public void AddToItems(OutfitData outfit)
	{
		GameObject go = NGUITools.AddChild(itemGrid.gameObject, itemSlotPrefab);
        go.SetActive(true);
        ItemSlot newItemSlot = go.GetComponent<ItemSlot>();
        newItemSlot.SetOutfit(outfit);
        newItemSlot.optionID = _currentItemCount;
        _currentItemCount++;
		
		UIEventListener.Get(go).onClick += 
			delegate(GameObject g)
			{
				OnOutfitClicked(newItemSlot);
		        UpdateUI();
			};
	}
	
	//Removes everything in itemGrid.
	public void RemoveAllItems(Action onComplete = null)
	{
		List<GameObject> children = new List<GameObject>();
		foreach (Transform child in itemGrid.transform)
		{
			children.Add(child.gameObject);
		}
		
		children.ForEach(
			delegate (GameObject child)
			{
				DestroyImmediate(child);
			}
		);
		_currentItemCount = 0;
		if (onComplete != null) onComplete();
	}
		
	void AnimateIn()
	{
		_tweenPosition.Reset();
		_tweenPosition.from = _startPosition;
		_tweenPosition.to = _endPosition;
		_tweenPosition.enabled = true;
	}
	
	void AnimateOut()
	{
		_tweenPosition.Reset();
		_tweenPosition.from = _endPosition;
		_tweenPosition.to = _startPosition;
		_tweenPosition.enabled = true;
	}
}
