// Stands in for the game server's power-up, blitz and 1-v-1 challenge code: the Authentication002 room's messages for them and the Challenge room.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using PlayerIOClient;

namespace PlayerIOServer {
	/// <summary>
	/// Power-ups: the worn clothing's PayVaultItems "Powerups" {type: chance} give free ones at random; consuming one takes
	/// an owned vault item of that name, else its PriceCoins. Blitz: one tournament per 20 minutes in Blitz/Period&lt;N&gt;
	/// (a random stage and scenarios from what AllSync wrote to MatchData, the reward package drawn from
	/// PrizePackages/BlitzPackages, each player's best score, plays and entries); one entry per period, more bought with
	/// BlitzRetry's price; the last period's winner claims its reward package.
	/// </summary>
	public partial class Authentication002Room {
		public const int BlitzPeriodSeconds = 20 * 60;
		internal static readonly Random Dice = new Random();

		void OnGetRandomPowerups(Player player, Message m) {
			var granted = new JArray();
			foreach (string item in Outfit(Server.Store, player.ConnectUserId).Values) {
				DatabaseObject data = Server.Store.Get("PayVaultItems", item);
				if (data == null || !data.Contains("Powerups")) continue;
				DatabaseObject powerups = data.GetObject("Powerups");
				foreach (string type in powerups.Properties)
					if (Dice.NextDouble() < powerups.GetFloat(type, 0)) granted.Add(type);
			}
			player.Send("requestsuccess", m.GetString(0), granted.ToString(Newtonsoft.Json.Formatting.None));
		}

		void OnConsumePowerup(Player player, Message m) {
			string name = m.GetString(1);
			Vault vault = Server.Store.VaultOf(player.ConnectUserId);
			VaultItem owned = vault.Items.FirstOrDefault(i => i.ItemKey == name);
			DatabaseObject item = Server.Store.Get("PayVaultItems", name);
			if (owned != null) vault.Items.Remove(owned);
			else if (item != null && item.GetString("Type", "") == "powerup" && vault.Coins >= item.GetInt("PriceCoins", 0)) vault.Coins -= item.GetInt("PriceCoins", 0);
			else {
				player.Send("requestfail", m.GetString(0));
				return;
			}
			vault.Version++;
			Server.Store.Save();
			player.Send("requestsuccess", m.GetString(0));
		}

		void OnGetBlitzData(Player player, Message m) {
			long period = BlitzPeriod();
			DatabaseObject blitz = Blitz(period), last = Server.Store.Get("Blitz", "Period" + (period - 1));
			string winner = last == null ? null : Ranks(last).Select(r => (string)r["id"]).FirstOrDefault();
			var data = new JObject {
				["canDoBlitz"] = Count(blitz, "plays", player.ConnectUserId) < 1 + Count(blitz, "retries", player.ConnectUserId),
				["secondsToBlitz"] = (int)((period + 1) * BlitzPeriodSeconds - DateTimeOffset.UtcNow.ToUnixTimeSeconds()),
				["lastWinner"] = winner == null ? "" : NameOf(Server.Store, winner),
				["rewardPackage"] = blitz.GetString("rewardPackage", ""),
				["randomBlitz"] = JObject.Parse(blitz.GetString("randomBlitz")),
			};
			player.Send("requestsuccess", m.GetString(0), data.ToString(Newtonsoft.Json.Formatting.None));
		}

		void OnStartBlitz(Player player, Message m) {
			long period = BlitzPeriod();
			DatabaseObject blitz = Blitz(period);
			Server.Store.Put("Blitz", "Period" + period, Add(blitz, "plays", player.ConnectUserId, 1));
			player.Send("requestsuccess", m.GetString(0), (uint)Server.Store.VaultOf(player.ConnectUserId).Coins);
		}

		void OnBuyBlitzRetry(Player player, Message m) {
			DatabaseObject item = Server.Store.Get("PayVaultItems", "BlitzRetry");
			Vault vault = Server.Store.VaultOf(player.ConnectUserId);
			int price = item == null ? 0 : item.GetInt("PriceCoins", 0);
			if (item == null || vault.Coins < price) {
				player.Send("requestfail", m.GetString(0));
				return;
			}
			vault.Coins -= price;
			vault.Version++;
			long period = BlitzPeriod();
			Server.Store.Put("Blitz", "Period" + period, Add(Blitz(period), "retries", player.ConnectUserId, 1));
			player.Send("requestsuccess", m.GetString(0));
		}

		/// <summary>matchfinish of a blitz: keeps the player's best score of the period, answers with the period's ranks.</summary>
		void OnBlitzFinish(Player player, Message m, JObject record) {
			long period = BlitzPeriod();
			DatabaseObject blitz = Blitz(period);
			int score = (int)record["Score"];
			if (score > Count(blitz, "scores", player.ConnectUserId) || !blitz.GetObject("scores").Contains(player.ConnectUserId))
				blitz.GetObject("scores").Set(player.ConnectUserId, score);
			Server.Store.Put("Blitz", "Period" + period, blitz);
			KeepBest(Server.Store, player.ConnectUserId, "blitz", score);
			var ranks = new JArray(Ranks(blitz).Select(r => new JObject {
				["username"] = NameOf(Server.Store, (string)r["id"]), ["rank"] = r["rank"], ["score"] = r["score"], ["profileImage"] = "" }));
			player.Send("requestsuccess", m.GetString(0), ranks.ToString(Newtonsoft.Json.Formatting.None));
		}

		/// <summary>The winner of the last period gets its reward package once.</summary>
		void OnClaimBlitzWinnings(Player player, Message m) {
			string key = "Period" + (BlitzPeriod() - 1);
			DatabaseObject last = Server.Store.Get("Blitz", key);
			if (last == null || last.GetBool("claimed", false) || Ranks(last).Select(r => (string)r["id"]).FirstOrDefault() != player.ConnectUserId) {
				player.Send("requestfail", m.GetString(0));
				return;
			}
			Server.Store.Put("Blitz", key, last.Set("claimed", true));
			PayPackage(player.ConnectUserId, last.GetString("rewardPackage", ""));
			player.Send("requestsuccess", m.GetString(0));
		}

		static long BlitzPeriod() {
			return DateTimeOffset.UtcNow.ToUnixTimeSeconds() / BlitzPeriodSeconds;
		}

		/// <summary>This period's tournament, made at its first use.</summary>
		DatabaseObject Blitz(long period) {
			DatabaseObject blitz = Server.Store.Get("Blitz", "Period" + period);
			if (blitz != null) return blitz;
			string package = "";
			DatabaseObject packages = Server.Store.Get("PrizePackages", "BlitzPackages");
			if (packages != null && packages.Contains("Packages")) {
				DatabaseArray list = packages.GetArray("Packages");
				int total = list.Indexes.Sum(i => list.GetArray(i).GetInt(1)), roll = Dice.Next(Math.Max(1, total));
				foreach (int i in list.Indexes) {
					roll -= list.GetArray(i).GetInt(1);
					if (roll < 0) { package = list.GetArray(i).GetString(0); break; }
				}
			}
			blitz = new DatabaseObject().Set("randomBlitz", RandomBlitz(Server.Store, 20).ToString(Newtonsoft.Json.Formatting.None)).Set("rewardPackage", package)
				.Set("scores", new DatabaseObject()).Set("plays", new DatabaseObject()).Set("retries", new DatabaseObject());
			Server.Store.Put("Blitz", "Period" + period, blitz);
			return blitz;
		}

		static int Count(DatabaseObject blitz, string table, string user) {
			return blitz.GetObject(table).GetInt(user, 0);
		}

		static DatabaseObject Add(DatabaseObject blitz, string table, string user, int n) {
			blitz.GetObject(table).Set(user, Count(blitz, table, user) + n);
			return blitz;
		}

		/// <summary>The period's players by best score, highest first: {id, rank, score}.</summary>
		static List<JObject> Ranks(DatabaseObject blitz) {
			DatabaseObject scores = blitz.GetObject("scores");
			return scores.Properties.OrderByDescending(u => scores.GetInt(u)).Select((u, i) => new JObject { ["id"] = u, ["rank"] = i + 1, ["score"] = scores.GetInt(u) }).ToList();
		}

		/// <summary>
		/// A random stage that AllSync wrote matches for (MatchData/Count), and count random {match, scenario} pairs of it.
		/// </summary>
		internal static JObject RandomBlitz(Store store, int count) {
			DatabaseObject counts = store.Get("MatchData", "Count");
			if (counts == null) throw new InvalidOperationException("no MatchData: run the AllSync scene first");
			List<string> stages = counts.Properties.Where(s => counts.GetInt(s, 0) > 0).ToList();
			string stage = stages[Dice.Next(stages.Count)];
			var scenarios = new JArray();
			for (int i = 0; i < count; i++) {
				int match = Dice.Next(counts.GetInt(stage));
				DatabaseObject data = store.Get("MatchData", "Stage" + stage + "Match" + match);
				scenarios.Add(new JObject { ["match"] = match, ["scenario"] = Dice.Next(Math.Max(1, data == null ? 1 : data.GetInt("count", 1))) });
			}
			return new JObject { ["stage"] = int.Parse(stage), ["randomScenarios"] = scenarios };
		}

		/// <summary>The player's worn outfit, article type number -> item.</summary>
		internal static Dictionary<string, string> Outfit(Store store, string user) {
			var outfit = new Dictionary<string, string>();
			DatabaseObject playerObject = store.Get("PlayerObjects", user);
			if (playerObject == null || !playerObject.Contains("outfit")) return outfit;
			DatabaseArray worn = playerObject.GetArray("outfit");
			foreach (int i in worn.Indexes) outfit[i.ToString()] = worn.GetString(i);
			return outfit;
		}

		internal static string NameOf(Store store, string user) {
			DatabaseObject account = store.Get("Accounts", user);
			string alias = account == null ? "" : account.GetString("alias", "");
			return alias != "" ? alias : user;
		}
	}

	/// <summary>
	/// A 1-v-1 challenge: the first player's room (its data: difficulty, Host, startTime) takes one opponent. Once both
	/// are in, getchallengedata is answered to each on its callbackName with the other's name and outfit and one random
	/// blitz for both; challengeready is answered when both are ready; each scoreupdate adds to the sender's score and
	/// both get challengeupdate; when both have sent challengefinish (the final score is the sum kept here), the winner takes 10 crowns per difficulty level
	/// (at most what the loser has) and both get challengecomplete.
	/// </summary>
	public partial class ChallengeRoom {
		readonly List<Player> players = new List<Player>();
		readonly Dictionary<Player, string> waitingData = new Dictionary<Player, string>(), waitingReady = new Dictionary<Player, string>();
		readonly Dictionary<Player, int> scores = new Dictionary<Player, int>(), finals = new Dictionary<Player, int>();
		JObject randomBlitz;

		public override void UserJoined(Player player) {
			if (players.Count >= 2) {
				player.Send("matchfull", player.JoinData.TryGetValue("callbackName", out string cb) ? cb : "");
				player.Disconnect();
				return;
			}
			players.Add(player);
			scores[player] = 0;
			if (players.Count == 1) {
				Room.RoomData["Host"] = Authentication002Room.NameOf(Server.Store, player.ConnectUserId);
				Room.RoomData["startTime"] = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds().ToString();
			}
			else {
				randomBlitz = Authentication002Room.RandomBlitz(Server.Store, 20);
				foreach (var w in waitingData.ToList()) SendData(w.Key, w.Value);
			}
		}

		public override void UserLeft(Player player) {
			players.Remove(player);
		}

		public override void GotMessage(Player player, Message m) {
			switch (m.Type) {
				case "getchallengedata":
					if (players.Count == 2) SendData(player, m.GetString(0));
					else waitingData[player] = m.GetString(0);
					break;
				case "challengeready":
					waitingReady[player] = m.GetString(0);
					if (waitingReady.Count == 2) foreach (var w in waitingReady) w.Key.Send("requestsuccess", w.Value);
					break;
				case "scoreupdate":
					scores[player] += m.GetInt(1);
					Room.Broadcast("challengeupdate", Both("score", scores).ToString(Newtonsoft.Json.Formatting.None));
					break;
				case "challengefinish":
					finals[player] = scores[player];
					player.Send("requestsuccess", m.GetString(0));
					if (finals.Count == 2) Complete();
					break;
				default:
					base.GotMessage(player, m);
					break;
			}
		}

		void SendData(Player player, string callbackName) {
			waitingData.Remove(player);
			Player other = players.First(p => p != player);
			var outfit = new JObject();
			foreach (var worn in Authentication002Room.Outfit(Server.Store, other.ConnectUserId)) outfit[worn.Key] = worn.Value;
			var data = new JObject {
				["opponentFound"] = true, ["opponentName"] = Authentication002Room.NameOf(Server.Store, other.ConnectUserId),
				["opponentOutfit"] = outfit.ToString(Newtonsoft.Json.Formatting.None), ["opponentIcon"] = "", ["yourIcon"] = "",
				["yourName"] = Authentication002Room.NameOf(Server.Store, player.ConnectUserId),
				["difficulty"] = int.Parse(Room.RoomData.TryGetValue("difficulty", out string d) ? d : "1"), ["randomBlitz"] = randomBlitz };
			player.Send("requestsuccess", callbackName, data.ToString(Newtonsoft.Json.Formatting.None));
		}

		/// <summary>{id0, id1, &lt;name&gt;0, &lt;name&gt;1}, every value a string, in join order.</summary>
		JObject Both(string name, Dictionary<Player, int> values) {
			var o = new JObject();
			for (int i = 0; i < players.Count; i++) {
				o["id" + i] = players[i].ConnectUserId;
				o[name + i] = (values.TryGetValue(players[i], out int v) ? v : 0).ToString();
			}
			return o;
		}

		void Complete() {
			Player a = players[0], b = players[1];
			int stake = 10 * int.Parse(Room.RoomData.TryGetValue("difficulty", out string d) ? d : "1");
			Player winner = finals[a] > finals[b] ? a : finals[b] > finals[a] ? b : null;
			var delta = new Dictionary<Player, int> { [a] = 0, [b] = 0 };
			if (winner != null) {
				Player loser = winner == a ? b : a;
				Vault lost = Server.Store.VaultOf(loser.ConnectUserId), won = Server.Store.VaultOf(winner.ConnectUserId);
				int moved = Math.Min(stake, lost.Coins);
				lost.Coins -= moved;
				won.Coins += moved;
				lost.Version++;
				won.Version++;
				Server.Store.Save();
				delta[winner] = moved;
				delta[loser] = -moved;
			}
			foreach (var final in finals) Authentication002Room.KeepBest(Server.Store, final.Key.ConnectUserId, "challenge", final.Value);
			JObject result = Both("finalScore", finals);
			foreach (var kv in Both("crownsDelta", delta)) result[kv.Key] = kv.Value;
			Room.Broadcast("challengecomplete", result.ToString(Newtonsoft.Json.Formatting.None));
		}
	}
}
