/*
 * Request, response and caller classes for four remote operations, all nested in identifier76 and
 * sent through an identifier76 Channel. Each caller class copies its public fields into a fresh
 * request message and passes it to Channel.Call with a fixed number. The blocking Call returns the
 * converted response directly; CallAsync stores the success callback and converts the response
 * when the channel delivers it. Every message class follows one pattern: Serialize writes each
 * non-empty field as a tag plus a value, CalculateSize adds up the same fields with a per-token
 * cache, and Deserialize reads headers until none are left, skipping unknown fields. Serialize and
 * CalculateSize test the same conditions field by field, so a change to one must be mirrored in
 * the other or the computed length will not match the written bytes.
 */
using System.Collections.Generic;
using System;
namespace PlayerIOClient.Internal {
	public abstract partial class identifier76 {
		/// <summary>
		/// Caller that sends the number 97 with an identifier260 request. Table, Index, both value
		/// lists and Limit are copied into a new request on every call, so changing a field between
		/// calls affects only later calls. Subclasses supply Convert, which turns the identifier266
		/// response into T for both the blocking and the async path.
		/// </summary>
		public abstract class identifier268<T> {
			public identifier76 Channel;

			/// <summary>
			/// Set by the first accepted CallAsync. While it is set, a further CallAsync on this
			/// instance throws instead of replacing the stored callback.
			/// </summary>
			bool inUse;
			/// <summary>
			/// Kept for the private success method, because Channel.Call is handed success rather
			/// than the caller's delegate.
			/// </summary>
			Callback<T> onSuccess;

			public string Table;
			public string Index;
			public List<identifier201> StartIndexValue;
			public List<identifier201> StopIndexValue;
			/// <summary>
			/// Copied into identifier265 of the request; identifier269 below has no matching field,
			/// so only this caller sends a limit.
			/// </summary>
			public int Limit;

			/// <summary>
			/// Normal blocking call.
			/// </summary>
			public T Call() {
				// Blocking path: the response returned by Channel.Call goes straight to Convert,
				// so T is produced before Call returns.
				return Convert(Channel.Call<identifier260, identifier266, PlayerIOError>(97, new identifier260 {
					identifier261 = Table,
					identifier262 = Index,
					identifier263 = StartIndexValue,
					identifier264 = StopIndexValue,
					identifier265 = Limit
				}));
			}

			/// <summary>
			/// Normal nonblocking call.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				// The guard runs before any state changes, so a rejected second call leaves the
				// first call's callback in place.
				if (!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					// Uses the same number and the same field copy as Call, and the two must stay
					// in step. onError goes to the channel unchanged, while success is routed
					// through the private method so that Convert runs first.
					Channel.Call<identifier260, identifier266, PlayerIOError>(97, new identifier260 {
						identifier261 = Table,
						identifier262 = Index,
						identifier263 = StartIndexValue,
						identifier264 = StopIndexValue,
						identifier265 = Limit
					}, success, onError);
				} else {
					// Thrown synchronously to whoever called CallAsync; it is not delivered
					// through onError.
					throw new Exception("Caller already in use");
				}
			}

			/// <summary>
			/// Invoked by the channel with the decoded response. Convert always runs, even when no
			/// success callback was given, and in that case its result is dropped.
			/// </summary>
			void success(identifier266 output) {
				T res = Convert(output);
				if (onSuccess != null) onSuccess(res);
			}

			/// <summary>
			/// Shared by Call and success, so any change to the mapping applies to both paths.
			/// </summary>
			public abstract T Convert(identifier266 output);
		}

		/// <summary>
		/// Request message for the number 100 caller identifier275. Table and index are strings in
		/// fields 1 and 2; start and stop values are repeated identifier201 messages in fields 3
		/// and 4.
		/// </summary>
		public class identifier269 : PlayerIOClient.Internal.MPB.identifier954 {
			/// <summary>
			/// Token of the last CalculateSize call. A repeat call with the same token, compared by
			/// reference, returns cachedSize without recounting, so fields must not change between
			/// sizing and writing under one token.
			/// </summary>
			object cachedSizeId;
			int cachedSize;

			#region Import values
			string table;
			string index;
			List<identifier201> startIndexValue;
			List<identifier201> stopIndexValue;
			#endregion

			#region Properties
			public string identifier270 { get { return table; } set { table = value; } }


			public string identifier271 { get { return index; } set { index = value; } }


			public List<identifier201> identifier272 { get { return startIndexValue; } set { startIndexValue = value; } }


			public List<identifier201> identifier273 { get { return stopIndexValue; } set { stopIndexValue = value; } }

			#endregion

			#region Serialization methods

			public void Serialize(PlayerIOClient.Internal.MPB.identifier980 writer, object sizeCacheId) {
				if (identifier270 != null) {
					// Field 1, length-delimited. A null string is omitted, but an empty string is
					// still written, so null and empty stay distinct on the wire.
					writer.WriteTag(1, PlayerIOClient.Internal.MPB.identifier958.LengthDelimited);
					writer.WriteString(identifier270);
				}
				if (identifier271 != null) {
					writer.WriteTag(2, PlayerIOClient.Internal.MPB.identifier958.LengthDelimited);
					writer.WriteString(identifier271);
				}
				// Each list element becomes its own field-3 entry, in list order. Null elements
				// are dropped, so a list of three with one null reads back as two entries.
				if (identifier272 != null) {
					foreach (identifier201 m in identifier272) {
						if (m != null) {
							writer.WriteTag(3, PlayerIOClient.Internal.MPB.identifier958.LengthDelimited);
							// The same size token is passed on, so nested messages take part in
							// the same size cache.
							writer.WriteMessage(m, sizeCacheId);
						}
					}
				}
				// All field-4 entries follow the field-3 entries. The reader tells start values
				// from stop values only by field number, not by position.
				if (identifier273 != null) {
					foreach (identifier201 m in identifier273) {
						if (m != null) {
							writer.WriteTag(4, PlayerIOClient.Internal.MPB.identifier958.LengthDelimited);
							writer.WriteMessage(m, sizeCacheId);
						}
					}
				}
			}


			#endregion

			#region Deserialization methods
			public void Deserialize(PlayerIOClient.Internal.MPB.identifier978 reader) {
				int fieldNumber;
				PlayerIOClient.Internal.MPB.identifier958 fieldType;

				// Loops until the reader reports no further header. Each case checks the wire type
				// and throws identifier974 with the field number and name on a mismatch.
				while (reader.ReadHeader(out fieldNumber, out fieldType)) {
					switch (fieldNumber) {
						case 1:
							if (fieldType == PlayerIOClient.Internal.MPB.identifier958.LengthDelimited) {
								// A repeated field 1 overwrites the earlier value, so the last
								// occurrence wins.
								identifier270 = reader.ReadString();
							} else {
								throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(1, "Table");
							}
							break;
						case 2:
							if (fieldType == PlayerIOClient.Internal.MPB.identifier958.LengthDelimited) {
								identifier271 = reader.ReadString();
							} else {
								throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(2, "Index");
							}
							break;
						case 3:
							if (fieldType == PlayerIOClient.Internal.MPB.identifier958.LengthDelimited) {
								// The list is created lazily. A message with no field-3 entries
								// leaves identifier272 null rather than empty, and entries are
								// appended to any list assigned before Deserialize.
								if (identifier272 == null) identifier272 = new List<identifier201>();
								identifier272.Add(reader.ReadMessage<identifier201>(new identifier201()));
							} else {
								throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(3, "StartIndexValue");
							}
							break;
						case 4:
							if (fieldType == PlayerIOClient.Internal.MPB.identifier958.LengthDelimited) {
								if (identifier273 == null) identifier273 = new List<identifier201>();
								identifier273.Add(reader.ReadMessage<identifier201>(new identifier201()));
							} else {
								throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(4, "StopIndexValue");
							}
							break;
						default:
							// Unknown field numbers are skipped according to their wire type
							// instead of being rejected.
							reader.Skip(fieldNumber, fieldType);
							break;
					}
				}



				// Read done.
			}
			#endregion

			#region Size methods
			/// <summary>
			/// Each present field costs one tag byte plus its encoded size. Field numbers 1 to 15
			/// combined with a wire type fit in one varint byte; for example, field 3
			/// length-delimited gives (3 &lt;&lt; 3) | 2 = 26. A field number above 15 would need
			/// two tag bytes, and this count would no longer hold.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				// Not changed since last calculation?
				if (cachedSizeId == sizeCacheId) return cachedSize;

				int sum = 0;
				if (identifier270 != null) {
					sum += 1 + PlayerIOClient.Internal.MPB.identifier979.GetStringSize(identifier270);
				}
				if (identifier271 != null) {
					sum += 1 + PlayerIOClient.Internal.MPB.identifier979.GetStringSize(identifier271);
				}
				if (identifier272 != null) {
					foreach (identifier201 m in identifier272) {
						if (m != null) {
							// Repeated entries each carry their own tag byte. Two start values
							// whose reported message sizes are 5 and 7 add (1 + 5) + (1 + 7) = 14.
							sum += 1 + PlayerIOClient.Internal.MPB.identifier979.GetMessageSize(m, sizeCacheId);
						}
					}
				}
				if (identifier273 != null) {
					foreach (identifier201 m in identifier273) {
						if (m != null) {
							sum += 1 + PlayerIOClient.Internal.MPB.identifier979.GetMessageSize(m, sizeCacheId);
						}
					}
				}
				// Cache data
				cachedSizeId = sizeCacheId;
				cachedSize = sum;

				return sum;
			}
			#endregion
		}

		/// <summary>
		/// Response for the number 100 caller, with no fields: it writes nothing, sizes to zero,
		/// and skips every field it reads, so any content in the reply is discarded.
		/// </summary>
		public class identifier274 : PlayerIOClient.Internal.MPB.identifier954 {
			object cachedSizeId;
			int cachedSize;

			#region Serialization methods

			public void Serialize(PlayerIOClient.Internal.MPB.identifier980 writer, object sizeCacheId) {
			}


			#endregion

			#region Deserialization methods
			public void Deserialize(PlayerIOClient.Internal.MPB.identifier978 reader) {
				int fieldNumber;
				PlayerIOClient.Internal.MPB.identifier958 fieldType;

				while (reader.ReadHeader(out fieldNumber, out fieldType)) {
					reader.Skip(fieldNumber, fieldType);
				}



				// Read done.
			}
			#endregion

			#region Size methods
			public int CalculateSize(object sizeCacheId) {
				// Not changed since last calculation?
				if (cachedSizeId == sizeCacheId) return cachedSize;

				int sum = 0;

				// Cache data
				cachedSizeId = sizeCacheId;
				cachedSize = sum;

				return sum;
			}
			#endregion
		}

		/// <summary>
		/// Caller for the number 100 operation. Unlike identifier268, it is not generic and has no
		/// Limit. Both paths report success without a value, because the identifier274 response
		/// carries no fields.
		/// </summary>
		public class identifier275 {
			public identifier76 Channel;

			bool inUse;
			Callback onSuccess;
			public string Table;
			public string Index;
			public List<identifier201> StartIndexValue;
			public List<identifier201> StopIndexValue;

			/// <summary>
			/// Normal blocking call.
			/// </summary>
			public void Call() {
				// The returned identifier274 is discarded; the only outcome the caller sees is
				// that Call returns.
				Channel.Call<identifier269, identifier274, PlayerIOError>(100, new identifier269 {
					identifier270 = Table,
					identifier271 = Index,
					identifier272 = StartIndexValue,
					identifier273 = StopIndexValue
				});
			}

			/// <summary>
			/// Normal nonblocking call.
			/// </summary>
			public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError) {
				// Same single-use guard as in identifier268.CallAsync, with the check done before
				// the flag or the callback is touched.
				if (!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					Channel.Call<identifier269, identifier274, PlayerIOError>(100, new identifier269 {
						identifier270 = Table,
						identifier271 = Index,
						identifier272 = StartIndexValue,
						identifier273 = StopIndexValue
					}, success, onError);
				} else {
					throw new Exception("Caller already in use");
				}
			}

			/// <summary>
			/// The response is ignored; only the parameterless callback is raised, and only when
			/// one was given.
			/// </summary>
			void success(identifier274 output) {
				if (onSuccess != null) onSuccess();
			}
		}

		/// <summary>
		/// Request with no fields for the number 103 caller; every instance serializes to zero
		/// bytes and sizes to zero.
		/// </summary>
		public class identifier276 : PlayerIOClient.Internal.MPB.identifier954 {
			object cachedSizeId;
			int cachedSize;

			#region Import values

			#endregion

			#region Serialization methods

			public void Serialize(PlayerIOClient.Internal.MPB.identifier980 writer, object sizeCacheId) {
			}


			#endregion

			#region Deserialization methods
			public void Deserialize(PlayerIOClient.Internal.MPB.identifier978 reader) {
				int fieldNumber;
				PlayerIOClient.Internal.MPB.identifier958 fieldType;

				while (reader.ReadHeader(out fieldNumber, out fieldType)) {
					switch (fieldNumber) {
						default:
							reader.Skip(fieldNumber, fieldType);
							break;
					}
				}



				// Read done.
			}
			#endregion

			#region Size methods
			public int CalculateSize(object sizeCacheId) {
				// Not changed since last calculation?
				if (cachedSizeId == sizeCacheId) return cachedSize;

				int sum = 0;

				// Cache data
				cachedSizeId = sizeCacheId;
				cachedSize = sum;

				return sum;
			}
			#endregion
		}

		/// <summary>
		/// Response holding one identifier219 in field 1. When the field is absent, identifier278
		/// stays null after Deserialize.
		/// </summary>
		public class identifier277 : PlayerIOClient.Internal.MPB.identifier954 {
			object cachedSizeId;
			int cachedSize;

			#region Import values
			identifier219 playerObject;
			#endregion

			#region Properties
			public identifier219 identifier278 { get { return playerObject; } set { playerObject = value; } }

			#endregion

			#region Serialization methods

			public void Serialize(PlayerIOClient.Internal.MPB.identifier980 writer, object sizeCacheId) {
				// A null player object writes nothing, so this message then serializes to zero
				// bytes, just like identifier276.
				if (identifier278 != null) {
					writer.WriteTag(1, PlayerIOClient.Internal.MPB.identifier958.LengthDelimited);
					writer.WriteMessage(identifier278, sizeCacheId);
				}
			}


			#endregion

			#region Deserialization methods
			public void Deserialize(PlayerIOClient.Internal.MPB.identifier978 reader) {
				int fieldNumber;
				PlayerIOClient.Internal.MPB.identifier958 fieldType;

				while (reader.ReadHeader(out fieldNumber, out fieldType)) {
					switch (fieldNumber) {
						case 1:
							if (fieldType == PlayerIOClient.Internal.MPB.identifier958.LengthDelimited) {
								// ReadMessage fills a new identifier219, so a second field 1
								// replaces the first instead of merging into it.
								identifier278 = reader.ReadMessage<identifier219>(new identifier219());
							} else {
								throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(1, "PlayerObject");
							}
							break;
						default:
							reader.Skip(fieldNumber, fieldType);
							break;
					}
				}



				// Read done.
			}
			#endregion

			#region Size methods
			public int CalculateSize(object sizeCacheId) {
				// Not changed since last calculation?
				if (cachedSizeId == sizeCacheId) return cachedSize;

				int sum = 0;
				if (identifier278 != null) {
					// One tag byte plus the nested message's reported size, computed under the
					// same token.
					sum += 1 + PlayerIOClient.Internal.MPB.identifier979.GetMessageSize(identifier278, sizeCacheId);
				}
				// Cache data
				cachedSizeId = sizeCacheId;
				cachedSize = sum;

				return sum;
			}
			#endregion
		}

		/// <summary>
		/// Caller for the number 103 operation. It takes no input fields, sends a fresh empty
		/// identifier276 each time, and hands the identifier277 response to Convert.
		/// </summary>
		public abstract class identifier279<T> {
			public identifier76 Channel;

			bool inUse;
			Callback<T> onSuccess;

			/// <summary>
			/// Normal blocking call.
			/// </summary>
			public T Call() {
				return Convert(Channel.Call<identifier276, identifier277, PlayerIOError>(103, new identifier276()));
			}

			/// <summary>
			/// Normal nonblocking call.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				if (!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					Channel.Call<identifier276, identifier277, PlayerIOError>(103, new identifier276(), success, onError);
				} else {
					throw new Exception("Caller already in use");
				}
			}

			/// <summary>
			/// Convert receives identifier277 exactly as decoded, with identifier278 possibly null.
			/// </summary>
			void success(identifier277 output) {
				T res = Convert(output);
				if (onSuccess != null) onSuccess(res);
			}

			public abstract T Convert(identifier277 output);
		}

		/// <summary>
		/// Paging request holding page and page size as unsigned varints in fields 1 and 2.
		/// </summary>
		public class identifier280 : PlayerIOClient.Internal.MPB.identifier954 {
			object cachedSizeId;
			int cachedSize;

			#region Import values
			uint page;
			uint pageSize;
			#endregion

			#region Properties
			public uint identifier281 { get { return page; } set { page = value; } }


			public uint identifier282 { get { return pageSize; } set { pageSize = value; } }

			#endregion

			#region Serialization methods

			public void Serialize(PlayerIOClient.Internal.MPB.identifier980 writer, object sizeCacheId) {
				// Zero counts as unset: a page of 0 is not written, and it reads back as 0 only
				// because the field keeps its default. Zero and absent therefore cannot be told
				// apart.
				if (identifier281 != 0) {
					writer.WriteTag(1, PlayerIOClient.Internal.MPB.identifier958.Varint);
					writer.WriteUInt32(identifier281);
				}
				if (identifier282 != 0) {
					writer.WriteTag(2, PlayerIOClient.Internal.MPB.identifier958.Varint);
					writer.WriteUInt32(identifier282);
				}
			}


			#endregion

			#region Deserialization methods
			public void Deserialize(PlayerIOClient.Internal.MPB.identifier978 reader) {
				int fieldNumber;
				PlayerIOClient.Internal.MPB.identifier958 fieldType;

				while (reader.ReadHeader(out fieldNumber, out fieldType)) {
					switch (fieldNumber) {
						case 1:
							if (fieldType == PlayerIOClient.Internal.MPB.identifier958.Varint) {
								identifier281 = reader.ReadUInt32();
							} else {
								throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(1, "Page");
							}
							break;
						case 2:
							if (fieldType == PlayerIOClient.Internal.MPB.identifier958.Varint) {
								identifier282 = reader.ReadUInt32();
							} else {
								throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(2, "PageSize");
							}
							break;
						default:
							reader.Skip(fieldNumber, fieldType);
							break;
					}
				}



				// Read done.
			}
			#endregion

			#region Size methods
			public int CalculateSize(object sizeCacheId) {
				// Not changed since last calculation?
				if (cachedSizeId == sizeCacheId) return cachedSize;

				int sum = 0;
				if (identifier281 != 0) {
					// Tag byte plus varint length. Page 1 costs 1 + 1 = 2 bytes, while page 300
					// costs 1 + 2 = 3, since a varint carries 7 bits per byte and 300 needs 9
					// bits.
					sum += 1 + PlayerIOClient.Internal.MPB.identifier979.GetUInt32Size(identifier281);
				}
				if (identifier282 != 0) {
					sum += 1 + PlayerIOClient.Internal.MPB.identifier979.GetUInt32Size(identifier282);
				}
				// Cache data
				cachedSizeId = sizeCacheId;
				cachedSize = sum;

				return sum;
			}
			#endregion
		}

		/// <summary>
		/// Response for the paging caller: field 1 is repeated, and each occurrence is one
		/// identifier285 message.
		/// </summary>
		public class identifier283 : PlayerIOClient.Internal.MPB.identifier954 {
			object cachedSizeId;
			int cachedSize;

			#region Import values
			List<identifier285> entries;
			#endregion

			#region Properties
			public List<identifier285> identifier284 { get { return entries; } set { entries = value; } }

			#endregion

			#region Serialization methods

			public void Serialize(PlayerIOClient.Internal.MPB.identifier980 writer, object sizeCacheId) {
				if (identifier284 != null) {
					foreach (identifier285 m in identifier284) {
						if (m != null) {
							writer.WriteTag(1, PlayerIOClient.Internal.MPB.identifier958.LengthDelimited);
							writer.WriteMessage(m, sizeCacheId);
						}
					}
				}
			}


			#endregion

			#region Deserialization methods
			public void Deserialize(PlayerIOClient.Internal.MPB.identifier978 reader) {
				int fieldNumber;
				PlayerIOClient.Internal.MPB.identifier958 fieldType;

				while (reader.ReadHeader(out fieldNumber, out fieldType)) {
					switch (fieldNumber) {
						case 1:
							if (fieldType == PlayerIOClient.Internal.MPB.identifier958.LengthDelimited) {
								// A reply with no entries leaves identifier284 null, so Convert
								// implementations must treat null as an empty page.
								if (identifier284 == null) identifier284 = new List<identifier285>();
								identifier284.Add(reader.ReadMessage<identifier285>(new identifier285()));
							} else {
								throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(1, "Entries");
							}
							break;
						default:
							reader.Skip(fieldNumber, fieldType);
							break;
					}
				}



				// Read done.
			}
			#endregion

			#region Size methods
			public int CalculateSize(object sizeCacheId) {
				// Not changed since last calculation?
				if (cachedSizeId == sizeCacheId) return cachedSize;

				int sum = 0;
				if (identifier284 != null) {
					foreach (identifier285 m in identifier284) {
						if (m != null) {
							sum += 1 + PlayerIOClient.Internal.MPB.identifier979.GetMessageSize(m, sizeCacheId);
						}
					}
				}
				// Cache data
				cachedSizeId = sizeCacheId;
				cachedSize = sum;

				return sum;
			}
			#endregion
		}

		/// <summary>
		/// One history entry with seven fields: amount (int32 varint), type, timestamp (int64
		/// varint), repeated item keys, reason, provider transaction id, and provider price, which
		/// is held as a string rather than a number.
		/// </summary>
		public class identifier285 : PlayerIOClient.Internal.MPB.identifier954 {
			object cachedSizeId;
			int cachedSize;

			#region Import values
			int amount;
			string type;
			long timestamp;
			List<string> itemKeys;
			string reason;
			string providerTransactionId;
			string providerPrice;
			#endregion

			#region Properties
			public int identifier286 { get { return amount; } set { amount = value; } }


			public string identifier287 { get { return type; } set { type = value; } }


			public long identifier288 { get { return timestamp; } set { timestamp = value; } }

			public List<string> identifier289 { get { return itemKeys; } set { itemKeys = value; } }


			public string identifier290 { get { return reason; } set { reason = value; } }


			public string identifier291 { get { return providerTransactionId; } set { providerTransactionId = value; } }


			public string identifier292 { get { return providerPrice; } set { providerPrice = value; } }

			#endregion

			#region Serialization methods

			public void Serialize(PlayerIOClient.Internal.MPB.identifier980 writer, object sizeCacheId) {
				// Numeric fields are skipped at 0 and string fields at null. An entry with amount
				// 0 and timestamp 0 therefore serializes only its strings.
				if (identifier286 != 0) {
					writer.WriteTag(1, PlayerIOClient.Internal.MPB.identifier958.Varint);
					writer.WriteInt32(identifier286);
				}
				if (identifier287 != null) {
					writer.WriteTag(2, PlayerIOClient.Internal.MPB.identifier958.LengthDelimited);
					writer.WriteString(identifier287);
				}
				if (identifier288 != 0) {
					writer.WriteTag(3, PlayerIOClient.Internal.MPB.identifier958.Varint);
					writer.WriteInt64(identifier288);
				}
				// Item keys are written as one field-4 entry per key, in list order; null keys are
				// dropped.
				if (identifier289 != null) {
					foreach (string m in identifier289) {
						if (m != null) {
							writer.WriteTag(4, PlayerIOClient.Internal.MPB.identifier958.LengthDelimited);
							writer.WriteString(m);
						}
					}
				}
				if (identifier290 != null) {
					writer.WriteTag(5, PlayerIOClient.Internal.MPB.identifier958.LengthDelimited);
					writer.WriteString(identifier290);
				}
				if (identifier291 != null) {
					writer.WriteTag(6, PlayerIOClient.Internal.MPB.identifier958.LengthDelimited);
					writer.WriteString(identifier291);
				}
				if (identifier292 != null) {
					writer.WriteTag(7, PlayerIOClient.Internal.MPB.identifier958.LengthDelimited);
					writer.WriteString(identifier292);
				}
			}


			#endregion

			#region Deserialization methods
			public void Deserialize(PlayerIOClient.Internal.MPB.identifier978 reader) {
				int fieldNumber;
				PlayerIOClient.Internal.MPB.identifier958 fieldType;

				while (reader.ReadHeader(out fieldNumber, out fieldType)) {
					switch (fieldNumber) {
						case 1:
							if (fieldType == PlayerIOClient.Internal.MPB.identifier958.Varint) {
								identifier286 = reader.ReadInt32();
							} else {
								throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(1, "Amount");
							}
							break;
						case 2:
							if (fieldType == PlayerIOClient.Internal.MPB.identifier958.LengthDelimited) {
								identifier287 = reader.ReadString();
							} else {
								throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(2, "Type");
							}
							break;
						case 3:
							if (fieldType == PlayerIOClient.Internal.MPB.identifier958.Varint) {
								identifier288 = reader.ReadInt64();
							} else {
								throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(3, "Timestamp");
							}
							break;
						case 4:
							if (fieldType == PlayerIOClient.Internal.MPB.identifier958.LengthDelimited) {
								if (identifier289 == null) identifier289 = new List<string>();
								// Each field-4 occurrence appends one key and keeps the wire
								// order; a list assigned before Deserialize is extended, not
								// replaced.
								identifier289.Add(reader.ReadString());
							} else {
								throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(4, "ItemKeys");
							}
							break;
						case 5:
							if (fieldType == PlayerIOClient.Internal.MPB.identifier958.LengthDelimited) {
								identifier290 = reader.ReadString();
							} else {
								throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(5, "Reason");
							}
							break;
						case 6:
							if (fieldType == PlayerIOClient.Internal.MPB.identifier958.LengthDelimited) {
								identifier291 = reader.ReadString();
							} else {
								throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(6, "ProviderTransactionId");
							}
							break;
						case 7:
							if (fieldType == PlayerIOClient.Internal.MPB.identifier958.LengthDelimited) {
								identifier292 = reader.ReadString();
							} else {
								throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(7, "ProviderPrice");
							}
							break;
						default:
							reader.Skip(fieldNumber, fieldType);
							break;
					}
				}



				// Read done.
			}
			#endregion

			#region Size methods
			/// <summary>
			/// Mirrors Serialize condition by condition. Amount and timestamp use the signed size
			/// helpers that match WriteInt32 and WriteInt64.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				// Not changed since last calculation?
				if (cachedSizeId == sizeCacheId) return cachedSize;

				int sum = 0;
				if (identifier286 != 0) {
					sum += 1 + PlayerIOClient.Internal.MPB.identifier979.GetInt32Size(identifier286);
				}
				if (identifier287 != null) {
					sum += 1 + PlayerIOClient.Internal.MPB.identifier979.GetStringSize(identifier287);
				}
				if (identifier288 != 0) {
					sum += 1 + PlayerIOClient.Internal.MPB.identifier979.GetInt64Size(identifier288);
				}
				if (identifier289 != null) {
					foreach (string m in identifier289) {
						if (m != null) {
							sum += 1 + PlayerIOClient.Internal.MPB.identifier979.GetStringSize(m);
						}
					}
				}
				if (identifier290 != null) {
					sum += 1 + PlayerIOClient.Internal.MPB.identifier979.GetStringSize(identifier290);
				}
				if (identifier291 != null) {
					sum += 1 + PlayerIOClient.Internal.MPB.identifier979.GetStringSize(identifier291);
				}
				if (identifier292 != null) {
					sum += 1 + PlayerIOClient.Internal.MPB.identifier979.GetStringSize(identifier292);
				}
				// Cache data
				cachedSizeId = sizeCacheId;
				cachedSize = sum;

				return sum;
			}
			#endregion
		}

		/// <summary>
		/// Paging caller that sends the number 160. Page and PageSize are copied into a new
		/// identifier280 on each call, and a value of 0 is not transmitted at all.
		/// </summary>
		public abstract class identifier293<T> {
			public identifier76 Channel;

			bool inUse;
			Callback<T> onSuccess;

			public uint Page;
			public uint PageSize;

			/// <summary>
			/// Normal blocking call.
			/// </summary>
			public T Call() {
				// Blocking path: the identifier283 response goes straight to Convert.
				return Convert(Channel.Call<identifier280, identifier283, PlayerIOError>(160, new identifier280 {
					identifier281 = Page,
					identifier282 = PageSize
				}));
			}

			/// <summary>
			/// Normal nonblocking call.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				if (!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					Channel.Call<identifier280, identifier283, PlayerIOError>(160, new identifier280 {
						identifier281 = Page,
						identifier282 = PageSize
					}, success, onError);
				} else {
					throw new Exception("Caller already in use");
				}
			}

			/// <summary>
			/// Runs Convert even when no success callback is stored, and raises the callback only
			/// when one is present.
			/// </summary>
			void success(identifier283 output) {
				T res = Convert(output);
				if (onSuccess != null) onSuccess(res);
			}

			public abstract T Convert(identifier283 output);
		}

		/// <summary>
		/// Message holding one optional string, lastVersion, in field 1, following the same rule
		/// that null is omitted while an empty string is written.
		/// </summary>
		public class identifier294 : PlayerIOClient.Internal.MPB.identifier954 {
			object cachedSizeId;
			int cachedSize;

			#region Import values
			string lastVersion;
			#endregion

			#region Properties
			public string identifier295 { get { return lastVersion; } set { lastVersion = value; } }

			#endregion

			#region Serialization methods

			public void Serialize(PlayerIOClient.Internal.MPB.identifier980 writer, object sizeCacheId) {
				if (identifier295 != null) {
					writer.WriteTag(1, PlayerIOClient.Internal.MPB.identifier958.LengthDelimited);
					writer.WriteString(identifier295);
				}
			}


			#endregion

			#region Deserialization methods
			public void Deserialize(PlayerIOClient.Internal.MPB.identifier978 reader) {
				int fieldNumber;
				PlayerIOClient.Internal.MPB.identifier958 fieldType;

				while (reader.ReadHeader(out fieldNumber, out fieldType)) {
					switch (fieldNumber) {
						case 1:
							if (fieldType == PlayerIOClient.Internal.MPB.identifier958.LengthDelimited) {
								// A repeated field 1 overwrites the earlier string, so the last
								// occurrence wins.
								identifier295 = reader.ReadString();
							} else {
								throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(1, "LastVersion");
							}
							break;
						default:
							reader.Skip(fieldNumber, fieldType);
							break;
					}
				}



				// Read done.
			}
			#endregion

			#region Size methods
			public int CalculateSize(object sizeCacheId) {
				// Not changed since last calculation?
				if (cachedSizeId == sizeCacheId) return cachedSize;

				int sum = 0;
				if (identifier295 != null) {
					sum += 1 + PlayerIOClient.Internal.MPB.identifier979.GetStringSize(identifier295);
				}
				// Cache data
				cachedSizeId = sizeCacheId;
				cachedSize = sum;

				return sum;
			}
			#endregion
		}

		public partial class identifier296 : PlayerIOClient.Internal.MPB.identifier954 {
			object cachedSizeId;
			int cachedSize;

			#region Import values
			identifier298 vaultContents;
			#endregion

			#region Properties

			public identifier298 identifier297 { get { return vaultContents; } set { vaultContents = value; } }
			#endregion

			#region Serialization methods

			/// <summary>
			/// Writes the identifier298 as field 1 when present and passes the size token on to the
			/// nested write.
			/// </summary>
			public void Serialize(PlayerIOClient.Internal.MPB.identifier980 writer, object sizeCacheId) {
				if (identifier297 != null) {
					writer.WriteTag(1, PlayerIOClient.Internal.MPB.identifier958.LengthDelimited);
					writer.WriteMessage(identifier297, sizeCacheId);
				}
			}


			#endregion

			#region Deserialization methods
			public void Deserialize(PlayerIOClient.Internal.MPB.identifier978 reader) {
				int fieldNumber;
				PlayerIOClient.Internal.MPB.identifier958 fieldType;

				while (reader.ReadHeader(out fieldNumber, out fieldType)) {
					switch (fieldNumber) {
						case 1:
							if (fieldType == PlayerIOClient.Internal.MPB.identifier958.LengthDelimited) {
								// A fresh identifier298 is read for each field 1, so the last
								// occurrence wins and nothing is merged.
								identifier297 = reader.ReadMessage<identifier298>(new identifier298());
							} else {
								throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(1, "VaultContents");
							}
							break;
						default:
							reader.Skip(fieldNumber, fieldType);
							break;
					}
				}



				// Read done.
			}
			#endregion
		}
	}
}
