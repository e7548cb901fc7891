using System;
using System.Collections.Generic;
using PlayerIOClient.Internal;

namespace PlayerIOClient {
	/// <summary>A connected user: the services the game reaches, all over one channel with the user's token.</summary>
	public class Client {
		internal readonly ApiChannel Channel;
		public string ConnectUserId { get; private set; }
		public BigDB BigDB { get; private set; }
		public PayVault PayVault { get; private set; }
		public ErrorLog ErrorLog { get; private set; }
		public Multiplayer Multiplayer { get; private set; }
		public Notifications Notifications { get; private set; }

		internal Client(ApiChannel channel, string userId) {
			Channel = channel;
			ConnectUserId = userId;
			BigDB = new BigDB(channel);
			PayVault = new PayVault(channel);
			ErrorLog = new ErrorLog(channel);
			Multiplayer = new Multiplayer(channel);
			Notifications = new Notifications(channel);
		}
	}

	/// <summary>The user's coins and items, as of the last Refresh (op 163).</summary>
	public class PayVault {
		readonly ApiChannel channel;
		string version;
		List<string> itemKeys = new List<string>();
		public int Coins { get; private set; }

		internal PayVault(ApiChannel channel) {
			this.channel = channel;
		}

		public bool Has(string itemKey) {
			lock (this) return itemKeys.Contains(itemKey);
		}

		public void Refresh(Callback successCallback) {
			Refresh(successCallback, null);
		}

		public void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback) {
			Callback done = PlayerIO.OnMain(successCallback);
			new RefreshCaller { Channel = channel, Vault = this, LastVersion = version }.CallAsync(v => { if (done != null) done(); }, PlayerIO.OnMain(errorCallback));
		}

		sealed class RefreshCaller : identifier76.identifier307<PayVault> {
			public PayVault Vault;
			public override PayVault Convert(identifier76.identifier296 output) {
				var contents = output.identifier297;
				if (contents == null) return Vault;
				var keys = new List<string>();
				if (contents.identifier301 != null) foreach (var item in contents.identifier301) keys.Add(item.identifier304);
				lock (Vault) {
					Vault.version = contents.identifier299;
					Vault.Coins = contents.identifier300;
					Vault.itemKeys = keys;
				}
				return Vault;
			}
		}
	}

	/// <summary>Writes entries to the game's error log (op 94); nothing is reported back.</summary>
	public class ErrorLog {
		readonly ApiChannel channel;

		internal ErrorLog(ApiChannel channel) {
			this.channel = channel;
		}

		public void WriteError(string error, string details, string stacktrace, Dictionary<string, string> extraData) {
			var args = new WriteErrorArgs { Source = "client", Error = error, Details = details, Stacktrace = stacktrace, ExtraData = Values.ToPairs(extraData) };
			channel.Call<WriteErrorArgs, EmptyOutput, PlayerIOError>(Ops.WriteError, args, null, null);
		}

		public void WriteError(string error, Exception exception) {
			WriteError(error, exception == null ? null : exception.Message, exception == null ? null : exception.StackTrace, null);
		}
	}

	/// <summary>A push notification to one user's endpoint type, with its data pairs.</summary>
	public class Notification {
		internal readonly string Recipient;
		internal readonly string EndpointType;
		internal readonly Dictionary<string, string> Data = new Dictionary<string, string>();

		public Notification(string recipientUserId, string endpointType) {
			Recipient = recipientUserId;
			EndpointType = endpointType;
		}

		public Notification Set(string name, string value) {
			Data[name] = value;
			return this;
		}
	}

	public class Notifications {
		readonly ApiChannel channel;

		internal Notifications(ApiChannel channel) {
			this.channel = channel;
		}

		/// <summary>Op 219 through identifier76's NotificationsSend.</summary>
		public void Send(Notification[] notifications, Callback successCallback, Callback<PlayerIOError> errorCallback) {
			var list = new List<identifier76.identifier382>();
			foreach (var n in notifications) list.Add(new identifier76.identifier382 { identifier383 = n.Recipient, identifier384 = n.EndpointType, identifier385 = Values.ToPairs(n.Data) });
			channel.NotificationsSend(list, PlayerIO.OnMain(successCallback), PlayerIO.OnMain(errorCallback));
		}
	}
}
