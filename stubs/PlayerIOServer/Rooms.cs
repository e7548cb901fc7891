// Stands in for the game server's rooms: create, join and list them, and carry their messages over TCP.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using PlayerIOClient;
using PlayerIOClient.Internal;
using Message = PlayerIOClient.Message;

namespace PlayerIOServer {
	/// <summary>One joined user of a room.</summary>
	public class Player {
		public string ConnectUserId;
		public Dictionary<string, string> JoinData;
		public Room Room;
		internal TcpClient Tcp;

		public void Send(Message m) {
			try {
				RoomFrames.Write(Tcp.GetStream(), m);
			} catch (Exception) {
				Disconnect();
			}
		}

		public void Send(string type, params object[] values) {
			Send(Message.Create(type, values));
		}

		public void Disconnect() {
			Tcp.Close();
		}
	}

	public class Room {
		public string Id;
		public string RoomType;
		public bool Visible;
		public Dictionary<string, string> RoomData = new Dictionary<string, string>();
		public List<Player> Players = new List<Player>();
		public RoomHandler Handler;

		public void Broadcast(Message m) {
			foreach (Player p in Players.ToList()) p.Send(m);
		}

		public void Broadcast(string type, params object[] values) {
			Broadcast(Message.Create(type, values));
		}
	}

	/// <summary>
	/// The code of one room type. Every call comes with Server.Sync held. Handlers for message
	/// types are added by the room types that need them; a message with no handler is logged.
	/// </summary>
	public class RoomHandler {
		public Server Server;
		public Room Room;
		public virtual void UserJoined(Player player) { }
		public virtual void UserLeft(Player player) { }
		public virtual void GotMessage(Player player, Message message) {
			Console.WriteLine("room " + Room.RoomType + " (" + Room.Id + "): unknown message from " + player.ConnectUserId + ": " + message);
		}
	}

	public partial class Server {
		readonly Dictionary<string, Room> rooms = new Dictionary<string, Room>();
		readonly Dictionary<string, Player> pendingJoins = new Dictionary<string, Player>();
		TcpListener roomListener;

		/// <summary>Op 27 (create when missing, then join) and op 30 (join an existing room).</summary>
		JoinRoomOutput JoinRoom(JoinRoomArgs a, string user, bool create) {
			Room room;
			if (!rooms.TryGetValue(a.RoomId ?? "", out room)) {
				if (!create) throw new ApiError(PlayerIOErrorCode.GeneralError, "Unknown room " + a.RoomId);
				Func<RoomHandler> make;
				if (!RoomTypes.TryGetValue(a.RoomType ?? "", out make)) throw new ApiError(PlayerIOErrorCode.GeneralError, "Unknown room type " + a.RoomType);
				room = new Room { Id = a.RoomId ?? Guid.NewGuid().ToString("N"), RoomType = a.RoomType, Visible = a.Visible, RoomData = Values.FromPairs(a.RoomData), Handler = make() };
				room.Handler.Server = this;
				room.Handler.Room = room;
				rooms[room.Id] = room;
			}
			string joinKey = Guid.NewGuid().ToString("N");
			pendingJoins[joinKey] = new Player { ConnectUserId = user, JoinData = Values.FromPairs(a.JoinData), Room = room };
			return new JoinRoomOutput { RoomId = room.Id, JoinKey = joinKey, Host = Settings.Host, Port = Settings.RoomPort };
		}

		/// <summary>Op 33: visible rooms of the type whose room data holds every search pair.</summary>
		ListRoomsOutput ListRooms(ListRoomsArgs a) {
			var search = Values.FromPairs(a.SearchCriteria);
			var found = rooms.Values.Where(r => r.Visible && r.RoomType == a.RoomType && search.All(s => r.RoomData.ContainsKey(s.Key) && r.RoomData[s.Key] == s.Value)).Skip(a.ResultOffset);
			if (a.ResultLimit > 0) found = found.Take(a.ResultLimit);
			return new ListRoomsOutput { Rooms = found.Select(r => new RoomInfoMessage { Id = r.Id, RoomType = r.RoomType, OnlineUsers = r.Players.Count, RoomData = Values.ToPairs(r.RoomData) }).ToList() };
		}

		void StartRooms() {
			roomListener = new TcpListener(IPAddress.Parse(Settings.Host), Settings.RoomPort);
			roomListener.Start();
			Task.Run(() => {
				while (true) {
					TcpClient tcp;
					try {
						tcp = roomListener.AcceptTcpClient();
					} catch (Exception) {
						return;
					}
					Task.Run(() => ServeRoom(tcp));
				}
			});
		}

		void StopRooms() {
			roomListener.Stop();
			lock (Sync) foreach (Room room in rooms.Values.ToList()) foreach (Player p in room.Players.ToList()) p.Disconnect();
		}

		/// <summary>The first frame must be "join" with a join key from op 27/30; then messages go to the room's handler.</summary>
		void ServeRoom(TcpClient tcp) {
			Player player = null;
			try {
				var stream = tcp.GetStream();
				Message join = RoomFrames.Read(stream);
				lock (Sync) {
					if (join == null || join.Type != "join" || join.Count < 1 || !pendingJoins.TryGetValue(join[0] as string ?? "", out player)) {
						RoomFrames.Write(stream, Message.Create("playerio.joinresult", false, "Invalid joinkey"));
						tcp.Close();
						return;
					}
					pendingJoins.Remove((string)join[0]);
					player.Tcp = tcp;
					player.Room.Players.Add(player);
					RoomFrames.Write(stream, Message.Create("playerio.joinresult", true));
					player.Room.Handler.UserJoined(player);
				}
				Message m;
				while ((m = RoomFrames.Read(stream)) != null) {
					lock (Sync) {
						try {
							player.Room.Handler.GotMessage(player, m);
						} catch (Exception e) {
							Console.WriteLine("room " + player.Room.RoomType + ": " + m.Type + " failed: " + e);
						}
					}
				}
			} catch (Exception e) {
				if (!(e is System.IO.IOException || e is ObjectDisposedException)) Console.WriteLine("room: " + e);
			}
			tcp.Close();
			if (player == null || player.Tcp == null) return;
			lock (Sync) {
				player.Room.Players.Remove(player);
				player.Room.Handler.UserLeft(player);
				if (player.Room.Players.Count == 0 && !pendingJoins.Values.Any(p => p.Room == player.Room)) rooms.Remove(player.Room.Id);
			}
		}
	}
}
