// Stands in for the game server's announcements and its ad and payment messages in the Authentication002 room: the message of the day, the ad interval, a user who paid.
using PlayerIOClient;

namespace PlayerIOServer {
	/// <summary>
	/// Whoever runs the server can set a "message" in INTERNAL/ServerStatus: each player gets it once authorized. The ad interval is the field "adInterval" of INTERNAL/ServerStatus (set there by whoever runs the server); a user who
	/// paid is marked "paid" in its player object.
	/// </summary>
	public partial class Authentication002Room {
		/// <summary>Called once the player is authorized, when its messages reach the game's handlers.</summary>
		void SendAnnouncement(Player player) {
			DatabaseObject status = Server.Store.Get("INTERNAL", "ServerStatus");
			if (status != null && status.GetString("message", "") != "") player.Send("message", status.GetString("message"));
		}

		void OnGetServerAdInterval(Player player, Message m) {
			DatabaseObject status = Server.Store.Get("INTERNAL", "ServerStatus");
			if (status == null || !status.Contains("adInterval")) player.Send("requestfail", m.GetString(0));
			else player.Send("requestsuccess", m.GetString(0), status.GetInt("adInterval"));
		}

		void OnUserPaid(Player player, Message m) {
			DatabaseObject user = Server.Store.Get("PlayerObjects", player.ConnectUserId) ?? new DatabaseObject();
			Server.Store.Put("PlayerObjects", player.ConnectUserId, user.Set("paid", true));
			player.Send("requestsuccess", m.GetString(0));
		}
	}
}
