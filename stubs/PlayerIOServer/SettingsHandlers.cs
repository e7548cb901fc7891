// Stands in for the game server's settings messages in the Authentication002 room: language, redeem codes, password change.
using PlayerIOClient;

namespace PlayerIOServer {
	/// <summary>
	/// The player's language is kept in its player object as "language". A redeem code is an object in the table RedeemCodes
	/// keyed by the code: "Coins" it gives, and under "redeemed" each user who has used it; each user redeems a code once.
	/// A password change needs the account's current password.
	/// </summary>
	public partial class Authentication002Room {
		void OnSetLanguage(Player player, Message m) {
			string id = player.ConnectUserId;
			DatabaseObject playerObject = Server.Store.Get("PlayerObjects", id);
			if (playerObject == null) {
				player.Send("requestfail", m.GetString(0));
				return;
			}
			Server.Store.Put("PlayerObjects", id, playerObject.Set("language", m.GetString(1)));
			player.Send("requestsuccess", m.GetString(0));
		}

		void OnRedeemCode(Player player, Message m) {
			string code = m.GetString(0), id = player.ConnectUserId;
			DatabaseObject entry = code == "" ? null : Server.Store.Get("RedeemCodes", code);
			DatabaseObject redeemed = entry != null && entry.Contains("redeemed") ? entry.GetObject("redeemed") : new DatabaseObject();
			if (entry == null || redeemed.Contains(id)) {
				player.Send("requestfail", m.GetString(1));
				return;
			}
			Server.Store.Put("RedeemCodes", code, entry.Set("redeemed", redeemed.Set(id, true)));
			Vault vault = Server.Store.VaultOf(id);
			vault.Coins += entry.GetInt("Coins", 0);
			vault.Version++;
			Server.Store.Save();
			player.Send("requestsuccess", m.GetString(1));
		}

		void OnChangePassword(Player player, Message m) {
			string id = player.ConnectUserId;
			DatabaseObject account = Server.Store.Get("Accounts", id);
			if (!authorized.Contains(player) || account == null || account.GetString("password", "") == "" || Hash(m.GetString(1)) != account.GetString("password", "")) {
				player.Send("requestfail", m.GetString(0));
				return;
			}
			Server.Store.Put("Accounts", id, account.Set("password", Hash(m.GetString(2))));
			player.Send("requestsuccess", m.GetString(0));
		}
	}
}
