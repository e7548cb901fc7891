using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using PlayerIOClient;
using PlayerIOClient.Internal;
using PlayerIOServer;
using Xunit;
using Message = PlayerIOClient.Message;

/// <summary>Starts the server stand-in in this process on free loopback ports with a fresh data file.</summary>
public class ServerFixture : IDisposable {
	public readonly Server Server;
	readonly string endpoint = HttpChannel.ApiEndpoint;
	readonly string DataFile = Path.Combine(Path.GetTempPath(), "playerio-test-" + Guid.NewGuid().ToString("N") + ".json");

	public ServerFixture() {
		var settings = new Settings { ApiPort = SceneTest.FreePort(), RoomPort = SceneTest.FreePort(), DataFile = DataFile };
		settings.Connections["test"] = "test-secret";
		Server.RoomTypes["Echo"] = () => new EchoRoom();
		Server = new Server(settings);
		Server.Start();
		HttpChannel.ApiEndpoint = "http://127.0.0.1:" + settings.ApiPort;
	}

	public void Dispose() {
		Server.Stop();
		HttpChannel.ApiEndpoint = endpoint;
		File.Delete(DataFile);
	}

	/// <summary>Answers "ping" with "pong" carrying the same values.</summary>
	class EchoRoom : RoomHandler {
		public override void GotMessage(Player player, Message message) {
			var reply = Message.Create("pong");
			for (uint i = 0; i < message.Count; i++) reply.Add(message[i]);
			player.Send(reply);
		}
	}
}

/// <summary>The fixture points the process-wide API endpoint at its own server, so these tests run alone.</summary>
[CollectionDefinition("Own server", DisableParallelization = true)]
public class OwnServerCollection { }

[Collection("Own server")]
public class ClientLibraryTests : IClassFixture<ServerFixture> {
	static T Wait<T>(Action<Callback<T>, Callback<PlayerIOError>> call) {
		var done = new TaskCompletionSource<T>();
		call(v => done.TrySetResult(v), e => done.TrySetException(e));
		Assert.True(Task.WhenAny(done.Task, Task.Delay(10000)).Result == done.Task, "no callback");
		return done.Task.GetAwaiter().GetResult();
	}

	static Client Connect(string user, string secret = "test-secret") {
		return Wait<Client>((ok, err) => PlayerIO.Connect("game", "test", user, PlayerIO.CalcAuth(user, secret), null, null, ok, err));
	}

	static void Save(DatabaseObject o) {
		Wait<bool>((ok, err) => o.Save(() => ok(true), err));
	}

	[Fact]
	public void ConnectSaveAndLoadKeepTypes() {
		Client client = Connect("alice");
		Assert.Equal("alice", client.ConnectUserId);
		DatabaseObject o = Wait<DatabaseObject>((ok, err) => client.BigDB.LoadOrCreate("Things", "a", ok, err));
		var nested = new DatabaseArray().Add("x").Add(new DatabaseObject().Set("n", 3));
		o.Set("s", "str").Set("i", 7).Set("u", 8u).Set("f", 1.5f).Set("b", true).Set("bytes", new byte[] { 1, 2, 3 }).Set("arr", nested);
		Save(o);
		DatabaseObject back = Wait<DatabaseObject>((ok, err) => Connect("bob").BigDB.Load("Things", "a", ok, err));
		Assert.Equal("str", back.GetString("s"));
		Assert.Equal(7, back.GetInt("i"));
		Assert.Equal(8u, back.GetUInt("u"));
		Assert.Equal(1.5f, back.GetFloat("f"));
		Assert.True(back.GetBool("b"));
		Assert.Equal(new byte[] { 1, 2, 3 }, back.GetBytes("bytes"));
		Assert.Equal("x", back.GetArray("arr").GetString(0));
		Assert.Equal(3, back.GetArray("arr").GetObject(1).GetInt("n"));
		Assert.Null(Wait<DatabaseObject>((ok, err) => client.BigDB.Load("Things", "missing", ok, err)));
	}

	[Fact]
	public void WrongAuthIsRefused() {
		var e = Assert.Throws<PlayerIOError>(() => Connect("mallory", "wrong-secret"));
		Assert.Equal(PlayerIOErrorCode.InvalidAuth, e.ErrorCode);
	}

	[Fact]
	public void LoadKeysKeepsKeyOrder() {
		Client client = Connect("carol");
		foreach (string key in new[] { "k1", "k2", "k3" }) {
			DatabaseObject o = Wait<DatabaseObject>((ok, err) => client.BigDB.LoadOrCreate("Ordered", key, ok, err));
			Save(o.Set("name", key));
		}
		DatabaseObject[] got = Wait<DatabaseObject[]>((ok, err) => client.BigDB.LoadKeys("Ordered", new[] { "k3", "none", "k1", "k2" }, ok, err));
		Assert.Equal(new[] { "k3", null, "k1", "k2" }, got.Select(o => o == null ? null : o.GetString("name")));
	}

	[Fact]
	public void RoomMessagesGoBothWays() {
		Client client = Connect("erin");
		var roomData = new Dictionary<string, string> { { "difficulty", "2" } };
		Connection connection = Wait<Connection>((ok, err) => client.Multiplayer.CreateJoinRoom("echo1", "Echo", true, roomData, null, ok, err));
		var reply = new TaskCompletionSource<Message>();
		connection.OnMessage += (sender, m) => reply.TrySetResult(m);
		connection.Send("ping", 42, "hi", 9u, true, new byte[] { 5 }, -3L, 4UL, 5.5f, 6.25);
		Assert.True(reply.Task.Wait(TimeSpan.FromSeconds(10)));
		Message pong = reply.Task.Result;
		Assert.Equal("pong", pong.Type);
		Assert.Equal(42, pong.GetInt(0));
		Assert.Equal("hi", pong.GetString(1));
		Assert.Equal(9u, pong.GetUInt(2));
		Assert.True((bool)pong[3]);
		Assert.Equal(new byte[] { 5 }, pong.GetByteArray(4));
		Assert.Equal(new object[] { -3L, 4UL, 5.5f, 6.25 }, new[] { pong[5], pong[6], pong[7], pong[8] });
		RoomInfo[] rooms = Wait<RoomInfo[]>((ok, err) => client.Multiplayer.ListRooms("Echo", roomData, 20, 0, ok, err));
		Assert.Equal(1, rooms.Single(r => r.Id == "echo1").OnlineUsers);
		connection.Disconnect();
	}
}
