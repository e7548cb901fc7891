// Stands in for the game server's prize messages in the Authentication002 room: opt-in, random tickets, the drawings (run
// and checked by the admin tools' two opaque message types, matched as given) and their results and winnings.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using PlayerIOClient;

namespace PlayerIOServer {
	/// <summary>
	/// PlayerObjects/&lt;user&gt; holds "ticketsmall", "ticketmed", "ticketlarge" (uint, one per TicketType), "eligible" (a bool
	/// per PrizeType: opted in) and "drawings" (per PrizeType: [] or [lowRange, highRange, true] once a drawing the player
	/// entered has run and its winnings are not yet claimed). Drawings/&lt;PrizeType number&gt; records the last drawing of
	/// that prize: TicketType, WinningTicket, TotalTickets, Winner, WinnerName and Entries {user: [lowRange, highRange]}.
	/// Tickets are numbered from 0; an entrant holds lowRange up to (not including) highRange.
	/// </summary>
	public partial class Authentication002Room {
		static readonly string[] TicketFields = { "ticketsmall", "ticketmed", "ticketlarge" };
		const int PrizeTypes = 7;
		static readonly Random random = new Random();

		void OnSetEligibility(Player player, Message m) {
			DatabaseObject me = Server.Store.Get("PlayerObjects", player.ConnectUserId) ?? new DatabaseObject();
			int prize = m.GetInt(1);
			DatabaseArray old = me.Contains("eligible") ? me.GetArray("eligible") : new DatabaseArray(), eligible = new DatabaseArray();
			for (int i = 0; i < PrizeTypes; i++) eligible.Add(i == prize ? m.GetBoolean(2) : old.GetBool(i, false));
			Server.Store.Put("PlayerObjects", player.ConnectUserId, me.Set("eligible", eligible));
			player.Send("requestsuccess", m.GetString(0));
		}

		/// <summary>One call in four earns a ticket: common most often, rare seldom.</summary>
		void OnRandomTicket(Player player, Message m) {
			DatabaseObject me = Server.Store.Get("PlayerObjects", player.ConnectUserId);
			if (me == null || random.Next(4) != 0) {
				player.Send("requestfail", m.GetString(0));
				return;
			}
			int roll = random.Next(20);
			string field = TicketFields[roll < 14 ? 0 : roll < 19 ? 1 : 2];
			Server.Store.Put("PlayerObjects", player.ConnectUserId, me.Set(field, me.GetUInt(field, 0) + 1));
			player.Send("requestsuccess", m.GetString(0));
		}

		/// <summary>Runs a drawing (id, ticket type, prize type) among the opted-in holders of that ticket type.</summary>
		void OnD6o1W1Rek25Km9UMUXTEx3wC49OMdxwslRyGjpVuRszMkh7yV6bKcDMBckOj(Player player, Message m) {
			int ticketType = m.GetInt(1), prize = m.GetInt(2), total = 0;
			var entries = new JObject();
			foreach (string user in Server.Store.Table("PlayerObjects").Keys.Where(k => k.StartsWith("_user")).ToList()) {
				DatabaseObject o = Server.Store.Get("PlayerObjects", user);
				int tickets = (int)o.GetUInt(TicketFields[ticketType], 0);
				if (tickets <= 0 || !o.Contains("eligible") || !o.GetArray("eligible").GetBool(prize, false)) continue;
				entries[user] = new JArray(total, total + tickets);
				total += tickets;
			}
			if (total == 0) {
				Console.WriteLine("drawing of prize " + prize + ": no opted-in holder of ticket type " + ticketType);
				player.Send("requestfail", m.GetString(0));
				return;
			}
			int winning = random.Next(total);
			string winner = entries.Properties().First(e => (int)e.Value[0] <= winning && winning < (int)e.Value[1]).Name;
			DatabaseObject account = Server.Store.Get("Accounts", winner);
			string name = account == null || account.GetString("alias", "") == "" ? "Player" : account.GetString("alias", "");
			Server.Store.Table("Drawings")[prize.ToString()] = new JObject { ["TicketType"] = ticketType, ["WinningTicket"] = winning,
				["TotalTickets"] = total, ["Winner"] = winner, ["WinnerName"] = name, ["Entries"] = entries };
			foreach (var entry in entries.Properties()) {
				DatabaseObject o = Server.Store.Get("PlayerObjects", entry.Name);
				Server.Store.Put("PlayerObjects", entry.Name, o.Set("drawings", SetDrawing(o, prize,
					new DatabaseArray().Add((int)entry.Value[0]).Add((int)entry.Value[1]).Add(true))));
			}
			Console.WriteLine("drawing of prize " + prize + ": ticket " + winning + " of " + total + " wins, held by " + winner);
			player.Send("requestsuccess", m.GetString(0));
		}

		/// <summary>Checks the recorded drawing (id, ticket type, prize type): its ticket type, its entrants' ranges following
		/// each other from 0 up to the total, each entrant opted in, and the winning ticket in the winner's range.</summary>
		void Onukrp7iz4kdmrivrj3u62nvfvf3as9do64nj4a8w06lhhnx1rvxll7u0m7zkhn9vke54abio38h8hy8v9(Player player, Message m) {
			int prize = m.GetInt(2);
			JObject drawing;
			bool valid = Server.Store.Table("Drawings").TryGetValue(prize.ToString(), out drawing) && (int)drawing["TicketType"] == m.GetInt(1);
			if (valid) {
				int next = 0, winning = (int)drawing["WinningTicket"];
				foreach (var entry in ((JObject)drawing["Entries"]).Properties()) {
					DatabaseObject o = Server.Store.Get("PlayerObjects", entry.Name);
					valid &= (int)entry.Value[0] == next && (int)entry.Value[1] > next && o != null && o.Contains("eligible") && o.GetArray("eligible").GetBool(prize, false);
					next = (int)entry.Value[1];
				}
				JToken range = drawing["Entries"][(string)drawing["Winner"]];
				valid &= next == (int)drawing["TotalTickets"] && range != null && (int)range[0] <= winning && winning < (int)range[1];
			}
			Console.WriteLine("validation of prize " + prize + ": " + (valid ? "valid" : "not valid"));
			player.Send(valid ? "requestsuccess" : "requestfail", m.GetString(0));
		}

		/// <summary>The last drawing of a prize as DrawingData, with the asking player's range (0, 0 when not entered).</summary>
		void OnGetDrawing(Player player, Message m) {
			JObject drawing;
			if (!Server.Store.Table("Drawings").TryGetValue(m.GetInt(1).ToString(), out drawing)) {
				player.Send("requestfail", m.GetString(0));
				return;
			}
			JToken range = drawing["Entries"][player.ConnectUserId] ?? new JArray(0, 0);
			var data = new JObject { ["winningTicket"] = drawing["WinningTicket"], ["totalTickets"] = drawing["TotalTickets"], ["lowRange"] = range[0],
				["highRange"] = range[1], ["winnerName"] = drawing["WinnerName"], ["winnerIcon"] = "" };
			player.Send("requestsuccess", m.GetString(0), data.ToString(Newtonsoft.Json.Formatting.None));
		}

		/// <summary>Pays the crowns of a drawing the player entered, once: by how close the player's range came to the winning
		/// ticket, as the drawing panel shows it (PrizeDrawingPanel's reels and payouts).</summary>
		void OnClaimDrawingWinnings(Player player, Message m) {
			int prize = m.GetInt(1);
			DatabaseObject me = Server.Store.Get("PlayerObjects", player.ConnectUserId);
			JObject drawing;
			if (me == null || !me.Contains("drawings") || !me.GetArray("drawings").Contains(prize) || me.GetArray("drawings").GetArray(prize).Count == 0
				|| !Server.Store.Table("Drawings").TryGetValue(prize.ToString(), out drawing)) {
				player.Send("requestfail", m.GetString(0));
				return;
			}
			DatabaseArray mine = me.GetArray("drawings").GetArray(prize);
			int reels = Succeeded((int)drawing["WinningTicket"], (int)drawing["TotalTickets"], mine.GetInt(0), mine.GetInt(1));
			int crowns = reels > 0 ? new[] { 0, 1, 5, 10, 100 }[reels - 1] : 0;
			Vault vault = Server.Store.VaultOf(player.ConnectUserId);
			vault.Coins += crowns;
			vault.Version++;
			Server.Store.Put("PlayerObjects", player.ConnectUserId, me.Set("drawings", SetDrawing(me, prize, new DatabaseArray())));
			Console.WriteLine(player.ConnectUserId + " claims " + crowns + " crowns from the drawing of prize " + prize);
			player.Send("requestsuccess", m.GetString(0));
		}

		static DatabaseArray SetDrawing(DatabaseObject o, int prize, DatabaseArray value) {
			DatabaseArray old = o.Contains("drawings") ? o.GetArray("drawings") : new DatabaseArray(), drawings = new DatabaseArray();
			for (int i = 0; i < PrizeTypes; i++) drawings.Add(i == prize ? value : old.Contains(i) ? old.GetArray(i) : new DatabaseArray());
			return drawings;
		}

		/// <summary>How many reels come up for a range, by the drawing panel's rule (PrizeDrawingPanel.GetHowManySucceeded).</summary>
		static int Succeeded(int winning, int total, int low, int high) {
			if (winning >= low && winning < high) return 5;
			total -= high - low;
			if (winning < high) winning += total - high; else winning -= high;
			float position = (float)winning / total;
			float[] thresholds = { .97f, .8f, .6f, .25f };
			int reels = 0;
			while (reels < thresholds.Length && position <= thresholds[reels]) reels++;
			return reels;
		}
	}
}
