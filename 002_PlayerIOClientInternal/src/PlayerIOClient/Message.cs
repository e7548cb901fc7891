using System;
using System.Collections.Generic;

namespace PlayerIOClient {
	/// <summary>
	/// A room message: a type and a list of typed values (int, uint, long, ulong, float, double, bool, string, byte[]).
	/// Each value keeps its type across the wire (see Internal.Values).
	/// </summary>
	public class Message {
		private readonly List<object> values = new List<object>();
		public string Type { get; set; }
		public uint Count { get { return (uint)values.Count; } }

		public Message(string type, params object[] parameters) {
			Type = type;
			Add(parameters);
		}

		public static Message Create(string type, params object[] parameters) {
			return new Message(type, parameters);
		}

		public object this[uint index] { get { return values[(int)index]; } }
		public object this[int index] { get { return values[index]; } }

		public void Add(params object[] parameters) {
			if (parameters == null) return;
			foreach (object p in parameters) {
				if (p == null) throw new ArgumentException("A message value cannot be null");
				if (!(p is string || p is int || p is uint || p is long || p is ulong || p is float || p is double || p is bool || p is byte[]))
					throw new ArgumentException("A message value cannot be of type " + p.GetType().Name);
				values.Add(p);
			}
		}

		public string GetString(uint index) { return (string)values[(int)index]; }
		public int GetInt(uint index) { return (int)values[(int)index]; }
		public uint GetUInt(uint index) { return (uint)values[(int)index]; }
		public long GetLong(uint index) { return (long)values[(int)index]; }
		public ulong GetULong(uint index) { return (ulong)values[(int)index]; }
		public float GetFloat(uint index) { return (float)values[(int)index]; }
		public double GetDouble(uint index) { return (double)values[(int)index]; }
		public bool GetBoolean(uint index) { return (bool)values[(int)index]; }
		public byte[] GetByteArray(uint index) { return (byte[])values[(int)index]; }

		public override string ToString() {
			var parts = new List<string>();
			foreach (object v in values) parts.Add(v is byte[] b ? "byte[" + b.Length + "]" : v.GetType().Name + " " + v);
			return "msg.Type= " + Type + ", " + values.Count + " entries [" + string.Join(", ", parts) + "]";
		}
	}
}
