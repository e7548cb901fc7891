// Stands in for the game server's storage: BigDB tables, PayVaults, the error log and sent notifications, in one JSON file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PlayerIOClient;
using PlayerIOClient.Internal;
using Val = PlayerIOClient.Internal.identifier76.identifier201;
using Prop = PlayerIOClient.Internal.identifier76.identifier198;
using Entry = PlayerIOClient.Internal.identifier76.identifier214;
using DbObj = PlayerIOClient.Internal.identifier76.identifier219;

namespace PlayerIOServer {
	public class VaultItem {
		public string Id;
		public string ItemKey;
		public long PurchaseDate;
	}

	public class Vault {
		public int Coins;
		public int Version;
		public List<VaultItem> Items = new List<VaultItem>();
	}

	/// <summary>
	/// Everything the server keeps. Table objects are JSON objects whose values are typed: string,
	/// int (a JSON integer), bool, double (a JSON number with a point), arrays (null at gaps) and
	/// objects as JSON; the other types as {"$uint": n}, {"$long": n}, {"$float": n},
	/// {"$bytes": "base64"}, {"$date": unix ms}.
	/// </summary>
	public class Store {
		public Dictionary<string, Dictionary<string, JObject>> Tables = new Dictionary<string, Dictionary<string, JObject>>();
		public Dictionary<string, Vault> Vaults = new Dictionary<string, Vault>();
		public List<JObject> ErrorLog = new List<JObject>();
		public List<JObject> Notifications = new List<JObject>();
		[JsonIgnore] public string Path;

		public static Store Load(string path) {
			Store store = File.Exists(path) ? JsonConvert.DeserializeObject<Store>(File.ReadAllText(path), new JsonSerializerSettings { DateParseHandling = DateParseHandling.None }) : new Store();
			store.Path = path;
			return store;
		}

		public void Save() {
			string dir = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(Path));
			Directory.CreateDirectory(dir);
			File.WriteAllText(Path + ".tmp", JsonConvert.SerializeObject(this, Formatting.Indented));
			File.Move(Path + ".tmp", Path, true);
		}

		public Dictionary<string, JObject> Table(string name) {
			Dictionary<string, JObject> table;
			if (!Tables.TryGetValue(name, out table)) Tables[name] = table = new Dictionary<string, JObject>();
			return table;
		}

		public Vault VaultOf(string userId) {
			Vault vault;
			if (!Vaults.TryGetValue(userId, out vault)) Vaults[userId] = vault = new Vault();
			return vault;
		}

		/// <summary>The stored object as the client's DatabaseObject (null when missing), for room handlers.</summary>
		public DatabaseObject Get(string table, string key) {
			JObject o;
			return Table(table).TryGetValue(key, out o) ? Values.FromMessage(ToMessage(table, key, o)) : null;
		}

		/// <summary>Stores a DatabaseObject under table/key (its own Key is ignored) and saves the file.</summary>
		public void Put(string table, string key, DatabaseObject o) {
			Table(table)[key] = FromProps(Values.ToMessage(o).identifier223);
			Save();
		}

		public static DbObj ToMessage(string table, string key, JObject o) {
			var props = new List<Prop>();
			foreach (var p in o) props.Add(new Prop { identifier199 = p.Key, identifier200 = ToValue(p.Value) });
			return new DbObj { identifier220 = table, identifier221 = key, identifier223 = props };
		}

		public static JObject FromProps(List<Prop> props) {
			var o = new JObject();
			if (props != null) foreach (var p in props) o[p.identifier199] = ToJson(p.identifier200);
			return o;
		}

		public static JToken ToJson(Val v) {
			switch (v.identifier202) {
				case Values.String: return v.identifier203 ?? "";
				case Values.Int: return v.identifier204;
				case Values.UInt: return new JObject { ["$uint"] = v.identifier205 };
				case Values.Long: return new JObject { ["$long"] = v.identifier206 };
				case Values.Bool: return v.identifier207;
				case Values.Float: return new JObject { ["$float"] = v.identifier208 };
				case Values.Double: return new JValue(v.identifier209);
				case Values.Bytes: return new JObject { ["$bytes"] = Convert.ToBase64String(v.identifier210 ?? new byte[0]) };
				case Values.DateTime: return new JObject { ["$date"] = v.identifier211 };
				case Values.Array: {
					var a = new JArray();
					if (v.identifier212 != null) foreach (var e in v.identifier212) {
						while (a.Count <= e.identifier215) a.Add(JValue.CreateNull());
						a[e.identifier215] = ToJson(e.identifier216);
					}
					return a;
				}
				case Values.Object: return FromProps(v.identifier213);
			}
			throw new ArgumentException("Unknown value type " + v.identifier202);
		}

		public static Val ToValue(JToken t) {
			switch (t.Type) {
				case JTokenType.String: return new Val { identifier202 = Values.String, identifier203 = (string)t };
				case JTokenType.Integer: {
					long l = (long)t;
					return l >= int.MinValue && l <= int.MaxValue ? new Val { identifier202 = Values.Int, identifier204 = (int)l } : new Val { identifier202 = Values.Long, identifier206 = l };
				}
				case JTokenType.Boolean: return new Val { identifier202 = Values.Bool, identifier207 = (bool)t };
				case JTokenType.Float: return new Val { identifier202 = Values.Double, identifier209 = (double)t };
				case JTokenType.Array: {
					var entries = new List<Entry>();
					var a = (JArray)t;
					for (int i = 0; i < a.Count; i++) if (a[i].Type != JTokenType.Null) entries.Add(new Entry { identifier215 = i, identifier216 = ToValue(a[i]) });
					return new Val { identifier202 = Values.Array, identifier212 = entries };
				}
				case JTokenType.Object: {
					var o = (JObject)t;
					if (o.Count == 1) {
						if (o["$uint"] != null) return new Val { identifier202 = Values.UInt, identifier205 = (uint)o["$uint"] };
						if (o["$long"] != null) return new Val { identifier202 = Values.Long, identifier206 = (long)o["$long"] };
						if (o["$float"] != null) return new Val { identifier202 = Values.Float, identifier208 = (float)o["$float"] };
						if (o["$bytes"] != null) return new Val { identifier202 = Values.Bytes, identifier210 = Convert.FromBase64String((string)o["$bytes"]) };
						if (o["$date"] != null) return new Val { identifier202 = Values.DateTime, identifier211 = (long)o["$date"] };
					}
					return new Val { identifier202 = Values.Object, identifier213 = ToMessage(null, null, o).identifier223 };
				}
			}
			throw new ArgumentException("Unsupported JSON value " + t.Type);
		}

		/// <summary>Orders index values: numbers by value, strings ordinally, bools false first.</summary>
		public static int Compare(Val a, Val b) {
			object x = Values.FromValue(a), y = Values.FromValue(b);
			if (x is string sx && y is string sy) return string.CompareOrdinal(sx, sy);
			if (x is bool bx && y is bool by) return bx.CompareTo(by);
			if (x is DateTime tx && y is DateTime ty) return tx.CompareTo(ty);
			try {
				return Convert.ToDouble(x, CultureInfo.InvariantCulture).CompareTo(Convert.ToDouble(y, CultureInfo.InvariantCulture));
			} catch (Exception) {
				return string.CompareOrdinal(x.ToString(), y.ToString());
			}
		}
	}
}
