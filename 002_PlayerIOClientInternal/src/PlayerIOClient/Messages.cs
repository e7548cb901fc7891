/*
 * Messages of the operations that identifier76 has no caller for (BigDB load/loadOrCreate/save, the error
 * log, rooms) and of the room socket, in identifier76's form. Ops: 85 load objects by keys, 88 load or
 * create objects by keys (both LoadObjectsArgs -> LoadObjectsOutput), 91 save an object
 * (SaveObjectArgs -> EmptyOutput), 94 write an error (WriteErrorArgs -> EmptyOutput), 27 create
 * and join a room, 30 join a room (both JoinRoomArgs -> JoinRoomOutput), 33 list rooms
 * (ListRoomsArgs -> ListRoomsOutput).
 */
using System.Collections.Generic;
using WT = PlayerIOClient.Internal.MPB.identifier958;
using Sz = PlayerIOClient.Internal.MPB.identifier979;
using KV = PlayerIOClient.Internal.identifier76.identifier87;
using DbObj = PlayerIOClient.Internal.identifier76.identifier219;
using Val = PlayerIOClient.Internal.identifier76.identifier201;

namespace PlayerIOClient.Internal {
	public static class Ops {
		public const int LoadObjects = 85, LoadOrCreateObjects = 88, SaveObject = 91, WriteError = 94;
		public const int CreateJoinRoom = 27, JoinRoom = 30, ListRooms = 33;
	}

	/// <summary>Table and keys of ops 85 and 88.</summary>
	public class LoadObjectsArgs : MPB.identifier954 {
		/// <summary>
		/// Reference of the sizeCacheId that produced cachedSize. It is compared with == on object,
		/// so only the very same instance counts as a hit. It starts null, so a first call passing
		/// null returns the unset cachedSize of 0 without summing anything.
		/// </summary>
		private object cachedSizeId;
		/// <summary>
		/// Total from the last real count. It stays valid only while the caller reuses the same id
		/// without touching Table or Keys, since the cache is keyed on the id alone; after changing
		/// a field, pass a new id.
		/// </summary>
		private int cachedSize;
		public string Table { get; set; }
		public List<string> Keys { get; set; }
		/// <summary>
		/// Writes Table as field 1, then each key as a separate field-2 entry in list order. A null
		/// Table writes nothing and null entries in Keys are skipped, so Keys ["a", null, "b"]
		/// yields two field-2 entries; an empty string is still written, as only null is tested.
		/// </summary>
		public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
			if (Table != null) { writer.WriteTag(1, WT.LengthDelimited); writer.WriteString(Table); }
			if (Keys != null) foreach (var i in Keys) { if (i == null) continue; writer.WriteTag(2, WT.LengthDelimited); writer.WriteString(i); }
		}
		/// <summary>
		/// Reads headers until ReadHeader returns false. A field-1 entry replaces Table, so with
		/// two of them the last one wins. Each field-2 entry appends to Keys, creating the list on
		/// first use, so reading into an instance that already holds keys adds to them. A known tag
		/// with the wrong wire type throws identifier974 with the field number and name; unknown
		/// tags go to Skip.
		/// </summary>
		public void Deserialize(MPB.identifier978 reader) {
			int __tag;
			WT __wiretype;
			while (reader.ReadHeader(out __tag, out __wiretype)) {
				switch (__tag) {
					case 1: if (__wiretype == WT.LengthDelimited) Table = reader.ReadString(); else throw new MPB.identifier973.identifier974(1, "Table"); break;
					case 2: if (__wiretype == WT.LengthDelimited) (Keys = Keys ?? new List<string>()).Add(reader.ReadString()); else throw new MPB.identifier973.identifier974(2, "Keys"); break;
					default: reader.Skip(__tag, __wiretype); break;
				}
			}
		}
		/// <summary>
		/// Counts the bytes of this message's own fields, not the tag a containing message puts
		/// before it. It has to skip exactly what Serialize skips, a null Table and null keys, or
		/// the counted and written sizes disagree. Example: Table set and Keys ["a", null] give one
		/// tag-1 term plus one tag-2 term.
		/// </summary>
		public int CalculateSize(object sizeCacheId) {
			// A hit returns the stored total without recounting the fields.
			if (cachedSizeId == sizeCacheId) return cachedSize;
			int size = 0;
			if (Table != null) size += Sz.GetTagSize(1) + Sz.GetStringSize(Table);
			if (Keys != null) foreach (var i in Keys) { if (i == null) continue; size += Sz.GetTagSize(2) + Sz.GetStringSize(i); }
			// The id is stored only after the sum is complete, so it is always paired with a full
			// total.
			cachedSizeId = sizeCacheId;
			cachedSize = size;
			return size;
		}
	}

	/// <summary>The objects found (ops 85, 88), each carrying its key; missing keys are left out.</summary>
	public class LoadObjectsOutput : MPB.identifier954 {
		private object cachedSizeId;
		private int cachedSize;
		public List<DbObj> Objects { get; set; }
		/// <summary>
		/// Each non-null object becomes its own field-1 entry. The sizeCacheId is passed on to
		/// WriteMessage, the same id CalculateSize hands to GetMessageSize for these objects, so
		/// both use one id for each nested object.
		/// </summary>
		public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
			if (Objects != null) foreach (var i in Objects) { if (i == null) continue; writer.WriteTag(1, WT.LengthDelimited); writer.WriteMessage(i, sizeCacheId); }
		}
		/// <summary>
		/// Each field-1 entry is read into a fresh DbObj and appended in arrival order. With no
		/// entries the list stays null, so a reply with no found objects gives Objects == null
		/// rather than an empty list.
		/// </summary>
		public void Deserialize(MPB.identifier978 reader) {
			int __tag;
			WT __wiretype;
			while (reader.ReadHeader(out __tag, out __wiretype)) {
				switch (__tag) {
					case 1: if (__wiretype == WT.LengthDelimited) (Objects = Objects ?? new List<DbObj>()).Add(reader.ReadMessage(new DbObj())); else throw new MPB.identifier973.identifier974(1, "Objects"); break;
					default: reader.Skip(__tag, __wiretype); break;
				}
			}
		}
		/// <summary>
		/// One tag-1 term plus nested size per non-null object; the nested size is asked for under
		/// the same id that Serialize passes down.
		/// </summary>
		public int CalculateSize(object sizeCacheId) {
			if (cachedSizeId == sizeCacheId) return cachedSize;
			int size = 0;
			if (Objects != null) foreach (var i in Objects) { if (i == null) continue; size += Sz.GetTagSize(1) + Sz.GetMessageSize(i, sizeCacheId); }
			cachedSizeId = sizeCacheId;
			cachedSize = size;
			return size;
		}
	}

	/// <summary>Op 91: the whole object (its table, key and properties) replaces the stored one.</summary>
	public class SaveObjectArgs : MPB.identifier954 {
		private object cachedSizeId;
		private int cachedSize;
		public DbObj Object { get; set; }
		/// <summary>
		/// Object is the only field. With Object null the message writes no bytes at all and
		/// CalculateSize returns 0.
		/// </summary>
		public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
			if (Object != null) { writer.WriteTag(1, WT.LengthDelimited); writer.WriteMessage(Object, sizeCacheId); }
		}
		public void Deserialize(MPB.identifier978 reader) {
			int __tag;
			WT __wiretype;
			while (reader.ReadHeader(out __tag, out __wiretype)) {
				switch (__tag) {
					// A second field-1 entry replaces the first object, since each read starts
					// from a new DbObj and assigns it whole.
					case 1: if (__wiretype == WT.LengthDelimited) Object = reader.ReadMessage(new DbObj()); else throw new MPB.identifier973.identifier974(1, "Object"); break;
					default: reader.Skip(__tag, __wiretype); break;
				}
			}
		}
		public int CalculateSize(object sizeCacheId) {
			if (cachedSizeId == sizeCacheId) return cachedSize;
			int size = 0;
			if (Object != null) size += Sz.GetTagSize(1) + Sz.GetMessageSize(Object, sizeCacheId);
			cachedSizeId = sizeCacheId;
			cachedSize = size;
			return size;
		}
	}

	/// <summary>Reply of ops 91 and 94.</summary>
	public class EmptyOutput : MPB.identifier954 {
		/// <summary>
		/// Writes nothing whatever the state, which matches the constant 0 from CalculateSize.
		/// </summary>
		public void Serialize(MPB.identifier980 writer, object sizeCacheId) { }
		/// <summary>
		/// Every field of the reply is handed to Skip and discarded, with no wire-type check, so
		/// any reply body is read past without throwing here.
		/// </summary>
		public void Deserialize(MPB.identifier978 reader) {
			int __tag;
			WT __wiretype;
			while (reader.ReadHeader(out __tag, out __wiretype)) reader.Skip(__tag, __wiretype);
		}
		/// <summary>
		/// Constant, so no cache fields are kept.
		/// </summary>
		public int CalculateSize(object sizeCacheId) { return 0; }
	}

	/// <summary>Op 94: one error log entry.</summary>
	public class WriteErrorArgs : MPB.identifier954 {
		private object cachedSizeId;
		private int cachedSize;
		public string Source { get; set; }
		public string Error { get; set; }
		public string Details { get; set; }
		public string Stacktrace { get; set; }
		public List<KV> ExtraData { get; set; }
		/// <summary>
		/// Fields go out in number order: each of the four strings only when non-null, then every
		/// non-null ExtraData pair as its own field-5 entry. An empty string counts as set and is
		/// written.
		/// </summary>
		public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
			if (Source != null) { writer.WriteTag(1, WT.LengthDelimited); writer.WriteString(Source); }
			if (Error != null) { writer.WriteTag(2, WT.LengthDelimited); writer.WriteString(Error); }
			if (Details != null) { writer.WriteTag(3, WT.LengthDelimited); writer.WriteString(Details); }
			if (Stacktrace != null) { writer.WriteTag(4, WT.LengthDelimited); writer.WriteString(Stacktrace); }
			if (ExtraData != null) foreach (var i in ExtraData) { if (i == null) continue; writer.WriteTag(5, WT.LengthDelimited); writer.WriteMessage(i, sizeCacheId); }
		}
		/// <summary>
		/// Fields 1-4 keep their last occurrence; ExtraData collects every field-5 entry in order,
		/// starting a list on the first one.
		/// </summary>
		public void Deserialize(MPB.identifier978 reader) {
			int __tag;
			WT __wiretype;
			while (reader.ReadHeader(out __tag, out __wiretype)) {
				switch (__tag) {
					case 1: if (__wiretype == WT.LengthDelimited) Source = reader.ReadString(); else throw new MPB.identifier973.identifier974(1, "Source"); break;
					case 2: if (__wiretype == WT.LengthDelimited) Error = reader.ReadString(); else throw new MPB.identifier973.identifier974(2, "Error"); break;
					case 3: if (__wiretype == WT.LengthDelimited) Details = reader.ReadString(); else throw new MPB.identifier973.identifier974(3, "Details"); break;
					case 4: if (__wiretype == WT.LengthDelimited) Stacktrace = reader.ReadString(); else throw new MPB.identifier973.identifier974(4, "Stacktrace"); break;
					case 5: if (__wiretype == WT.LengthDelimited) (ExtraData = ExtraData ?? new List<KV>()).Add(reader.ReadMessage(new KV())); else throw new MPB.identifier973.identifier974(5, "ExtraData"); break;
					default: reader.Skip(__tag, __wiretype); break;
				}
			}
		}
		/// <summary>
		/// Mirrors Serialize term by term with the same null tests. A field added to one method
		/// must be added to the other under the same condition, or the size will not match the
		/// bytes written.
		/// </summary>
		public int CalculateSize(object sizeCacheId) {
			if (cachedSizeId == sizeCacheId) return cachedSize;
			int size = 0;
			if (Source != null) size += Sz.GetTagSize(1) + Sz.GetStringSize(Source);
			if (Error != null) size += Sz.GetTagSize(2) + Sz.GetStringSize(Error);
			if (Details != null) size += Sz.GetTagSize(3) + Sz.GetStringSize(Details);
			if (Stacktrace != null) size += Sz.GetTagSize(4) + Sz.GetStringSize(Stacktrace);
			if (ExtraData != null) foreach (var i in ExtraData) { if (i == null) continue; size += Sz.GetTagSize(5) + Sz.GetMessageSize(i, sizeCacheId); }
			cachedSizeId = sizeCacheId;
			cachedSize = size;
			return size;
		}
	}

	/// <summary>Ops 27 (create if missing, then join) and 30 (join): RoomType and Visible count for 27 only.</summary>
	public class JoinRoomArgs : MPB.identifier954 {
		private object cachedSizeId;
		private int cachedSize;
		public string RoomId { get; set; }
		public string RoomType { get; set; }
		/// <summary>
		/// False is the default and is never written, so the receiver cannot tell an explicit false
		/// from a missing field.
		/// </summary>
		public bool Visible { get; set; }
		public List<KV> RoomData { get; set; }
		public List<KV> JoinData { get; set; }
		/// <summary>
		/// Writes RoomId and RoomType, then Visible as a varint bool only when true, then RoomData
		/// and JoinData pairs as repeated fields 4 and 5, each list in its own order.
		/// </summary>
		public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
			if (RoomId != null) { writer.WriteTag(1, WT.LengthDelimited); writer.WriteString(RoomId); }
			if (RoomType != null) { writer.WriteTag(2, WT.LengthDelimited); writer.WriteString(RoomType); }
			if (Visible) { writer.WriteTag(3, WT.Varint); writer.WriteBool(Visible); }
			if (RoomData != null) foreach (var i in RoomData) { if (i == null) continue; writer.WriteTag(4, WT.LengthDelimited); writer.WriteMessage(i, sizeCacheId); }
			if (JoinData != null) foreach (var i in JoinData) { if (i == null) continue; writer.WriteTag(5, WT.LengthDelimited); writer.WriteMessage(i, sizeCacheId); }
		}
		/// <summary>
		/// Field 3 must arrive as a varint and is read with ReadBool. RoomData and JoinData share
		/// one pair type and are told apart only by field number 4 or 5.
		/// </summary>
		public void Deserialize(MPB.identifier978 reader) {
			int __tag;
			WT __wiretype;
			while (reader.ReadHeader(out __tag, out __wiretype)) {
				switch (__tag) {
					case 1: if (__wiretype == WT.LengthDelimited) RoomId = reader.ReadString(); else throw new MPB.identifier973.identifier974(1, "RoomId"); break;
					case 2: if (__wiretype == WT.LengthDelimited) RoomType = reader.ReadString(); else throw new MPB.identifier973.identifier974(2, "RoomType"); break;
					case 3: if (__wiretype == WT.Varint) Visible = reader.ReadBool(); else throw new MPB.identifier973.identifier974(3, "Visible"); break;
					case 4: if (__wiretype == WT.LengthDelimited) (RoomData = RoomData ?? new List<KV>()).Add(reader.ReadMessage(new KV())); else throw new MPB.identifier973.identifier974(4, "RoomData"); break;
					case 5: if (__wiretype == WT.LengthDelimited) (JoinData = JoinData ?? new List<KV>()).Add(reader.ReadMessage(new KV())); else throw new MPB.identifier973.identifier974(5, "JoinData"); break;
					default: reader.Skip(__tag, __wiretype); break;
				}
			}
		}
		public int CalculateSize(object sizeCacheId) {
			if (cachedSizeId == sizeCacheId) return cachedSize;
			int size = 0;
			if (RoomId != null) size += Sz.GetTagSize(1) + Sz.GetStringSize(RoomId);
			if (RoomType != null) size += Sz.GetTagSize(2) + Sz.GetStringSize(RoomType);
			// Counted only when true, matching the write condition; a false Visible adds nothing.
			if (Visible) size += Sz.GetTagSize(3) + Sz.GetBoolSize(Visible);
			if (RoomData != null) foreach (var i in RoomData) { if (i == null) continue; size += Sz.GetTagSize(4) + Sz.GetMessageSize(i, sizeCacheId); }
			if (JoinData != null) foreach (var i in JoinData) { if (i == null) continue; size += Sz.GetTagSize(5) + Sz.GetMessageSize(i, sizeCacheId); }
			cachedSizeId = sizeCacheId;
			cachedSize = size;
			return size;
		}
	}

	/// <summary>Where to open the room socket and the key to send on it.</summary>
	public class JoinRoomOutput : MPB.identifier954 {
		private object cachedSizeId;
		private int cachedSize;
		public string RoomId { get; set; }
		public string JoinKey { get; set; }
		public string Host { get; set; }
		/// <summary>
		/// Zero means absent: Serialize and CalculateSize skip a zero Port, and Deserialize leaves
		/// it at 0 when field 4 never arrives.
		/// </summary>
		public int Port { get; set; }
		/// <summary>
		/// The three strings go out as fields 1-3 and Port as a varint int32 in field 4; null
		/// strings are left out.
		/// </summary>
		public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
			if (RoomId != null) { writer.WriteTag(1, WT.LengthDelimited); writer.WriteString(RoomId); }
			if (JoinKey != null) { writer.WriteTag(2, WT.LengthDelimited); writer.WriteString(JoinKey); }
			if (Host != null) { writer.WriteTag(3, WT.LengthDelimited); writer.WriteString(Host); }
			if (Port != 0) { writer.WriteTag(4, WT.Varint); writer.WriteInt32(Port); }
		}
		/// <summary>
		/// Each field keeps its last value. Port must arrive with the varint wire type; a
		/// length-delimited field 4 throws rather than being read.
		/// </summary>
		public void Deserialize(MPB.identifier978 reader) {
			int __tag;
			WT __wiretype;
			while (reader.ReadHeader(out __tag, out __wiretype)) {
				switch (__tag) {
					case 1: if (__wiretype == WT.LengthDelimited) RoomId = reader.ReadString(); else throw new MPB.identifier973.identifier974(1, "RoomId"); break;
					case 2: if (__wiretype == WT.LengthDelimited) JoinKey = reader.ReadString(); else throw new MPB.identifier973.identifier974(2, "JoinKey"); break;
					case 3: if (__wiretype == WT.LengthDelimited) Host = reader.ReadString(); else throw new MPB.identifier973.identifier974(3, "Host"); break;
					case 4: if (__wiretype == WT.Varint) Port = reader.ReadInt32(); else throw new MPB.identifier973.identifier974(4, "Port"); break;
					default: reader.Skip(__tag, __wiretype); break;
				}
			}
		}
		public int CalculateSize(object sizeCacheId) {
			if (cachedSizeId == sizeCacheId) return cachedSize;
			int size = 0;
			if (RoomId != null) size += Sz.GetTagSize(1) + Sz.GetStringSize(RoomId);
			if (JoinKey != null) size += Sz.GetTagSize(2) + Sz.GetStringSize(JoinKey);
			if (Host != null) size += Sz.GetTagSize(3) + Sz.GetStringSize(Host);
			// GetInt32Size is used for Port because Serialize writes it with WriteInt32, so the
			// two calls must change together.
			if (Port != 0) size += Sz.GetTagSize(4) + Sz.GetInt32Size(Port);
			cachedSizeId = sizeCacheId;
			cachedSize = size;
			return size;
		}
	}

	/// <summary>Op 33: visible rooms of a type whose room data holds every search pair.</summary>
	public class ListRoomsArgs : MPB.identifier954 {
		private object cachedSizeId;
		private int cachedSize;
		public string RoomType { get; set; }
		public List<KV> SearchCriteria { get; set; }
		/// <summary>
		/// Zero is not written, so a limit of 0 and no limit look the same on the wire;
		/// ResultOffset follows the same rule.
		/// </summary>
		public int ResultLimit { get; set; }
		public int ResultOffset { get; set; }
		/// <summary>
		/// Order is RoomType, each criteria pair as a field-2 entry, then limit and offset as
		/// varints. Only zero is tested, so a negative limit or offset is written as given.
		/// </summary>
		public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
			if (RoomType != null) { writer.WriteTag(1, WT.LengthDelimited); writer.WriteString(RoomType); }
			if (SearchCriteria != null) foreach (var i in SearchCriteria) { if (i == null) continue; writer.WriteTag(2, WT.LengthDelimited); writer.WriteMessage(i, sizeCacheId); }
			if (ResultLimit != 0) { writer.WriteTag(3, WT.Varint); writer.WriteInt32(ResultLimit); }
			if (ResultOffset != 0) { writer.WriteTag(4, WT.Varint); writer.WriteInt32(ResultOffset); }
		}
		public void Deserialize(MPB.identifier978 reader) {
			int __tag;
			WT __wiretype;
			while (reader.ReadHeader(out __tag, out __wiretype)) {
				switch (__tag) {
					case 1: if (__wiretype == WT.LengthDelimited) RoomType = reader.ReadString(); else throw new MPB.identifier973.identifier974(1, "RoomType"); break;
					// Criteria pairs are appended in arrival order, starting the list on the first
					// one.
					case 2: if (__wiretype == WT.LengthDelimited) (SearchCriteria = SearchCriteria ?? new List<KV>()).Add(reader.ReadMessage(new KV())); else throw new MPB.identifier973.identifier974(2, "SearchCriteria"); break;
					case 3: if (__wiretype == WT.Varint) ResultLimit = reader.ReadInt32(); else throw new MPB.identifier973.identifier974(3, "ResultLimit"); break;
					case 4: if (__wiretype == WT.Varint) ResultOffset = reader.ReadInt32(); else throw new MPB.identifier973.identifier974(4, "ResultOffset"); break;
					default: reader.Skip(__tag, __wiretype); break;
				}
			}
		}
		/// <summary>
		/// Example: RoomType set, two criteria, ResultLimit 10 and ResultOffset 0 count four terms:
		/// one tag-1, two tag-2 and one tag-3. The zero offset adds nothing.
		/// </summary>
		public int CalculateSize(object sizeCacheId) {
			if (cachedSizeId == sizeCacheId) return cachedSize;
			int size = 0;
			if (RoomType != null) size += Sz.GetTagSize(1) + Sz.GetStringSize(RoomType);
			if (SearchCriteria != null) foreach (var i in SearchCriteria) { if (i == null) continue; size += Sz.GetTagSize(2) + Sz.GetMessageSize(i, sizeCacheId); }
			if (ResultLimit != 0) size += Sz.GetTagSize(3) + Sz.GetInt32Size(ResultLimit);
			if (ResultOffset != 0) size += Sz.GetTagSize(4) + Sz.GetInt32Size(ResultOffset);
			cachedSizeId = sizeCacheId;
			cachedSize = size;
			return size;
		}
	}

	/// <summary>
	/// Reply of op 33: each listed room arrives as its own field-1 RoomInfoMessage, read into a
	/// fresh instance and appended in order. A reply with no rooms leaves Rooms null.
	/// </summary>
	public class ListRoomsOutput : MPB.identifier954 {
		private object cachedSizeId;
		private int cachedSize;
		public List<RoomInfoMessage> Rooms { get; set; }
		public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
			if (Rooms != null) foreach (var i in Rooms) { if (i == null) continue; writer.WriteTag(1, WT.LengthDelimited); writer.WriteMessage(i, sizeCacheId); }
		}
		public void Deserialize(MPB.identifier978 reader) {
			int __tag;
			WT __wiretype;
			while (reader.ReadHeader(out __tag, out __wiretype)) {
				switch (__tag) {
					case 1: if (__wiretype == WT.LengthDelimited) (Rooms = Rooms ?? new List<RoomInfoMessage>()).Add(reader.ReadMessage(new RoomInfoMessage())); else throw new MPB.identifier973.identifier974(1, "Rooms"); break;
					default: reader.Skip(__tag, __wiretype); break;
				}
			}
		}
		public int CalculateSize(object sizeCacheId) {
			if (cachedSizeId == sizeCacheId) return cachedSize;
			int size = 0;
			if (Rooms != null) foreach (var i in Rooms) { if (i == null) continue; size += Sz.GetTagSize(1) + Sz.GetMessageSize(i, sizeCacheId); }
			cachedSizeId = sizeCacheId;
			cachedSize = size;
			return size;
		}
	}

	/// <summary>
	/// One room of a listing: Id and RoomType as strings, OnlineUsers as a varint int32, and the
	/// room's data pairs as repeated field 4.
	/// </summary>
	public class RoomInfoMessage : MPB.identifier954 {
		private object cachedSizeId;
		private int cachedSize;
		public string Id { get; set; }
		public string RoomType { get; set; }
		/// <summary>
		/// Zero is neither written nor counted, and reads back as 0 when field 3 is absent.
		/// </summary>
		public int OnlineUsers { get; set; }
		public List<KV> RoomData { get; set; }
		public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
			if (Id != null) { writer.WriteTag(1, WT.LengthDelimited); writer.WriteString(Id); }
			if (RoomType != null) { writer.WriteTag(2, WT.LengthDelimited); writer.WriteString(RoomType); }
			if (OnlineUsers != 0) { writer.WriteTag(3, WT.Varint); writer.WriteInt32(OnlineUsers); }
			if (RoomData != null) foreach (var i in RoomData) { if (i == null) continue; writer.WriteTag(4, WT.LengthDelimited); writer.WriteMessage(i, sizeCacheId); }
		}
		public void Deserialize(MPB.identifier978 reader) {
			int __tag;
			WT __wiretype;
			while (reader.ReadHeader(out __tag, out __wiretype)) {
				switch (__tag) {
					case 1: if (__wiretype == WT.LengthDelimited) Id = reader.ReadString(); else throw new MPB.identifier973.identifier974(1, "Id"); break;
					case 2: if (__wiretype == WT.LengthDelimited) RoomType = reader.ReadString(); else throw new MPB.identifier973.identifier974(2, "RoomType"); break;
					case 3: if (__wiretype == WT.Varint) OnlineUsers = reader.ReadInt32(); else throw new MPB.identifier973.identifier974(3, "OnlineUsers"); break;
					// RoomData appends across entries, so reading a room twice into one instance
					// would merge both lists.
					case 4: if (__wiretype == WT.LengthDelimited) (RoomData = RoomData ?? new List<KV>()).Add(reader.ReadMessage(new KV())); else throw new MPB.identifier973.identifier974(4, "RoomData"); break;
					default: reader.Skip(__tag, __wiretype); break;
				}
			}
		}
		public int CalculateSize(object sizeCacheId) {
			if (cachedSizeId == sizeCacheId) return cachedSize;
			int size = 0;
			if (Id != null) size += Sz.GetTagSize(1) + Sz.GetStringSize(Id);
			if (RoomType != null) size += Sz.GetTagSize(2) + Sz.GetStringSize(RoomType);
			if (OnlineUsers != 0) size += Sz.GetTagSize(3) + Sz.GetInt32Size(OnlineUsers);
			if (RoomData != null) foreach (var i in RoomData) { if (i == null) continue; size += Sz.GetTagSize(4) + Sz.GetMessageSize(i, sizeCacheId); }
			cachedSizeId = sizeCacheId;
			cachedSize = size;
			return size;
		}
	}

	/// <summary>
	/// One frame of the room socket: the message type and its values as identifier201 typed values
	/// (ValueType 0-7 as for BigDB; ulong, which BigDB lacks, goes as ValueType 11 in the Long field).
	/// </summary>
	public class RoomMessage : MPB.identifier954 {
		private object cachedSizeId;
		private int cachedSize;
		public string Type { get; set; }
		public List<Val> Values { get; set; }
		/// <summary>
		/// Type goes first as field 1, then each non-null value as field 2. List order is kept on
		/// the wire and restored by Deserialize, so values can be matched by position.
		/// </summary>
		public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
			if (Type != null) { writer.WriteTag(1, WT.LengthDelimited); writer.WriteString(Type); }
			if (Values != null) foreach (var i in Values) { if (i == null) continue; writer.WriteTag(2, WT.LengthDelimited); writer.WriteMessage(i, sizeCacheId); }
		}
		/// <summary>
		/// Each field-2 entry is read into a fresh Val and appended; a frame with no values leaves
		/// Values null, not empty.
		/// </summary>
		public void Deserialize(MPB.identifier978 reader) {
			int __tag;
			WT __wiretype;
			while (reader.ReadHeader(out __tag, out __wiretype)) {
				switch (__tag) {
					case 1: if (__wiretype == WT.LengthDelimited) Type = reader.ReadString(); else throw new MPB.identifier973.identifier974(1, "Type"); break;
					case 2: if (__wiretype == WT.LengthDelimited) (Values = Values ?? new List<Val>()).Add(reader.ReadMessage(new Val())); else throw new MPB.identifier973.identifier974(2, "Values"); break;
					default: reader.Skip(__tag, __wiretype); break;
				}
			}
		}
		/// <summary>
		/// Sizing follows the skips in Serialize: a null Type and null values add nothing.
		/// </summary>
		public int CalculateSize(object sizeCacheId) {
			if (cachedSizeId == sizeCacheId) return cachedSize;
			int size = 0;
			if (Type != null) size += Sz.GetTagSize(1) + Sz.GetStringSize(Type);
			if (Values != null) foreach (var i in Values) { if (i == null) continue; size += Sz.GetTagSize(2) + Sz.GetMessageSize(i, sizeCacheId); }
			cachedSizeId = sizeCacheId;
			cachedSize = size;
			return size;
		}
	}
}
