using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using PlayerIOClient.Internal;

namespace PlayerIOClient {
	public delegate void MessageReceivedEventHandler(object sender, Message e);
	public delegate void DisconnectEventHandler(object sender, string message);

	/// <summary>
	/// Entry point: Connect (op 10), CalcAuth and UnityInit. Callbacks of every call run on a
	/// background thread, unless UnityInit was called: then they (and room messages) are queued
	/// and run on the main thread, one frame at a time, by a coroutine on the behaviour given.
	/// </summary>
	public static class PlayerIO {
		static readonly Queue<Action> queue = new Queue<Action>();
		static volatile bool queued;

		/// <summary>
		/// auth = "&lt;unix seconds&gt;:&lt;lower-case hex HMAC-SHA256(key: UTF-8 sharedSecret, data: UTF-8 userId + ":" + unix seconds)&gt;".
		/// The server recomputes it with the shared secret of the connection id.
		/// </summary>
		public static string CalcAuth(string userId, string sharedSecret) {
			string time = DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString();
			return time + ":" + AuthHash.Compute(sharedSecret, userId + ":" + time);
		}

		public static void Connect(string gameId, string connectionId, string userId, string auth, string partnerId, string[] playerInsightSegments, Callback<Client> successCallback, Callback<PlayerIOError> errorCallback) {
			var caller = new ConnectCaller { Channel = new ApiChannel(), GameId = gameId, ConnectionId = connectionId, UserId = userId, Auth = auth, PartnerId = partnerId, ClientAPI = "csharp" };
			if (playerInsightSegments != null) caller.PlayerInsightSegments = new List<string>(playerInsightSegments);
			caller.CallAsync(OnMain(successCallback), OnMain(errorCallback));
		}

		/// <summary>
		/// The game passes its MonoBehaviour. The library does not reference the engine: it starts,
		/// by reflection, the behaviour's StartCoroutine(IEnumerator) with a loop that runs the
		/// queued callbacks each frame. From then on every callback and room message is queued.
		/// </summary>
		public static void UnityInit(object behaviour) {
			var start = behaviour.GetType().GetMethod("StartCoroutine", new[] { typeof(IEnumerator) });
			start.Invoke(behaviour, new object[] { Pump() });
			queued = true;
		}

		static IEnumerator Pump() {
			while (true) {
				while (true) {
					Action a;
					lock (queue) {
						if (queue.Count == 0) break;
						a = queue.Dequeue();
					}
					try {
						a();
					} catch (Exception e) {
						Console.WriteLine("PlayerIO callback failed: " + e);
					}
				}
				yield return null;
			}
		}

		/// <summary>Runs the action now, or queues it for the main thread after UnityInit.</summary>
		internal static void Dispatch(Action a) {
			if (!queued) {
				a();
				return;
			}
			lock (queue) queue.Enqueue(a);
		}

		internal static Callback<T> OnMain<T>(Callback<T> cb) {
			return cb == null ? null : (Callback<T>)(v => Dispatch(() => cb(v)));
		}

		internal static Callback OnMain(Callback cb) {
			return cb == null ? null : (Callback)(() => Dispatch(() => cb()));
		}

		sealed class ConnectCaller : identifier76.identifier103<Client> {
			public override Client Convert(identifier76.identifier90 output) {
				Channel.PlayerToken = output.identifier91;
				return new Client((ApiChannel)Channel, output.identifier92);
			}
		}
	}

	namespace Internal {
		/// <summary>The HMAC of CalcAuth, shared with the server stand-in.</summary>
		public static class AuthHash {
			public static string Compute(string secret, string data) {
				using (var h = new HMACSHA256(Encoding.UTF8.GetBytes(secret)))
					return Convert.ToHexString(h.ComputeHash(Encoding.UTF8.GetBytes(data))).ToLowerInvariant();
			}
		}
	}

	/// <summary>The one channel instance a Client calls through.</summary>
	sealed class ApiChannel : identifier76 { }

	public class ServerEndpoint {
		public string Address;
		public int Port;
		public ServerEndpoint(string address, int port) {
			Address = address;
			Port = port;
		}
	}
}
