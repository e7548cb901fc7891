// Stands in for the game server's locker messages in the Authentication002 room: buying vault items, wearing clothes, the jersey.
using System;
using PlayerIOClient;

namespace PlayerIOServer {
	/// <summary>
	/// buy (id, item): the item's PriceCoins (PayVaultItems/&lt;item&gt;) leaves the user's coins and the item enters the
	/// vault; an unknown item or too few coins is refused. The rainbow jersey text and the vault's videos are bought so.
	/// wearitem (id, type, item) sets outfit[type] in the player object; setjersyinfo (id, name, number, colour) sets
	/// jersyname, jersynumber, jersycolor.
	/// </summary>
	public partial class Authentication002Room {
		void OnBuy(Player player, Message m) {
			string item = m.GetString(1);
			DatabaseObject entry = Server.Store.Get("PayVaultItems", item);
			Vault vault = Server.Store.VaultOf(player.ConnectUserId);
			int price = entry == null ? 0 : entry.GetInt("PriceCoins", 0);
			if (entry == null || price < 0 || price > vault.Coins) {
				player.Send("requestfail", m.GetString(0));
				return;
			}
			vault.Coins -= price;
			vault.Items.Add(new VaultItem { Id = Guid.NewGuid().ToString("N"), ItemKey = item, PurchaseDate = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() });
			vault.Version++;
			Server.Store.Save();
			player.Send("requestsuccess", m.GetString(0));
		}

		void OnWearItem(Player player, Message m) {
			int type = m.GetInt(1);
			DatabaseObject me = Server.Store.Get("PlayerObjects", player.ConnectUserId) ?? new DatabaseObject();
			DatabaseArray old = me.Contains("outfit") ? me.GetArray("outfit") : new DatabaseArray(), outfit = new DatabaseArray();
			for (int i = 0; i < Math.Max(old.Count, type + 1); i++)
				outfit.Add(i == type ? m.GetString(2) : old.Contains(i) ? old.GetString(i) : "");
			Server.Store.Put("PlayerObjects", player.ConnectUserId, me.Set("outfit", outfit));
			player.Send("requestsuccess", m.GetString(0));
		}

		void OnSetJersyInfo(Player player, Message m) {
			DatabaseObject me = Server.Store.Get("PlayerObjects", player.ConnectUserId) ?? new DatabaseObject();
			me.Set("jersyname", m.GetString(1)).Set("jersynumber", m.GetString(2)).Set("jersycolor", m.GetInt(3));
			Server.Store.Put("PlayerObjects", player.ConnectUserId, me);
			player.Send("requestsuccess", m.GetString(0));
		}
	}
}
