// Stands in for the game server's Authentication002 room code: log-in, registering, password reset and Facebook links.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using PlayerIOClient;

namespace PlayerIOServer {
	/// <summary>
	/// Each lasting user is "_user&lt;N&gt;" (N counted in PlayerObjects/User.count) with an entry in the table Accounts: its
	/// guest token, and once registered its name (lower case), alias, e-mail and password hash, once linked its Facebook
	/// token. A log-in as a temporary name ("!user…", "_facebookuser…", an account name) is answered with reauthorize to
	/// the lasting id; "user" (or "facebook") as that id is then answered with authorized.
	/// </summary>
	public partial class Authentication002Room {
		const int Version = 6;
		readonly HashSet<Player> authorized = new HashSet<Player>();

		public override void UserLeft(Player player) {
			authorized.Remove(player);
		}

		public override void GotMessage(Player player, Message m) {
			string id = player.ConnectUserId;
			DatabaseObject account = Server.Store.Get("Accounts", id);
			switch (m.Type) {
				case "user":
					if (id.StartsWith("!user")) player.Send("reauthorize", NewUser(m.GetString(0), ""));
					else if (account != null && Accepts(account, m.GetString(0))) Authorize(player, account);
					else player.Send("notauthorized");
					break;
				case "registered": {
					string user = FindAccount("name", id.ToLowerInvariant());
					if (user == null) player.Send("usernotfound");
					else if (!Accepts(Server.Store.Get("Accounts", user), m.GetString(0))) player.Send("notauthorized");
					else player.Send("reauthorize", user);
					break;
				}
				case "facebook": {
					string facebook = m.GetString(0), linked = FindAccount("facebook", facebook);
					if (linked == id) Authorize(player, account);
					else if (linked != null) player.Send("reauthorize", linked);
					else if (account == null) player.Send("reauthorize", NewUser(NewToken(), facebook));
					else if (account.GetString("facebook", "") != "") player.Send("facebookfailure");
					else {
						Server.Store.Put("Accounts", id, account.Set("facebook", facebook));
						player.Send("facebooksuccess");
						Authorize(player, account);
					}
					break;
				}
				case "register": {
					string name = m.GetString(0), password = m.GetString(1), email = m.GetString(2);
					if (!authorized.Contains(player) || name == "" || password == "") player.Send("registerfailure");
					else if (FindAccount("name", name.ToLowerInvariant()) != null) player.Send("registerusernametaken");
					else if (FindAccount("email", email.ToLowerInvariant()) != null) player.Send("registeremailused");
					else {
						account.Set("name", name.ToLowerInvariant()).Set("alias", name).Set("email", email.ToLowerInvariant()).Set("password", Hash(password))
							.Set("country", m.GetString(3)).Set("isOver18", m.GetBoolean(4));
						Server.Store.Put("Accounts", id, account);
						player.Send("registersuccess", false, name, Version);
					}
					break;
				}
				case "resetpassword": {
					string user = FindAccount("email", m.GetString(1).ToLowerInvariant());
					if (user == null) {
						player.Send("requestfail", m.GetString(0));
						break;
					}
					string password = NewToken().Substring(0, 10);
					Server.Store.Put("Accounts", user, Server.Store.Get("Accounts", user).Set("password", Hash(password)));
					Console.WriteLine("mail to " + m.GetString(1) + ": the new password of " + user + " is " + password);
					player.Send("requestsuccess", m.GetString(0));
					break;
				}
				default: // other messages go to this partial class's method "On<type>" (case ignored), each in its job's file
					var handler = GetType().GetMethod("On" + m.Type, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.IgnoreCase);
					if (handler != null) handler.Invoke(this, new object[] { player, m }); else base.GotMessage(player, m);
					break;
			}
		}

		void Authorize(Player player, DatabaseObject account) {
			authorized.Add(player);
			bool guest = account.GetString("name", "") == "" && account.GetString("facebook", "") == "";
			player.Send("authorized", guest, account.GetString("alias", ""), Version);
			SendAnnouncement(player);
		}

		/// <summary>A new lasting user with its empty player object; returns its id.</summary>
		string NewUser(string token, string facebook) {
			DatabaseObject counter = Server.Store.Get("PlayerObjects", "User") ?? new DatabaseObject();
			uint n = counter.GetUInt("count", 0);
			Server.Store.Put("PlayerObjects", "User", counter.Set("count", n + 1));
			string id = "_user" + n;
			Server.Store.Put("PlayerObjects", id, new DatabaseObject().Set("ticketsmall", 0u).Set("ticketmed", 0u).Set("ticketlarge", 0u));
			Server.Store.Put("Accounts", id, new DatabaseObject().Set("token", token).Set("facebook", facebook));
			Console.WriteLine("new user " + id);
			return id;
		}

		string FindAccount(string property, string value) {
			foreach (string key in Server.Store.Table("Accounts").Keys.ToList())
				if (Server.Store.Get("Accounts", key).GetString(property, "") == value && value != "") return key;
			return null;
		}

		static bool Accepts(DatabaseObject account, string token) {
			return token != "" && (token == account.GetString("token", "") || Hash(token) == account.GetString("password", "") || token == account.GetString("facebook", ""));
		}

		static string Hash(string password) {
			return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(password)));
		}

		static string NewToken() {
			return Guid.NewGuid().ToString("N");
		}
	}
}
