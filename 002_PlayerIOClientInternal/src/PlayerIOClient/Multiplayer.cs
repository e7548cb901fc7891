using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading.Tasks;
using PlayerIOClient.Internal;

namespace PlayerIOClient {
	/// <summary>
	/// Rooms: CreateJoinRoom (op 27), JoinRoom (op 30) and ListRooms (op 33). A join returns the
	/// room's endpoint and a join key; the Connection is a TCP socket to that endpoint (or to
	/// DevelopmentServer when set) carrying framed messages (Internal.RoomFrames).
	/// </summary>
	public class Multiplayer {
		readonly ApiChannel channel;
		public ServerEndpoint DevelopmentServer { get; set; }

		internal Multiplayer(ApiChannel channel) {
			this.channel = channel;
		}

		public void CreateJoinRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData, Dictionary<string, string> joinData, Callback<Connection> successCallback, Callback<PlayerIOError> errorCallback) {
			Join(Ops.CreateJoinRoom, new JoinRoomArgs { RoomId = roomId, RoomType = roomType, Visible = visible, RoomData = Values.ToPairs(roomData), JoinData = Values.ToPairs(joinData) }, successCallback, errorCallback);
		}

		public void JoinRoom(string roomId, Dictionary<string, string> joinData, Callback<Connection> successCallback, Callback<PlayerIOError> errorCallback) {
			Join(Ops.JoinRoom, new JoinRoomArgs { RoomId = roomId, JoinData = Values.ToPairs(joinData) }, successCallback, errorCallback);
		}

		void Join(int op, JoinRoomArgs args, Callback<Connection> successCallback, Callback<PlayerIOError> errorCallback) {
			channel.Call<JoinRoomArgs, JoinRoomOutput, PlayerIOError>(op, args, output => {
				ServerEndpoint endpoint = DevelopmentServer ?? new ServerEndpoint(output.Host, output.Port);
				new Connection().Open(endpoint, output.JoinKey, successCallback, errorCallback);
			}, PlayerIO.OnMain(errorCallback));
		}

		/// <summary>Visible rooms of the type whose room data holds every search pair.</summary>
		public void ListRooms(string roomType, Dictionary<string, string> searchCriteria, int resultLimit, int resultOffset, Callback<RoomInfo[]> successCallback, Callback<PlayerIOError> errorCallback) {
			Callback<RoomInfo[]> done = PlayerIO.OnMain(successCallback);
			var args = new ListRoomsArgs { RoomType = roomType, SearchCriteria = Values.ToPairs(searchCriteria), ResultLimit = resultLimit, ResultOffset = resultOffset };
			channel.Call<ListRoomsArgs, ListRoomsOutput, PlayerIOError>(Ops.ListRooms, args, output => {
				var rooms = new List<RoomInfo>();
				if (output.Rooms != null) foreach (var r in output.Rooms) rooms.Add(new RoomInfo { Id = r.Id, RoomType = r.RoomType, OnlineUsers = r.OnlineUsers, RoomData = Values.FromPairs(r.RoomData) });
				if (done != null) done(rooms.ToArray());
			}, PlayerIO.OnMain(errorCallback));
		}
	}

	public class RoomInfo {
		public string Id { get; internal set; }
		public string RoomType { get; internal set; }
		public int OnlineUsers { get; internal set; }
		public Dictionary<string, string> RoomData { get; internal set; }
	}

	/// <summary>A joined room. OnMessage and OnDisconnect run on the main thread after PlayerIO.UnityInit.</summary>
	public class Connection {
		TcpClient tcp;
		NetworkStream stream;
		public event MessageReceivedEventHandler OnMessage;
		public event DisconnectEventHandler OnDisconnect;
		public bool Connected { get; private set; }

		internal Connection() {
		}

		/// <summary>
		/// Connects, sends the join key, waits for the join result, then reads messages until the
		/// socket closes. Success is dispatched before any room message, so handlers added in it
		/// see every message.
		/// </summary>
		internal void Open(ServerEndpoint endpoint, string joinKey, Callback<Connection> successCallback, Callback<PlayerIOError> errorCallback) {
			Task.Run(() => {
				Message result;
				try {
					tcp = new TcpClient();
					tcp.Connect(endpoint.Address, endpoint.Port);
					stream = tcp.GetStream();
					RoomFrames.Write(stream, Message.Create("join", joinKey));
					result = RoomFrames.Read(stream);
				} catch (Exception e) {
					result = Message.Create("playerio.joinresult", false, e.Message);
				}
				if (result == null || result.Type != "playerio.joinresult" || !result.GetBoolean(0)) {
					string reason = result != null && result.Count > 1 ? result.GetString(1) : "Room connection closed";
					if (tcp != null) tcp.Close();
					if (errorCallback != null) PlayerIO.Dispatch(() => errorCallback(new PlayerIOError(PlayerIOErrorCode.GeneralError, reason)));
					return;
				}
				Connected = true;
				if (successCallback != null) PlayerIO.Dispatch(() => successCallback(this));
				string why = "Connection closed";
				try {
					Message m;
					while ((m = RoomFrames.Read(stream)) != null) {
						Message received = m;
						PlayerIO.Dispatch(() => { var handler = OnMessage; if (handler != null) handler(this, received); });
					}
				} catch (Exception e) {
					why = e.Message;
				}
				Connected = false;
				tcp.Close();
				PlayerIO.Dispatch(() => { var handler = OnDisconnect; if (handler != null) handler(this, why); });
			});
		}

		public void Send(Message message) {
			if (!Connected) return;
			try {
				RoomFrames.Write(stream, message);
			} catch (Exception) {
				Disconnect();
			}
		}

		public void Send(string type, params object[] parameters) {
			Send(Message.Create(type, parameters));
		}

		/// <summary>Closes the socket; OnDisconnect follows.</summary>
		public void Disconnect() {
			if (tcp != null) tcp.Close();
		}
	}
}
