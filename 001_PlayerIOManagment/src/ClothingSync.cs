/*
 * Builds a list of store items from the catalogue's skins and from the asset files found for each
 * clothing type, then writes them one at a time into the PayVaultItems table. Clothing names come
 * from file names, and any name not yet in the catalogue gets a new article added to it, so a sync
 * also changes the catalogue. SendToServer walks _serverItems by index and starts the next write
 * only after the previous save succeeds. The first failure reports false and stops the chain.
 */
using UnityEngine;
using System.IO;
using System.Collections.Generic;
using System;
using PlayerIOClient;

public class ClothingSync : SyncBase
{
	public ArticleCatalogue catalogue;
	
	private bool _connected;
	private List<ServerItem> _serverItems;
	
	public override void DoSync(Action<bool> callback)
	{
		Debug.Log("SyncClothing");
		
		// Reset on every sync so items from an earlier run are not sent again.
		_serverItems = new List<ServerItem>();
		
		AddAllClothingToSync();
		
		SendToServer(callback);
	}
	
	void AddAllClothingToSync()
	{
		AddSkinToSync();
		AddClothingToSync(ArticleType.hair);
		AddClothingToSync(ArticleType.shirt);
		AddClothingToSync(ArticleType.shoes);
		AddClothingToSync(ArticleType.shorts);
		AddClothingToSync(ArticleType.socks);
	}
	
	void AddSkinToSync()
	{
		foreach(Skin skin in catalogue.skins)
		{
			ServerItem serverItem = new ServerItem();
			serverItem.name = skin.ID;
			serverItem.type = "skin";
			serverItem.powerup = skin.associatedPowerup;
			// powerupChance is a percentage and is sent as a fraction, so 25 becomes 0.25.
			serverItem.percentDrop = skin.powerupChance / 100.0f;
			serverItem.price = skin.cost;
			_serverItems.Add(serverItem);
		}
	}
	
	void AddClothingToSync(ArticleType type)
	{
		// Scans BundleSources/Clothing/<type>/ under the Assets folder, including subfolders; for
		// example, shirts come from .../Clothing/shirt/.
		string path = Application.dataPath + "/BundleSources/Clothing/" + type.ToString() + "/";
		
		DirectoryInfo info = new DirectoryInfo(path);
		FileInfo[] fileInfo = info.GetFiles("*", SearchOption.AllDirectories);
		
		List<string> clothing_names = new List<string>();
		
		foreach(FileInfo file in fileInfo)
		{
			// Skips .meta files, compared case-insensitively. Every other file counts, so two
			// files with the same base name in different folders, or with different extensions,
			// give the same item name twice.
			if(file.Extension.ToLower() != ".meta")
			{
				string clothing_name = Path.GetFileNameWithoutExtension(file.Name);
				clothing_names.Add(clothing_name);
				Debug.Log(clothing_name);	
			}
		}
		
		foreach(string clothing_name in clothing_names)
		{
			AbstractArticle article = catalogue.GetArticle(type, clothing_name);
			
			// A file with no matching catalogue entry gets a new article whose name and ID are
			// both the file name. The four garment types also get outfitItem set.
			if(article == null)
			{
				switch(type)
				{
					case ArticleType.hair:
						Hair new_hair = new Hair();
						new_hair.name = clothing_name;
						new_hair.ID = clothing_name;
						catalogue.hair.Add(new_hair);
						article = new_hair;
						break;
					case ArticleType.shirt:
						Shirt new_shirt = new Shirt();
						new_shirt.name = clothing_name;
						new_shirt.ID = clothing_name;
						new_shirt.outfitItem = true;
						catalogue.shirts.Add(new_shirt);
						article = new_shirt;
						break;
					case ArticleType.shoes:
						Shoes new_shoes = new Shoes();
						new_shoes.name = clothing_name;
						new_shoes.ID = clothing_name;
						new_shoes.outfitItem = true;
						catalogue.shoes.Add(new_shoes);
						article = new_shoes;
						break;
					case ArticleType.shorts:
						Shorts new_shorts = new Shorts();
						new_shorts.name = clothing_name;
						new_shorts.ID = clothing_name;
						new_shorts.outfitItem = true;
						catalogue.shorts.Add(new_shorts);
						article = new_shorts;
						break;
					case ArticleType.socks:
						Socks new_socks = new Socks();
						new_socks.name = clothing_name;
						new_socks.ID = clothing_name;
						new_socks.outfitItem = true;
						catalogue.socks.Add(new_socks);
						article = new_socks;
						break;
					case ArticleType.ball:
						BallStyle new_ball = new BallStyle();
						new_ball.name = clothing_name;
						new_ball.ID = clothing_name;
						catalogue.balls.Add(new_ball);
						article = new_ball;
						break;
					default:
						// Reached for any type without a case here, such as skin.
						throw new System.Exception("you dun goofed.");
				}
			}
			
			ServerItem serverItem = new ServerItem();
			serverItem.name = clothing_name;
			// The type string is the lower-cased enum name, so ArticleType.shirt gives "shirt".
			serverItem.type = type.ToString().ToLower();
			serverItem.powerup = article.associatedPowerup;
			serverItem.percentDrop = article.powerupChance / 100.0f;
			serverItem.price = article.cost;
			_serverItems.Add(serverItem);
		}
	}
	
	void SendToServer(Action<bool> callback)
	{
		SendToServer(_serverItems, callback, 0);
	}
	
	void SendToServer(List<ServerItem> serverItems, Action<bool> callback, int index)
	{
		// End of the chain: every item has saved, so success is reported.
		if(index >= serverItems.Count)
		{
			if(callback != null) callback(true);
			return;
		}
		
		string name = serverItems[index].name;
		string type = serverItems[index].type;
		PowerupType powerUp = serverItems[index].powerup;
		float percentDrop = serverItems[index].percentDrop;
		int price = serverItems[index].price;
		
		Debug.Log("Syncing "+name + " of type " + type);
		
		// LoadOrCreate keeps an existing object with this name, so any field not set below keeps
		// its stored value.
		client.BigDB.LoadOrCreate("PayVaultItems", name, delegate(DatabaseObject databaseObject) {

			databaseObject.Set ("PriceCoins", price);
			databaseObject.Set ("Type", type);
			
			// Powerups is written only for items that have a powerup. The nested object holds a
			// single key, the powerup's name, mapped to the drop fraction.
			if(powerUp != PowerupType.Undefined)
			{
				DatabaseObject powerups = new DatabaseObject();
				powerups.Set(powerUp.ToString(), percentDrop);
				databaseObject.Set("Powerups", powerups);
			}

			// The next item starts only from this save callback, so writes never overlap.
			databaseObject.Save(delegate() { SendToServer(serverItems, callback, ++index); } , delegate(PlayerIOError error) {
			
				if(callback != null) callback(false);
	            Debug.Log("Failed: " + error.Message);
			});
			
			} , delegate(PlayerIOError error) {
	
			if(callback != null) callback(false);
            Debug.Log("Failed: " + error.Message);
		});
	
	}
	
	/// <summary>
	/// One PayVaultItems entry: the key name plus the values written under it.
	/// </summary>
	struct ServerItem
	{
		public string name;
		public string type;
		public PowerupType powerup;
		public float percentDrop;
		public int price;
	}
	
}
