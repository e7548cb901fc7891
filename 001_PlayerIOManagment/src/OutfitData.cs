/*
 * An outfit: one article of each type it names (an article with no ID is not part of it). Its articles
 * are PayVault items; SetData takes their PayVaultItems objects (in GetOutfitIds' order): the outfit is
 * owned when the player's vault holds every article, it costs the PriceCoins of those still missing,
 * is on sale when one of them is and shows unless one is made inactive. PurchaseOutfit buys the missing
 * articles one after another. WearOutfit puts the articles on a mannequin and prints the jersey's name,
 * number and colour on the shirt.
 */
using System;
using System.Collections.Generic;
using PlayerIOClient;

[Serializable]
public class OutfitData {
	public string ID = string.Empty;
	public string name = string.Empty;
	public string Info = string.Empty;
	public Hair hair;
	public Skin skin;
	public Shirt shirt;
	public Shorts shorts;
	public Socks socks;
	public Shoes shoes;

	public int cost;
	public bool isOwned;
	public bool isSale;
	public bool isActive;

	private List<AbstractArticle> Articles() {
		List<AbstractArticle> articles = new List<AbstractArticle>();
		foreach(AbstractArticle article in new AbstractArticle[] { hair, skin, shirt, shorts, socks, shoes })
			if(article && !string.IsNullOrEmpty(article.ID))
				articles.Add(article);
		return articles;
	}

	public string[] GetOutfitIds() {
		return Articles().ConvertAll(article => article.ID).ToArray();
	}

	public void SetData(DatabaseObject[] objects) {
		cost = 0;
		isOwned = true;
		isSale = false;
		isActive = true;
		string[] ids = GetOutfitIds();
		for(int i = 0; i < ids.Length; i++) {
			DatabaseObject obj = i < objects.Length ? objects[i] : null;
			if(obj == null) {
				isActive = false;
				continue;
			}
			isSale |= obj.GetBool("Sale", false);
			isActive &= obj.GetBool("Active", true);
			if(!PlayerIOManager.AuthenticatedConnection.Client.PayVault.Has(ids[i])) {
				isOwned = false;
				cost += obj.GetInt("PriceCoins", 0);
			}
		}
	}

	public void RefreshCachedData(Action onComplete = null) {
		PlayerIOManager.AuthenticatedConnection.Client.PayVault.Refresh(() =>
			PlayerIOManager.Database.GetOutfits(GetOutfitIds(), objects => {
				SetData(objects);
				if(onComplete != null)
					onComplete();
			}));
	}

	// Buys the articles the vault lacks, one after another; false at the first refused one.
	public void PurchaseOutfit(Action<bool> onComplete) {
		PurchaseFrom(0, onComplete);
	}

	private void PurchaseFrom(int index, Action<bool> onComplete) {
		string[] ids = GetOutfitIds();
		while(index < ids.Length && PlayerIOManager.AuthenticatedConnection.Client.PayVault.Has(ids[index]))
			index++;
		if(index >= ids.Length) {
			if(onComplete != null)
				onComplete(true);
			return;
		}
		PlayerIOManager.AuthenticationWrapper.Buy(ids[index], success => {
			if(!success) {
				if(onComplete != null)
					onComplete(false);
				return;
			}
			PlayerIOManager.AuthenticatedConnection.Client.PayVault.Refresh(() => PurchaseFrom(index + 1, onComplete));
		});
	}

	public bool IsWearingOutfit(Mannequin mannequin) {
		foreach(AbstractArticle article in Articles())
			if(!mannequin[article.type] || mannequin[article.type].ID != article.ID)
				return false;
		return true;
	}

	// Wears the outfit with the jersey's current name, number and colour (or the shirt as it is).
	public void WearOutfit(Mannequin mannequin, bool withJerseyData) {
		if(withJerseyData)
			WearOutfit(mannequin, JerseyManager.jerseyName, JerseyManager.jerseyNumber, Singleton<JerseyManager>.Instance.jerseyColor);
		else
			foreach(AbstractArticle article in Articles())
				mannequin[article.type] = article;
	}

	public void WearOutfit(Mannequin mannequin, string jerseyName, string jerseyNumber, CustomJerseyColor jerseyColor) {
		foreach(AbstractArticle article in Articles())
			mannequin[article.type] = article;
		if(mannequin.shirt) JerseyManager.SetJerseyTextureWithData(mannequin.shirt, jerseyName, jerseyNumber, jerseyColor);
	}
}
