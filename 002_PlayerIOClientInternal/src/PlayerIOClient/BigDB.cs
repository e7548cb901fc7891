using System;
using System.Collections.Generic;
using PlayerIOClient.Internal;
using DbObj = PlayerIOClient.Internal.identifier76.identifier219;

namespace PlayerIOClient {
	/// <summary>
	/// Tables of objects by key: Load and LoadKeys (op 85), LoadOrCreate (op 88), LoadRange on an
	/// index (op 97), LoadMyPlayerObject (op 103); DatabaseObject.Save is op 91.
	/// </summary>
	public class BigDB {
		readonly ApiChannel channel;

		internal BigDB(ApiChannel channel) {
			this.channel = channel;
		}

		public void Load(string table, string key, Callback<DatabaseObject> successCallback) {
			Load(table, key, successCallback, null);
		}

		/// <summary>A missing key gives null.</summary>
		public void Load(string table, string key, Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback) {
			LoadKeys(Ops.LoadObjects, table, new[] { key }, successCallback == null ? null : (Callback<DatabaseObject[]>)(a => successCallback(a[0])), errorCallback);
		}

		public void LoadOrCreate(string table, string key, Callback<DatabaseObject> successCallback) {
			LoadOrCreate(table, key, successCallback, null);
		}

		public void LoadOrCreate(string table, string key, Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback) {
			LoadKeys(Ops.LoadOrCreateObjects, table, new[] { key }, successCallback == null ? null : (Callback<DatabaseObject[]>)(a => successCallback(a[0])), errorCallback);
		}

		/// <summary>The objects in the order of the keys, null where a key has no object.</summary>
		public void LoadKeys(string table, string[] keys, Callback<DatabaseObject[]> successCallback, Callback<PlayerIOError> errorCallback) {
			LoadKeys(Ops.LoadObjects, table, keys, successCallback, errorCallback);
		}

		void LoadKeys(int op, string table, string[] keys, Callback<DatabaseObject[]> successCallback, Callback<PlayerIOError> errorCallback) {
			Callback<DatabaseObject[]> done = PlayerIO.OnMain(successCallback);
			channel.Call<LoadObjectsArgs, LoadObjectsOutput, PlayerIOError>(op, new LoadObjectsArgs { Table = table, Keys = new List<string>(keys) }, output => {
				var found = new Dictionary<string, DatabaseObject>();
				foreach (var o in Convert(output.Objects)) found[o.Key] = o;
				var result = new DatabaseObject[keys.Length];
				for (int i = 0; i < keys.Length; i++) found.TryGetValue(keys[i], out result[i]);
				if (done != null) done(result);
			}, PlayerIO.OnMain(errorCallback));
		}

		/// <summary>
		/// Objects whose index value lies between start and stop (inclusive), in index order.
		/// indexPath holds the leading values of a multi-property index (null for a one-property index).
		/// </summary>
		public void LoadRange(string table, string index, object[] indexPath, object start, object stop, int limit, Callback<DatabaseObject[]> successCallback, Callback<PlayerIOError> errorCallback) {
			var caller = new RangeCaller { Channel = channel, Db = this, Table = table, Index = index, Limit = limit, StartIndexValue = IndexValue(indexPath, start), StopIndexValue = IndexValue(indexPath, stop) };
			caller.CallAsync(PlayerIO.OnMain(successCallback), PlayerIO.OnMain(errorCallback));
		}

		public void LoadMyPlayerObject(Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback) {
			new PlayerObjectCaller { Channel = channel, Db = this }.CallAsync(PlayerIO.OnMain(successCallback), PlayerIO.OnMain(errorCallback));
		}

		internal void Save(DatabaseObject o, Callback successCallback, Callback<PlayerIOError> errorCallback) {
			Callback done = PlayerIO.OnMain(successCallback);
			channel.Call<SaveObjectArgs, EmptyOutput, PlayerIOError>(Ops.SaveObject, new SaveObjectArgs { Object = Values.ToMessage(o) }, output => { if (done != null) done(); }, PlayerIO.OnMain(errorCallback));
		}

		static List<identifier76.identifier201> IndexValue(object[] path, object last) {
			var list = new List<identifier76.identifier201>();
			if (path != null) foreach (var v in path) list.Add(Values.ToValue(v));
			if (last != null) list.Add(Values.ToValue(last));
			return list;
		}

		DatabaseObject[] Convert(List<DbObj> objects) {
			var result = new List<DatabaseObject>();
			if (objects != null) foreach (var m in objects) result.Add(Own(Values.FromMessage(m)));
			return result.ToArray();
		}

		DatabaseObject Own(DatabaseObject o) {
			o.Owner = this;
			return o;
		}

		sealed class RangeCaller : identifier76.identifier268<DatabaseObject[]> {
			public BigDB Db;
			public override DatabaseObject[] Convert(identifier76.identifier266 output) {
				return Db.Convert(output.identifier267);
			}
		}

		sealed class PlayerObjectCaller : identifier76.identifier279<DatabaseObject> {
			public BigDB Db;
			public override DatabaseObject Convert(identifier76.identifier277 output) {
				return output.identifier278 == null ? null : Db.Own(Values.FromMessage(output.identifier278));
			}
		}
	}

	/// <summary>Typed getters shared by DatabaseObject and DatabaseArray.</summary>
	static class DbValue {
		internal static T Get<T>(object v, string name) {
			if (v == null) throw new PlayerIOError(PlayerIOErrorCode.MissingValue, "No value: " + name);
			if (v is T t) return t;
			return (T)System.Convert.ChangeType(v, typeof(T));
		}
	}

	/// <summary>An object of a BigDB table (or a nested object): named typed properties.</summary>
	public class DatabaseObject {
		internal readonly Dictionary<string, object> props = new Dictionary<string, object>();
		internal BigDB Owner;
		internal string Table;
		public string Key { get; internal set; }
		public IEnumerable<string> Properties { get { return props.Keys; } }

		public bool Contains(string name) { return props.ContainsKey(name); }
		object Value(string name) { object v; props.TryGetValue(name, out v); return v; }
		T Get<T>(string name, T defaultValue) { return Contains(name) ? DbValue.Get<T>(props[name], name) : defaultValue; }

		public string GetString(string name) { return DbValue.Get<string>(Value(name), name); }
		public string GetString(string name, string defaultValue) { return Get(name, defaultValue); }
		public int GetInt(string name) { return DbValue.Get<int>(Value(name), name); }
		public int GetInt(string name, int defaultValue) { return Get(name, defaultValue); }
		public uint GetUInt(string name) { return DbValue.Get<uint>(Value(name), name); }
		public uint GetUInt(string name, uint defaultValue) { return Get(name, defaultValue); }
		public bool GetBool(string name) { return DbValue.Get<bool>(Value(name), name); }
		public bool GetBool(string name, bool defaultValue) { return Get(name, defaultValue); }
		public float GetFloat(string name) { return DbValue.Get<float>(Value(name), name); }
		public float GetFloat(string name, float defaultValue) { return Get(name, defaultValue); }
		public byte[] GetBytes(string name) { return DbValue.Get<byte[]>(Value(name), name); }
		public DatabaseArray GetArray(string name) { return DbValue.Get<DatabaseArray>(Value(name), name); }
		public DatabaseObject GetObject(string name) { return DbValue.Get<DatabaseObject>(Value(name), name); }

		DatabaseObject SetValue(string name, object value) { if (value == null) props.Remove(name); else props[name] = value; return this; }
		public DatabaseObject Set(string name, string value) { return SetValue(name, value); }
		public DatabaseObject Set(string name, int value) { return SetValue(name, value); }
		public DatabaseObject Set(string name, uint value) { return SetValue(name, value); }
		public DatabaseObject Set(string name, long value) { return SetValue(name, value); }
		public DatabaseObject Set(string name, bool value) { return SetValue(name, value); }
		public DatabaseObject Set(string name, float value) { return SetValue(name, value); }
		public DatabaseObject Set(string name, double value) { return SetValue(name, value); }
		public DatabaseObject Set(string name, byte[] value) { return SetValue(name, value); }
		public DatabaseObject Set(string name, DateTime value) { return SetValue(name, value); }
		public DatabaseObject Set(string name, DatabaseObject value) { return SetValue(name, value); }
		public DatabaseObject Set(string name, DatabaseArray value) { return SetValue(name, value); }

		public void Save(Callback successCallback) {
			Save(successCallback, null);
		}

		/// <summary>Writes the whole object over the stored one (op 91).</summary>
		public void Save(Callback successCallback, Callback<PlayerIOError> errorCallback) {
			if (Owner == null) throw new PlayerIOError(PlayerIOErrorCode.GeneralError, "Only an object loaded from BigDB can be saved");
			Owner.Save(this, successCallback, errorCallback);
		}

		public override string ToString() {
			var parts = new List<string>();
			foreach (var p in props) parts.Add(p.Key + ": " + p.Value);
			return "{" + string.Join(", ", parts) + "}";
		}
	}

	/// <summary>An array value of a DatabaseObject: typed entries by index (gaps read as missing).</summary>
	public class DatabaseArray {
		internal readonly List<object> items = new List<object>();
		public int Count { get { return items.Count; } }
		public IEnumerable<int> Indexes {
			get {
				for (int i = 0; i < items.Count; i++) if (items[i] != null) yield return i;
			}
		}

		public bool Contains(int index) { return index >= 0 && index < items.Count && items[index] != null; }
		object Value(int index) { return Contains(index) ? items[index] : null; }

		public string GetString(int index) { return DbValue.Get<string>(Value(index), "#" + index); }
		public int GetInt(int index) { return DbValue.Get<int>(Value(index), "#" + index); }
		public uint GetUInt(int index) { return DbValue.Get<uint>(Value(index), "#" + index); }
		public bool GetBool(int index) { return DbValue.Get<bool>(Value(index), "#" + index); }
		public bool GetBool(int index, bool defaultValue) { return Contains(index) ? GetBool(index) : defaultValue; }
		public float GetFloat(int index) { return DbValue.Get<float>(Value(index), "#" + index); }
		public byte[] GetBytes(int index) { return DbValue.Get<byte[]>(Value(index), "#" + index); }
		public DatabaseArray GetArray(int index) { return DbValue.Get<DatabaseArray>(Value(index), "#" + index); }
		public DatabaseObject GetObject(int index) { return DbValue.Get<DatabaseObject>(Value(index), "#" + index); }

		DatabaseArray AddValue(object value) { items.Add(value); return this; }
		public DatabaseArray Add(string value) { return AddValue(value); }
		public DatabaseArray Add(int value) { return AddValue(value); }
		public DatabaseArray Add(uint value) { return AddValue(value); }
		public DatabaseArray Add(bool value) { return AddValue(value); }
		public DatabaseArray Add(float value) { return AddValue(value); }
		public DatabaseArray Add(byte[] value) { return AddValue(value); }
		public DatabaseArray Add(DatabaseObject value) { return AddValue(value); }
		public DatabaseArray Add(DatabaseArray value) { return AddValue(value); }

		public override string ToString() {
			return "[" + string.Join(", ", items) + "]";
		}
	}
}
