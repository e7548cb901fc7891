// Stands in for the game server's web API: serves the client library's operations over HTTP on loopback.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PlayerIOClient;
using PlayerIOClient.Internal;
using MPB = PlayerIOClient.Internal.MPB;
using I = PlayerIOClient.Internal.identifier76;

namespace PlayerIOServer {
	/// <summary>
	/// Settings: settings.json beside the program (or PLAYERIO_SETTINGS), then the environment
	/// (PLAYERIO_API_PORT, PLAYERIO_ROOM_PORT, PLAYERIO_DATA_FILE), then the arguments
	/// (--api-port N, --room-port N, --data FILE).
	/// </summary>
	public class Settings {
		public string Host = "127.0.0.1";
		public int ApiPort = 8280;
		public int RoomPort = 8281;
		public string DataFile = "run/server-data.json";
		/// <summary>Shared secret per connection id, checked against PlayerIO.CalcAuth.</summary>
		public Dictionary<string, string> Connections = new Dictionary<string, string>();
		/// <summary>Per table, per index name: the properties it orders by.</summary>
		public Dictionary<string, Dictionary<string, string[]>> Indexes = new Dictionary<string, Dictionary<string, string[]>>();

		public static Settings Load(string[] args) {
			string file = Environment.GetEnvironmentVariable("PLAYERIO_SETTINGS") ?? Path.Combine(AppContext.BaseDirectory, "settings.json");
			Settings s = File.Exists(file) ? JsonConvert.DeserializeObject<Settings>(File.ReadAllText(file)) : new Settings();
			s.ApiPort = int.Parse(Environment.GetEnvironmentVariable("PLAYERIO_API_PORT") ?? s.ApiPort.ToString());
			s.RoomPort = int.Parse(Environment.GetEnvironmentVariable("PLAYERIO_ROOM_PORT") ?? s.RoomPort.ToString());
			s.DataFile = Environment.GetEnvironmentVariable("PLAYERIO_DATA_FILE") ?? s.DataFile;
			for (int i = 0; i + 1 < args.Length; i += 2) {
				if (args[i] == "--api-port") s.ApiPort = int.Parse(args[i + 1]);
				else if (args[i] == "--room-port") s.RoomPort = int.Parse(args[i + 1]);
				else if (args[i] == "--data") s.DataFile = args[i + 1];
			}
			return s;
		}
	}

	/// <summary>An error reply: byte 0 and an ErrorMessage.</summary>
	public class ApiError : Exception {
		public readonly PlayerIOErrorCode Code;
		public ApiError(PlayerIOErrorCode code, string message) : base(message) {
			Code = code;
		}
	}

	public partial class Server {
		public readonly Settings Settings;
		public readonly Store Store;
		/// <summary>Held while a request or a room message is handled: one change at a time.</summary>
		public readonly object Sync = new object();
		readonly Dictionary<string, string> tokens = new Dictionary<string, string>();
		readonly Dictionary<int, Func<byte[], string, MPB.identifier954>> ops = new Dictionary<int, Func<byte[], string, MPB.identifier954>>();
		HttpListener http;

		public Server(Settings settings) {
			Settings = settings;
			Store = Store.Load(settings.DataFile);
			ops[10] = (body, user) => Connect(Decode<I.identifier78>(body));
			Op<LoadObjectsArgs>(Ops.LoadObjects, (a, user) => LoadObjects(a, false));
			Op<LoadObjectsArgs>(Ops.LoadOrCreateObjects, (a, user) => LoadObjects(a, true));
			Op<SaveObjectArgs>(Ops.SaveObject, (a, user) => SaveObject(a));
			Op<I.identifier260>(97, (a, user) => LoadRange(a));
			Op<I.identifier276>(103, (a, user) => new I.identifier277 { identifier278 = LoadOrCreate("PlayerObjects", user) });
			Op<I.identifier294>(163, (a, user) => new I.identifier296 { identifier297 = VaultContents(user) });
			Op<WriteErrorArgs>(Ops.WriteError, (a, user) => WriteError(a, user));
			Op<I.identifier380>(219, (a, user) => SendNotifications(a, user));
			Op<JoinRoomArgs>(Ops.CreateJoinRoom, (a, user) => JoinRoom(a, user, true));
			Op<JoinRoomArgs>(Ops.JoinRoom, (a, user) => JoinRoom(a, user, false));
			Op<ListRoomsArgs>(Ops.ListRooms, (a, user) => ListRooms(a));
		}

		/// <summary>Registers an op that needs a connected user (the playertoken header).</summary>
		void Op<T>(int op, Func<T, string, MPB.identifier954> handler) where T : MPB.identifier954, new() {
			ops[op] = (body, user) => {
				if (user == null) throw new ApiError(PlayerIOErrorCode.AccessDenied, "Not connected: missing or unknown playertoken");
				return handler(Decode<T>(body), user);
			};
		}

		static T Decode<T>(byte[] body) where T : MPB.identifier954, new() {
			return HttpChannel.Decode<T>(body, 0);
		}

		public void Start() {
			http = new HttpListener();
			http.Prefixes.Add("http://" + Settings.Host + ":" + Settings.ApiPort + "/");
			http.Start();
			StartRooms();
			Task.Run(() => {
				while (http.IsListening) {
					HttpListenerContext context;
					try {
						context = http.GetContext();
					} catch (Exception) {
						return;
					}
					Task.Run(() => Serve(context));
				}
			});
		}

		public void Stop() {
			http.Close();
			StopRooms();
		}

		void Serve(HttpListenerContext context) {
			byte[] reply;
			try {
				var body = new MemoryStream();
				context.Request.InputStream.CopyTo(body);
				string path = context.Request.Url.AbsolutePath;
				int op;
				if (!path.StartsWith("/api/") || !int.TryParse(path.Substring(5), out op) || !ops.ContainsKey(op))
					throw new ApiError(PlayerIOErrorCode.UnsupportedMethod, "Unsupported method " + path);
				MPB.identifier954 result;
				lock (Sync) {
					string user = null;
					string token = context.Request.Headers["playertoken"];
					if (token != null) tokens.TryGetValue(token, out user);
					result = ops[op](body.ToArray(), user);
				}
				reply = new byte[] { 1 }.Concat(HttpChannel.Encode(result)).ToArray();
			} catch (Exception e) {
				var error = e as ApiError ?? new ApiError(PlayerIOErrorCode.InternalError, e.Message);
				if (!(e is ApiError)) Console.WriteLine("api: " + e);
				reply = new byte[] { 0 }.Concat(HttpChannel.Encode(new I.identifier100 { identifier101 = (int)error.Code, identifier102 = error.Message })).ToArray();
			}
			context.Response.ContentType = "application/octet-stream";
			context.Response.OutputStream.Write(reply, 0, reply.Length);
			context.Response.Close();
		}

		/// <summary>Op 10: auth must be "t:HMAC(secret, userId:t)" with the secret of the connection id.</summary>
		I.identifier90 Connect(I.identifier78 request) {
			string secret;
			if (request.identifier80 == null || !Settings.Connections.TryGetValue(request.identifier80, out secret))
				throw new ApiError(PlayerIOErrorCode.AccessDenied, "Unknown connection id " + request.identifier80);
			string auth = request.identifier82 ?? "", user = request.identifier81 ?? "";
			int colon = auth.IndexOf(':');
			if (user == "" || colon < 0 || AuthHash.Compute(secret, user + ":" + auth.Substring(0, colon)) != auth.Substring(colon + 1))
				throw new ApiError(PlayerIOErrorCode.InvalidAuth, "Invalid auth for user " + user);
			string token = Guid.NewGuid().ToString("N");
			tokens[token] = user;
			Console.WriteLine("connect: " + user + " on " + request.identifier80);
			return new I.identifier90 { identifier91 = token, identifier92 = user };
		}

		LoadObjectsOutput LoadObjects(LoadObjectsArgs a, bool create) {
			var output = new LoadObjectsOutput { Objects = new List<I.identifier219>() };
			if (a.Keys != null) foreach (string key in a.Keys) {
				I.identifier219 o = create ? LoadOrCreate(a.Table, key) : Find(a.Table, key);
				if (o != null) output.Objects.Add(o);
			}
			return output;
		}

		I.identifier219 Find(string table, string key) {
			JObject o;
			return Store.Table(table).TryGetValue(key, out o) ? Store.ToMessage(table, key, o) : null;
		}

		I.identifier219 LoadOrCreate(string table, string key) {
			if (!Store.Table(table).ContainsKey(key)) {
				Store.Table(table)[key] = new JObject();
				Store.Save();
			}
			return Find(table, key);
		}

		EmptyOutput SaveObject(SaveObjectArgs a) {
			var o = a.Object;
			if (o == null || o.identifier220 == null || o.identifier221 == null) throw new ApiError(PlayerIOErrorCode.MissingValue, "Save needs a table and a key");
			Store.Table(o.identifier220)[o.identifier221] = Store.FromProps(o.identifier223);
			Store.Save();
			return new EmptyOutput();
		}

		/// <summary>Op 97: objects whose index values lie between start and stop, ordered by them.</summary>
		I.identifier266 LoadRange(I.identifier260 a) {
			Dictionary<string, string[]> tableIndexes;
			string[] props;
			if (!Settings.Indexes.TryGetValue(a.identifier261 ?? "", out tableIndexes) || !tableIndexes.TryGetValue(a.identifier262 ?? "", out props))
				throw new ApiError(PlayerIOErrorCode.UnknownIndex, "Unknown index " + a.identifier261 + "." + a.identifier262);
			var start = a.identifier263 ?? new List<I.identifier201>();
			var stop = a.identifier264 ?? new List<I.identifier201>();
			var found = new List<KeyValuePair<List<I.identifier201>, I.identifier219>>();
			foreach (var entry in Store.Table(a.identifier261)) {
				var key = new List<I.identifier201>();
				foreach (string p in props) if (entry.Value[p] != null && entry.Value[p].Type != JTokenType.Null) key.Add(Store.ToValue(entry.Value[p]));
				if (key.Count < props.Length || CompareKeys(key, start) < 0 || CompareKeys(key, stop) > 0) continue;
				found.Add(new KeyValuePair<List<I.identifier201>, I.identifier219>(key, Store.ToMessage(a.identifier261, entry.Key, entry.Value)));
			}
			found.Sort((x, y) => CompareKeys(x.Key, y.Key) != 0 ? CompareKeys(x.Key, y.Key) : string.CompareOrdinal(x.Value.identifier221, y.Value.identifier221));
			int limit = a.identifier265 > 0 ? a.identifier265 : found.Count;
			return new I.identifier266 { identifier267 = found.Take(limit).Select(f => f.Value).ToList() };
		}

		/// <summary>Compares an object's index values with a bound over the bound's length (a shorter bound matches any rest).</summary>
		static int CompareKeys(List<I.identifier201> values, List<I.identifier201> bound) {
			for (int i = 0; i < bound.Count && i < values.Count; i++) {
				int c = Store.Compare(values[i], bound[i]);
				if (c != 0) return c;
			}
			return 0;
		}

		I.identifier298 VaultContents(string user) {
			Vault vault = Store.VaultOf(user);
			var items = vault.Items.Select(i => new I.identifier302 { identifier303 = i.Id, identifier304 = i.ItemKey, identifier305 = i.PurchaseDate }).ToList();
			return new I.identifier298 { identifier299 = vault.Version.ToString(), identifier300 = vault.Coins, identifier301 = items };
		}

		EmptyOutput WriteError(WriteErrorArgs a, string user) {
			Store.ErrorLog.Add(new JObject { ["time"] = DateTime.UtcNow.ToString("o"), ["user"] = user, ["source"] = a.Source, ["error"] = a.Error, ["details"] = a.Details, ["stacktrace"] = a.Stacktrace, ["extraData"] = JObject.FromObject(Values.FromPairs(a.ExtraData)) });
			Store.Save();
			Console.WriteLine("error log: " + user + ": " + a.Error);
			return new EmptyOutput();
		}

		I.identifier386 SendNotifications(I.identifier380 a, string user) {
			if (a.identifier381 != null) foreach (var n in a.identifier381)
				Store.Notifications.Add(new JObject { ["time"] = DateTime.UtcNow.ToString("o"), ["sender"] = user, ["recipient"] = n.identifier383, ["endpointType"] = n.identifier384, ["data"] = JObject.FromObject(Values.FromPairs(n.identifier385)) });
			Store.Save();
			return new I.identifier386();
		}
	}
}
