/*
 * Converts between the public value model (DatabaseObject, DatabaseArray, Message values) and the
 * wire messages identifier219/identifier198/identifier201, and frames room messages on a socket.
 * Public so that the server stand-in uses the same conversions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Val = PlayerIOClient.Internal.identifier76.identifier201;
using Prop = PlayerIOClient.Internal.identifier76.identifier198;
using Entry = PlayerIOClient.Internal.identifier76.identifier214;
using DbObj = PlayerIOClient.Internal.identifier76.identifier219;
using KV = PlayerIOClient.Internal.identifier76.identifier87;

namespace PlayerIOClient.Internal {
	public static class Values {
		/// <summary>ValueType codes of identifier201, plus 11 for ulong (room messages only).</summary>
		public const int String = 0, Int = 1, UInt = 2, Long = 3, Bool = 4, Float = 5, Double = 6, Bytes = 7, DateTime = 8, Array = 9, Object = 10, ULong = 11;

		public static Val ToValue(object v) {
			switch (v) {
				case string s: return new Val { identifier202 = String, identifier203 = s };
				case int i: return new Val { identifier202 = Int, identifier204 = i };
				case uint u: return new Val { identifier202 = UInt, identifier205 = u };
				case long l: return new Val { identifier202 = Long, identifier206 = l };
				case ulong ul: return new Val { identifier202 = ULong, identifier206 = unchecked((long)ul) };
				case bool b: return new Val { identifier202 = Bool, identifier207 = b };
				case float f: return new Val { identifier202 = Float, identifier208 = f };
				case double d: return new Val { identifier202 = Double, identifier209 = d };
				case byte[] bytes: return new Val { identifier202 = Bytes, identifier210 = bytes };
				case System.DateTime t: return new Val { identifier202 = DateTime, identifier211 = new DateTimeOffset(t.ToUniversalTime()).ToUnixTimeMilliseconds() };
				case DatabaseArray a: {
					var entries = new List<Entry>();
					for (int i = 0; i < a.items.Count; i++) if (a.items[i] != null) entries.Add(new Entry { identifier215 = i, identifier216 = ToValue(a.items[i]) });
					return new Val { identifier202 = Array, identifier212 = entries };
				}
				case DatabaseObject o: return new Val { identifier202 = Object, identifier213 = ToProps(o) };
			}
			throw new ArgumentException("Unsupported value type " + (v == null ? "null" : v.GetType().Name));
		}

		public static object FromValue(Val v) {
			switch (v.identifier202) {
				case String: return v.identifier203 ?? "";
				case Int: return v.identifier204;
				case UInt: return v.identifier205;
				case Long: return v.identifier206;
				case ULong: return unchecked((ulong)v.identifier206);
				case Bool: return v.identifier207;
				case Float: return v.identifier208;
				case Double: return v.identifier209;
				case Bytes: return v.identifier210 ?? new byte[0];
				case DateTime: return DateTimeOffset.FromUnixTimeMilliseconds(v.identifier211).UtcDateTime;
				case Array: {
					var a = new DatabaseArray();
					if (v.identifier212 != null) foreach (var e in v.identifier212) SetAt(a, e.identifier215, FromValue(e.identifier216));
					return a;
				}
				case Object: {
					var o = new DatabaseObject();
					FillProps(o, v.identifier213);
					return o;
				}
			}
			throw new ArgumentException("Unknown value type " + v.identifier202);
		}

		/// <summary>Sets a DatabaseArray entry by index, leaving gaps (null entries) before it.</summary>
		public static void SetAt(DatabaseArray a, int index, object value) {
			while (a.items.Count <= index) a.items.Add(null);
			a.items[index] = value;
		}

		public static DbObj ToMessage(DatabaseObject o) {
			return new DbObj { identifier220 = o.Table, identifier221 = o.Key, identifier223 = ToProps(o) };
		}

		public static DatabaseObject FromMessage(DbObj m) {
			var o = new DatabaseObject { Table = m.identifier220, Key = m.identifier221 };
			FillProps(o, m.identifier223);
			return o;
		}

		static List<Prop> ToProps(DatabaseObject o) {
			var props = new List<Prop>();
			foreach (var p in o.props) props.Add(new Prop { identifier199 = p.Key, identifier200 = ToValue(p.Value) });
			return props;
		}

		static void FillProps(DatabaseObject o, List<Prop> props) {
			if (props != null) foreach (var p in props) o.props[p.identifier199] = FromValue(p.identifier200);
		}

		public static List<KV> ToPairs(Dictionary<string, string> d) {
			var list = new List<KV>();
			if (d != null) foreach (var p in d) list.Add(new KV { identifier88 = p.Key, identifier89 = p.Value });
			return list;
		}

		public static Dictionary<string, string> FromPairs(List<KV> list) {
			var d = new Dictionary<string, string>();
			if (list != null) foreach (var p in list) d[p.identifier88] = p.identifier89 ?? "";
			return d;
		}
	}

	/// <summary>
	/// Room socket framing: each frame is a 4-byte big-endian length, then a RoomMessage encoded by
	/// the codec in MPB.cs. The client's first frame is "join" with the join key; the server answers
	/// "playerio.joinresult" with true, or false and the reason, then room messages flow both ways.
	/// </summary>
	public static class RoomFrames {
		public static void Write(Stream stream, PlayerIOClient.Message m) {
			var rm = new RoomMessage { Type = m.Type, Values = new List<Val>() };
			for (int i = 0; i < m.Count; i++) rm.Values.Add(Values.ToValue(m[i]));
			byte[] body = HttpChannel.Encode(rm);
			byte[] frame = new byte[body.Length + 4];
			frame[0] = (byte)(body.Length >> 24); frame[1] = (byte)(body.Length >> 16); frame[2] = (byte)(body.Length >> 8); frame[3] = (byte)body.Length;
			Buffer.BlockCopy(body, 0, frame, 4, body.Length);
			lock (stream) stream.Write(frame, 0, frame.Length);
		}

		/// <summary>Reads one frame; null when the stream has ended.</summary>
		public static PlayerIOClient.Message Read(Stream stream) {
			byte[] head = ReadFully(stream, 4);
			if (head == null) return null;
			byte[] body = ReadFully(stream, (head[0] << 24) | (head[1] << 16) | (head[2] << 8) | head[3]);
			if (body == null) return null;
			RoomMessage rm = HttpChannel.Decode<RoomMessage>(body, 0);
			var m = new PlayerIOClient.Message(rm.Type ?? "");
			if (rm.Values != null) foreach (var v in rm.Values) m.Add(Values.FromValue(v));
			return m;
		}

		static byte[] ReadFully(Stream stream, int count) {
			byte[] buffer = new byte[count];
			for (int read = 0; read < count; ) {
				int n = stream.Read(buffer, read, count - read);
				if (n <= 0) return null;
				read += n;
			}
			return buffer;
		}
	}
}
