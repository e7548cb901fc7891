// Stands in for the game server's leaderboard and achievement messages in the Authentication002 room.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PlayerIOClient;

namespace PlayerIOServer {
	/// <summary>
	/// gethighscores(id, mode, range) ranks the users of Scores by the mode's score, highest first (ranks from 0): Career
	/// (0) the sum of the best match scores in "stage&lt;N&gt;", Blitz (1) "blitz", Challenge (2) "challenge" (uint, kept by
	/// those modes' handlers). A user without a score in the mode is left out, the asker counts at 0. The range: User (0)
	/// the ranks around the asker, Friend (1) the asker among their friends (nobody's friends are known here), Top (2)
	/// the first ranks. A row is named by the account's alias, else by its id with "_user" as "Player".
	/// achieve(name, id) records the achievement in Achievements/&lt;user&gt; and pays the PrizePackages entry that
	/// INTERNAL/AchievementRewards names for it; one already recorded fails and pays nothing.
	/// </summary>
	public partial class Authentication002Room {
		const int TopRanks = 10, RanksAround = 5;

		void OnGetHighScores(Player player, Message m) {
			int mode = m.GetInt(1), range = m.GetInt(2);
			string me = player.ConnectUserId;
			var scores = new List<KeyValuePair<string, uint>>();
			foreach (string user in Server.Store.Table("Scores").Keys.ToList()) {
				uint? score = ModeScore(Server.Store.Get("Scores", user), mode);
				if (score != null && (range != 1 || user == me)) scores.Add(new KeyValuePair<string, uint>(user, score.Value));
			}
			if (!scores.Any(s => s.Key == me)) scores.Add(new KeyValuePair<string, uint>(me, 0));
			var ranked = scores.OrderByDescending(s => s.Value).ThenBy(s => s.Key, StringComparer.Ordinal).ToList();
			int mine = ranked.FindIndex(s => s.Key == me);
			int first = range == 0 ? Math.Max(0, mine - RanksAround) : 0, last = range == 0 ? mine + RanksAround : TopRanks - 1;
			var rows = new JArray();
			for (int i = first; i <= last && i < ranked.Count; i++)
				rows.Add(new JObject { ["Name"] = DisplayName(ranked[i].Key), ["Icon"] = "", ["Rank"] = i, ["Score"] = ranked[i].Value });
			player.Send("requestsuccess", m.GetString(0), rows.ToString(Formatting.None));
		}

		static uint? ModeScore(DatabaseObject scores, int mode) {
			if (mode != 0) {
				string key = mode == 1 ? "blitz" : "challenge";
				return scores.Contains(key) ? scores.GetUInt(key) : (uint?)null;
			}
			List<string> stages = scores.Properties.Where(p => p.StartsWith("stage")).ToList();
			if (stages.Count == 0) return null;
			uint sum = 0;
			foreach (string stage in stages) {
				DatabaseArray matches = scores.GetArray(stage);
				foreach (int i in matches.Indexes) sum += matches.GetArray(i).GetUInt(0);
			}
			return sum;
		}

		string DisplayName(string user) {
			DatabaseObject account = Server.Store.Get("Accounts", user);
			string alias = account == null ? "" : account.GetString("alias", "");
			return alias != "" ? alias : user.Replace("_user", "Player");
		}

		/// <summary>Keeps a user's best score of a mode ("blitz", "challenge") in Scores, where gethighscores reads it.</summary>
		internal static void KeepBest(Store store, string user, string mode, int score) {
			DatabaseObject scores = store.Get("Scores", user) ?? new DatabaseObject();
			if (!scores.Contains(mode) || scores.GetUInt(mode) < score) store.Put("Scores", user, scores.Set(mode, (uint)Math.Max(score, 0)));
		}

		void OnAchieve(Player player, Message m) {
			string name = m.GetString(0), id = m.GetString(1), user = player.ConnectUserId;
			DatabaseObject earned = Server.Store.Get("Achievements", user) ?? new DatabaseObject();
			if (earned.Contains(name)) {
				player.Send("requestfail", id);
				return;
			}
			Server.Store.Put("Achievements", user, earned.Set(name, true));
			DatabaseObject rewards = Server.Store.Get("INTERNAL", "AchievementRewards");
			if (rewards != null && rewards.Contains(name)) PayPackage(user, rewards.GetString(name));
			player.Send("requestsuccess", id);
		}

		/// <summary>Pays a PrizePackages entry: crowns to the vault's coins, tickets (Common, Standard, Rare) to the player
		/// object's ticketsmall, ticketmed, ticketlarge, equipment and videos ("Video&lt;id&gt;") as vault items.</summary>
		void PayPackage(string user, string package) {
			DatabaseObject prizes = Server.Store.Get("PrizePackages", package);
			if (prizes == null || !prizes.Contains("Prizes")) return;
			DatabaseArray items = prizes.GetArray("Prizes");
			Vault vault = Server.Store.VaultOf(user);
			DatabaseObject playerObject = Server.Store.Get("PlayerObjects", user) ?? new DatabaseObject();
			foreach (int i in items.Indexes) {
				DatabaseObject item = items.GetObject(i);
				string type = item.GetString("ItemType", ""), typeId = item.GetString("TypeID", "");
				int quantity = item.GetInt("Quantity", 1);
				if (type == "CROWNS") vault.Coins += quantity;
				else if (type == "TICKETS") {
					string key = typeId == "Rare" ? "ticketlarge" : typeId == "Standard" ? "ticketmed" : "ticketsmall";
					playerObject.Set(key, playerObject.GetUInt(key, 0) + (uint)quantity);
				}
				else if (type == "EQUIPMENT" || type == "VIDEO")
					vault.Items.Add(new VaultItem { Id = Guid.NewGuid().ToString("N"), ItemKey = (type == "VIDEO" ? "Video" : "") + typeId, PurchaseDate = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() });
			}
			vault.Version++;
			Server.Store.Put("PlayerObjects", user, playerObject);
		}
	}
}
