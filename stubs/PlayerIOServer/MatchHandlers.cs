// Stands in for the game server's match messages in the Authentication002 room: start, finish (best scores), mulligan, friends' progress.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using PlayerIOClient;

namespace PlayerIOServer {
	/// <summary>
	/// Scores/&lt;user&gt; holds "stage&lt;N&gt;": per match index [best score (uint), balls (byte[3]: Completion, Perfection,
	/// Score; 1 = earned, kept once earned)]. Completion is fewer than 3 misses, Perfection no miss, Score at least half the
	/// maxScore that AllSync wrote to MatchData/Stage&lt;N&gt;Match&lt;i&gt;.
	/// </summary>
	public partial class Authentication002Room {
		void OnStartMatch(Player player, Message m) {
			player.Send("requestsuccess", m.GetString(0));
		}

		void OnConsumeMulligan(Player player, Message m) {
			player.Send("requestsuccess", m.GetString(0));
		}

		/// <summary>Nobody is signed in to Facebook here, so no friend has progress to show.</summary>
		void OnFacebookProgress(Player player, Message m) {
			player.Send("requestsuccess", m.GetString(1), "{\"data\":[]}");
		}

		void OnMatchFinish(Player player, Message m) {
			JObject record = JObject.Parse(m.GetString(1));
			if ((string)record["matchType"] != "Career") {
				if ((string)record["matchType"] == "Blitz") OnBlitzFinish(player, m, record); else base.GotMessage(player, m);
				return;
			}
			int stage = (int)record["StageInt"], match = (int)record["matchID"];
			uint score = (uint)record["Score"];
			int misses = record["scenarioScores"].Count(s => (bool)s["miss"]);
			DatabaseObject data = Server.Store.Get("MatchData", "Stage" + stage + "Match" + match);
			bool scoreBall = data != null && score >= Math.Round(data.GetFloat("maxScore", 0) * 0.5f, MidpointRounding.ToEven);
			byte[] balls = { (byte)(misses < 3 ? 1 : 0), (byte)(misses == 0 ? 1 : 0), (byte)(scoreBall ? 1 : 0) };

			DatabaseObject scores = Server.Store.Get("Scores", player.ConnectUserId) ?? new DatabaseObject();
			string key = "stage" + stage;
			DatabaseArray old = scores.Contains(key) ? scores.GetArray(key) : new DatabaseArray(), matches = new DatabaseArray();
			for (int i = 0; i < Math.Max(old.Count, match + 1); i++) {
				uint best = i < old.Count ? old.GetArray(i).GetUInt(0) : 0;
				byte[] earned = i < old.Count ? old.GetArray(i).GetBytes(1) : new byte[3];
				if (i == match) {
					best = Math.Max(best, score);
					earned = earned.Select((b, k) => (byte)(b | balls[k])).ToArray();
				}
				matches.Add(new DatabaseArray().Add(best).Add(earned));
			}
			Server.Store.Put("Scores", player.ConnectUserId, scores.Set(key, matches));
			player.Send("requestsuccess", m.GetString(0), balls);
		}
	}
}
