/*
 * Defines request and reply messages and generic callers for four operations of identifier76,
 * numbered 163, 166, 169 and 172, plus message types such as identifier302 and identifier325. The
 * message classes write their set fields by tag number and read them back by tag. When reading,
 * they skip unknown tags and throw identifier974 on a wrong wire type. They cache their encoded
 * size against the sizeCacheId they were last given. Operations 166, 169 and 172 each reply with a
 * wrapper around one identifier298, which holds a version string, a coins int and a list of
 * identifier302 entries. Each abstract caller copies its public fields into a request and sends it
 * through Channel.Call with its operation number; it passes the reply to a subclass's Convert,
 * then returns the result from Call or delivers it to the onSuccess callback of CallAsync.
 */
using System;
using System.Text;
using System.Collections.Generic;

using PlayerIOClient.Internal.MPB;

namespace PlayerIOClient.Internal {
	public abstract partial class identifier76 {
		
		public partial class identifier296 : MPB.identifier954 {
			
			/// <summary>
			/// Counts field 1, identifier297, as one tag plus its nested size when it is non-null,
			/// and as zero otherwise. The total is cached against the sizeCacheId reference in the
			/// same way as in the other message classes.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int sum = 0;
				if (identifier297 != null) {
					sum += MPB.identifier979.GetTagSize(1) + MPB.identifier979.GetMessageSize(identifier297, sizeCacheId);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = sum;
				return sum;
			}
		}
		
		/// <summary>
		/// Holds a version string in field 1, a coins int in field 2 and a repeated list of
		/// identifier302 in field 3. identifier310, identifier316 and identifier322 each wrap one
		/// of these as their only field.
		/// </summary>
		public class identifier298 : MPB.identifier954 {
			
			/// <summary>
			/// Compared with == on object, so a hit needs the very same id instance. Because it
			/// starts null, a first call with null returns cachedSize 0 without counting.
			/// </summary>
			private object cachedSizeId = null;
			private int cachedSize;
			
			private string version;
			private int coins;
			private System.Collections.Generic.List<identifier76.identifier302> items;
			
			public string identifier299 {
				get { return this.version; }
				set { this.version = value; }
			}
			
			public int identifier300 {
				get { return this.coins; }
				set { this.coins = value; }
			}
			
			public System.Collections.Generic.List<identifier76.identifier302> identifier301 {
				get { return this.items; }
				set { this.items = value; }
			}
			
			#region ProtoBuf-Serialization Members
			
			/// <summary>
			/// Writes only set fields: version when non-null, coins when not zero, and items when
			/// the list has entries, skipping null items. Negative coins are written, since only
			/// zero is tested; zero coins leaves field 2 out entirely.
			/// </summary>
			public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
				if (identifier299 != null) {
					writer.WriteTag(1, MPB.identifier958.LengthDelimited);
					writer.WriteString(identifier299);
				}
				if (identifier300 != 0) {
					writer.WriteTag(2, MPB.identifier958.Varint);
					writer.WriteInt32(identifier300);
				}
				// The Count > 0 test only spares the loop: a null list and an empty list both
				// write no field-3 entries.
				if (identifier301 != null && identifier301.Count > 0) {
					foreach(identifier76.identifier302 elemOfItems in identifier301) {
						if (elemOfItems != null) {
							writer.WriteTag(3, MPB.identifier958.LengthDelimited);
							writer.WriteMessage(elemOfItems, sizeCacheId);
						}
					}
				}
			}
			
			/// <summary>
			/// Loops until ReadHeader returns false. Fields 1 and 2 take their latest entry; field
			/// 3 appends one new identifier302 per entry. A known field with the wrong wire type
			/// throws identifier974, and unknown fields are skipped.
			/// </summary>
			public void Deserialize(MPB.identifier978 reader) {
				
				int fieldTag;
				MPB.identifier958 wireType;
				while(reader.ReadHeader(out fieldTag, out wireType) == true) {
					switch(fieldTag) {
					case 1: {
						if (wireType == MPB.identifier958.LengthDelimited) {
							identifier299 = reader.ReadString();
						}
						else {
							throw new MPB.identifier973.identifier974(1, "Version");
						}}
						break;
					case 2: {
						if (wireType == MPB.identifier958.Varint) {
							identifier300 = reader.ReadInt32();
						}
						else {
							throw new MPB.identifier973.identifier974(2, "Coins");
						}}
						break;
					case 3: {
						if (wireType == MPB.identifier958.LengthDelimited) {
							// The list is created only on the first item, so a reply with no items
							// leaves identifier301 null. Reading into an object that already has
							// items adds to them.
							if (identifier301 == null) {
								identifier301 = new System.Collections.Generic.List<identifier76.identifier302>();
							}
							identifier301.Add(reader.ReadMessage(new identifier76.identifier302()));
						}
						else {
							throw new MPB.identifier973.identifier974(3, "Items");
						}}
						break;
					default: reader.Skip(fieldTag, wireType); break; // Skip the data if we don't know what to do with it
					}
				}
			}
			
			#endregion
			
			/// <summary>
			/// Uses the same three conditions as Serialize so the size matches the bytes. Example:
			/// version set, coins 0 and items [x, null, y] count one tag-1 term and two tag-3
			/// terms; coins adds nothing.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int sum = 0;
				if (identifier299 != null) {
					sum += MPB.identifier979.GetTagSize(1) + MPB.identifier979.GetStringSize(identifier299);
				}
				if (identifier300 != 0) {
					sum += MPB.identifier979.GetTagSize(2) + MPB.identifier979.GetInt32Size(identifier300);
				}
				if (identifier301 != null && identifier301.Count > 0) {
					foreach(identifier76.identifier302 elemOfItems in identifier301) {
						if (elemOfItems != null) {
							sum += MPB.identifier979.GetTagSize(3) + MPB.identifier979.GetMessageSize(elemOfItems, sizeCacheId);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = sum;
				return sum;
			}
		}
		
		/// <summary>
		/// Holds two strings in fields 1 and 2, a long in field 3 sent as a varint, and a repeated
		/// list of identifier198 in field 4.
		/// </summary>
		public class identifier302 : MPB.identifier954 {
			
			private object cachedSizeId = null;
			private int cachedSize;
			
			private string id;
			private string itemKey;
			/// <summary>
			/// Zero is not sent and reads back as 0 when field 3 is missing, so 0 stands for
			/// absent.
			/// </summary>
			private long purchaseDate;
			private System.Collections.Generic.List<identifier76.identifier198> properties;
			
			public string identifier303 {
				get { return this.id; }
				set { this.id = value; }
			}
			
			public string identifier304 {
				get { return this.itemKey; }
				set { this.itemKey = value; }
			}
			
			public long identifier305 {
				get { return this.purchaseDate; }
				set { this.purchaseDate = value; }
			}
			
			public System.Collections.Generic.List<identifier76.identifier198> identifier306 {
				get { return this.properties; }
				set { this.properties = value; }
			}
			
			#region ProtoBuf-Serialization Members
			
			public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
				if (identifier303 != null) {
					writer.WriteTag(1, MPB.identifier958.LengthDelimited);
					writer.WriteString(identifier303);
				}
				if (identifier304 != null) {
					writer.WriteTag(2, MPB.identifier958.LengthDelimited);
					writer.WriteString(identifier304);
				}
				// Tested against 0L and written with WriteInt64; any non-zero value, negative
				// included, goes out.
				if (identifier305 != 0L) {
					writer.WriteTag(3, MPB.identifier958.Varint);
					writer.WriteInt64(identifier305);
				}
				if (identifier306 != null && identifier306.Count > 0) {
					foreach(identifier76.identifier198 elemOfProperties in identifier306) {
						if (elemOfProperties != null) {
							writer.WriteTag(4, MPB.identifier958.LengthDelimited);
							writer.WriteMessage(elemOfProperties, sizeCacheId);
						}
					}
				}
			}
			
			/// <summary>
			/// Field 3 must be a varint and is read with ReadInt64 to match WriteInt64. Field 4
			/// entries append to identifier306, which is created on the first one.
			/// </summary>
			public void Deserialize(MPB.identifier978 reader) {
				
				int fieldTag;
				MPB.identifier958 wireType;
				while(reader.ReadHeader(out fieldTag, out wireType) == true) {
					switch(fieldTag) {
					case 1: {
						if (wireType == MPB.identifier958.LengthDelimited) {
							identifier303 = reader.ReadString();
						}
						else {
							throw new MPB.identifier973.identifier974(1, "Id");
						}}
						break;
					case 2: {
						if (wireType == MPB.identifier958.LengthDelimited) {
							identifier304 = reader.ReadString();
						}
						else {
							throw new MPB.identifier973.identifier974(2, "ItemKey");
						}}
						break;
					case 3: {
						if (wireType == MPB.identifier958.Varint) {
							identifier305 = reader.ReadInt64();
						}
						else {
							throw new MPB.identifier973.identifier974(3, "PurchaseDate");
						}}
						break;
					case 4: {
						if (wireType == MPB.identifier958.LengthDelimited) {
							if (identifier306 == null) {
								identifier306 = new System.Collections.Generic.List<identifier76.identifier198>();
							}
							identifier306.Add(reader.ReadMessage(new identifier76.identifier198()));
						}
						else {
							throw new MPB.identifier973.identifier974(4, "Properties");
						}}
						break;
					default: reader.Skip(fieldTag, wireType); break; // Skip the data if we don't know what to do with it
					}
				}
			}
			
			#endregion
			
			public int CalculateSize(object sizeCacheId) {
				
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int sum = 0;
				if (identifier303 != null) {
					sum += MPB.identifier979.GetTagSize(1) + MPB.identifier979.GetStringSize(identifier303);
				}
				if (identifier304 != null) {
					sum += MPB.identifier979.GetTagSize(2) + MPB.identifier979.GetStringSize(identifier304);
				}
				if (identifier305 != 0L) {
					// GetInt64Size matches the WriteInt64 call in Serialize, so changing the
					// encoding of field 3 means changing both.
					sum += MPB.identifier979.GetTagSize(3) + MPB.identifier979.GetInt64Size(identifier305);
				}
				if (identifier306 != null && identifier306.Count > 0) {
					foreach(identifier76.identifier198 elemOfProperties in identifier306) {
						if (elemOfProperties != null) {
							sum += MPB.identifier979.GetTagSize(4) + MPB.identifier979.GetMessageSize(elemOfProperties, sizeCacheId);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = sum;
				return sum;
			}
		}
		
		/// <summary>
		/// Base for callers of operation 163: a subclass supplies Convert to turn the identifier296
		/// reply into T, and the caller sets Channel and LastVersion first.
		/// </summary>
		public abstract class identifier307<T> {
			/// <summary>
			/// Both Call and CallAsync dereference Channel without a null check, so it must be set
			/// before either.
			/// </summary>
			public identifier76 Channel;
			
			/// <summary>
			/// Set by CallAsync and not cleared anywhere in this class, so an instance takes one
			/// CallAsync and any later one throws. Call does not look at it.
			/// </summary>
			bool inUse = false;
			
			Callback<T> onSuccess;
			
			/// <summary>
			/// Copied into the request's identifier295 on every call; it starts as null.
			/// </summary>
			public string LastVersion = null;
			
			#region ProtoBuf-Conversion Helpers
			
			public abstract T Convert(identifier76.identifier296 output);
			
			#endregion
			
			/// <summary>
			/// Sends operation 163 through Channel.Call, which returns the reply here, and hands
			/// that reply to Convert; onSuccess and inUse play no part.
			/// </summary>
			public T Call() {
				return Convert(Channel.Call<identifier294, identifier296, PlayerIOError>(163, new identifier294() {
					identifier295 = this.LastVersion, 
						}));
			}
			
			/// <summary>
			/// Refuses a second use of this instance before sending anything. The reply goes
			/// through the private success method, so Convert runs before the user's callback.
			/// onError is passed straight to Channel.Call, so a failed call never reaches Convert.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				if (inUse) throw new Exception("Caller already in use");
					
				// The flag and callback are stored before the request is issued, so success finds
				// onSuccess set even if Channel.Call invokes it before returning.
				inUse = true;
				this.onSuccess = onSuccess;
				
				Channel.Call<identifier294, identifier296, PlayerIOError>(163, new identifier294() {
					identifier295 = this.LastVersion,
				}, new Callback<identifier296>(success), onError);
			}
			
			/// <summary>
			/// Convert runs even when onSuccess is null; the null check only decides whether the
			/// result is handed on.
			/// </summary>
			private void success(identifier296 output) {
				T result = this.Convert(output);
				if (onSuccess != null) onSuccess(result);
			}
		}

		/// <summary>
		/// Request of operation 166: a repeated list of strings, each non-null one sent as its own
		/// field-1 entry.
		/// </summary>
		public class identifier308 : identifier954
		{
			private object cachedSizeId = null;
			private int cachedSize;

			private System.Collections.Generic.List<string> ids;

			public System.Collections.Generic.List<string> identifier309
			{
				get { return this.ids; }
				set { this.ids = value; }
			}

			#region ProtoBuf-Serialization Members

			public void Serialize(MPB.identifier980 writer, object sizeCacheId)
			{
				if (identifier309 != null && identifier309.Count > 0)
				{
					foreach (string elemOfIds in identifier309)
					{
						if (elemOfIds != null)
						{
							writer.WriteTag(1, MPB.identifier958.LengthDelimited);
							writer.WriteString(elemOfIds);
						}
					}
				}
			}

			public void Deserialize(MPB.identifier978 reader)
			{
				int fieldTag;
				MPB.identifier958 wireType;
				while (reader.ReadHeader(out fieldTag, out wireType) == true)
				{
					switch (fieldTag)
					{
						case 1:
							if (wireType == MPB.identifier958.LengthDelimited)
							{
								// Tests the backing field ids but assigns through identifier309,
								// which sets that same field, so the Add on the next line finds
								// the new list.
								if (this.ids == null)
								{
									identifier309 = new System.Collections.Generic.List<string>();
								}
								ids.Add(reader.ReadString());
							}
							else
							{
								throw new MPB.identifier973.identifier974(1, "Ids");
							}
							break;
						default:
							reader.Skip(fieldTag, wireType); break; // Skip the data if we don't know what to do with it
					}
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				int sum = 0;
				// A null list, an empty list and a list of only nulls all count as 0, just as they
				// all write nothing.
				if (identifier309 != null && identifier309.Count > 0)
				{
					foreach (string elemOfIds in identifier309)
					{
						if (elemOfIds != null)
						{
							sum += MPB.identifier979.GetTagSize(1) + MPB.identifier979.GetStringSize(elemOfIds);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = sum;
				return sum;
			}

			#endregion
		}

		/// <summary>
		/// Reply of operation 166, wrapping one identifier298 as field 1; it stays null when the
		/// reply omits that field.
		/// </summary>
		public class identifier310 : identifier954
		{
			private object cachedSizeId = null;
			private int cachedSize;

			private identifier76.identifier298 vaultContents;

			public identifier76.identifier298 identifier311
			{
				get { return this.vaultContents; }
				set { this.vaultContents = value; }
			}

			#region ProtoBuf-Serialization Members

			public void Serialize(MPB.identifier980 writer, object sizeCacheId)
			{
				if (identifier311 != null)
				{
					writer.WriteTag(1, MPB.identifier958.LengthDelimited);
					writer.WriteMessage(identifier311, sizeCacheId);
				}
			}

			public void Deserialize(MPB.identifier978 reader)
			{
				int fieldTag;
				MPB.identifier958 wireType;
				while (reader.ReadHeader(out fieldTag, out wireType) == true)
				{
					switch (fieldTag)
					{
						case 1:
							if (wireType == MPB.identifier958.LengthDelimited)
							{
								// A repeated field 1 replaces the earlier identifier298 with a
								// freshly read one rather than merging the two.
								identifier311 = reader.ReadMessage(new identifier76.identifier298());
							}
							else
							{
								throw new MPB.identifier973.identifier974(1, "VaultContents");
							}
							break;
						default:
							reader.Skip(fieldTag, wireType); break; // Skip the data if we don't know what to do with it
					}
				}
			}

			#endregion

			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				int sum = 0;
				if (identifier311 != null)
				{
					sum += MPB.identifier979.GetTagSize(1) + MPB.identifier979.GetMessageSize(identifier311, sizeCacheId);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = sum;
				return sum;
			}
		}

		/// <summary>
		/// Caller for operation 166 with the same one-use CallAsync rule as identifier307&lt;T&gt;.
		/// It sends Ids as the request list and hands the identifier310 reply to Convert.
		/// </summary>
		public abstract class identifier312<T>
		{
			public identifier76 Channel;

			bool inUse = false;

			Callback<T> onSuccess;

			/// <summary>
			/// Assigned to the request as the same List object, not a copy, so the request
			/// serializes whatever the list holds when it is written.
			/// </summary>
			public System.Collections.Generic.List<string> Ids = null;

			#region ProtoBuf-Conversion Helpers

			public abstract T Convert(identifier76.identifier310 output);

			#endregion

			/// <summary>
			/// Returns the result of Convert for the operation 166 reply obtained from
			/// Channel.Call.
			/// </summary>
			public T Call()
			{
				return Convert(Channel.Call<identifier308, identifier310, PlayerIOError>(166, new identifier308()
				{
					identifier309 = this.Ids, 
				}));
			}

			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (inUse) throw new Exception("Caller already in use");

				inUse = true;
				this.onSuccess = onSuccess;

				Channel.Call<identifier308, identifier310, PlayerIOError>(166, new identifier308()
				{
					identifier309 = this.Ids,
				}, new Callback<identifier310>(success), onError);
			}

			/// <summary>
			/// Same order as in identifier307&lt;T&gt;: convert first, then pass the result to
			/// onSuccess when one was given.
			/// </summary>
			private void success(identifier310 output)
			{
				T result = this.Convert(output);
				if (onSuccess != null) onSuccess(result);
			}
		}

		/// <summary>
		/// Request of operation 169: an unsigned amount as a varint in field 1 and a reason string
		/// in field 2.
		/// </summary>
		public class identifier313 : identifier954
		{
			private object cachedSizeId = null;
			private int cachedSize;

			/// <summary>
			/// A uint, so negative amounts cannot be expressed; 0 is not sent and reads back as 0.
			/// </summary>
			private uint amount;
			private string reason;

			public uint identifier314
			{
				get { return this.amount; }
				set { this.amount = value; }
			}

			public string identifier315
			{
				get { return this.reason; }
				set { this.reason = value; }
			}

			#region ProtoBuf-Serialization Members

			public void Serialize(MPB.identifier980 writer, object sizeCacheId)
			{
				if (identifier314 != 0)
				{
					writer.WriteTag(1, MPB.identifier958.Varint);
					writer.WriteUInt32(identifier314);
				}
				if (identifier315 != null)
				{
					writer.WriteTag(2, MPB.identifier958.LengthDelimited);
					writer.WriteString(identifier315);
				}
			}

			/// <summary>
			/// Field 1 is read with ReadUInt32 to match WriteUInt32. A length-delimited field 1
			/// throws, as does a field 2 that is not length-delimited.
			/// </summary>
			public void Deserialize(MPB.identifier978 reader)
			{
				int fieldTag;
				MPB.identifier958 wireType;
				while (reader.ReadHeader(out fieldTag, out wireType) == true)
				{
					switch (fieldTag)
					{
						case 1:
							if (wireType == MPB.identifier958.Varint)
							{
								identifier314 = reader.ReadUInt32();
							}
							else
							{
								throw new MPB.identifier973.identifier974(1, "Amount");
							}
							break;
						case 2:
							if (wireType == MPB.identifier958.LengthDelimited)
							{
								identifier315 = reader.ReadString();
							}
							else
							{
								throw new MPB.identifier973.identifier974(2, "Reason");
							}
							break;
						default:
							reader.Skip(fieldTag, wireType); break; // Skip the data if we don't know what to do with it
					}
				}
			}

			#endregion

			/// <summary>
			/// Example: amount 5 with reason null counts only GetTagSize(1) plus GetUInt32Size(5);
			/// amount 0 with reason null counts 0.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				int sum = 0;
				if (identifier314 != 0)
				{
					sum += MPB.identifier979.GetTagSize(1) + MPB.identifier979.GetUInt32Size(identifier314);
				}
				if (identifier315 != null)
				{
					sum += MPB.identifier979.GetTagSize(2) + MPB.identifier979.GetStringSize(identifier315);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = sum;
				return sum;
			}
		}

		/// <summary>
		/// Reply of operation 169, wrapping one identifier298 as field 1.
		/// </summary>
		public class identifier316 : identifier954
		{
			private object cachedSizeId = null;
			private int cachedSize;

			private identifier76.identifier298 vaultContents;

			public identifier76.identifier298 identifier317
			{
				get { return this.vaultContents; }
				set { this.vaultContents = value; }
			}

			#region ProtoBuf-Serialization Members

			public void Serialize(MPB.identifier980 writer, object sizeCacheId)
			{
				if (identifier317 != null)
				{
					writer.WriteTag(1, MPB.identifier958.LengthDelimited);
					writer.WriteMessage(identifier317, sizeCacheId);
				}
			}

			public void Deserialize(MPB.identifier978 reader)
			{
				int fieldTag;
				MPB.identifier958 wireType;
				while (reader.ReadHeader(out fieldTag, out wireType) == true)
				{
					switch (fieldTag)
					{
						case 1:
							if (wireType == MPB.identifier958.LengthDelimited)
							{
								identifier317 = reader.ReadMessage(new identifier76.identifier298());
							}
							else
							{
								throw new MPB.identifier973.identifier974(1, "VaultContents");
							}
							break;
						default:
							reader.Skip(fieldTag, wireType); break; // Skip the data if we don't know what to do with it
					}
				}
			}

			#endregion

			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				int sum = 0;
				if (identifier317 != null)
				{
					sum += MPB.identifier979.GetTagSize(1) + MPB.identifier979.GetMessageSize(identifier317, sizeCacheId);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = sum;
				return sum;
			}
		}
		
		/// <summary>
		/// Caller for operation 169: Amount and Reason are copied into a new identifier313 on every
		/// call, and the identifier316 reply goes to Convert.
		/// </summary>
		public abstract class identifier318<T>
		{
			public identifier76 Channel;

			bool inUse = false;

			Callback<T> onSuccess;

			/// <summary>
			/// With the defaults 0 and null the request has no fields at all, since identifier313
			/// omits both.
			/// </summary>
			public uint Amount = 0;
			public string Reason = null;

			#region ProtoBuf-Conversion Helpers

			public abstract T Convert(identifier76.identifier316 output);

			#endregion

			public T Call()
			{
				return Convert(Channel.Call<identifier313, identifier316, PlayerIOError>(169, new identifier313()
				{
					identifier314 = this.Amount, 
					identifier315 = this.Reason, 
				}));
			}

			/// <summary>
			/// One CallAsync per instance. The request is built the same way as in Call, and only a
			/// successful reply passes through Convert.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (inUse) throw new Exception("Caller already in use");

				inUse = true;
				this.onSuccess = onSuccess;

				Channel.Call<identifier313, identifier316, PlayerIOError>(169, new identifier313()
				{
					identifier314 = this.Amount,
					identifier315 = this.Reason,
				}, new Callback<identifier316>(success), onError);
			}

			private void success(identifier316 output)
			{
				T result = this.Convert(output);
				if (onSuccess != null) onSuccess(result);
			}
		}

		/// <summary>
		/// Request of operation 172 with the same layout as identifier313: a uint amount in field 1
		/// and a reason string in field 2. Being a separate type, it keeps each caller tied to its
		/// own operation's request.
		/// </summary>
		public class identifier319 : identifier954
		{
			private object cachedSizeId = null;
			private int cachedSize;

			private uint amount;
			private string reason;

			public uint identifier320
			{
				get { return this.amount; }
				set { this.amount = value; }
			}

			public string identifier321
			{
				get { return this.reason; }
				set { this.reason = value; }
			}

			#region ProtoBuf-Serialization Members

			public void Serialize(MPB.identifier980 writer, object sizeCacheId)
			{
				if (identifier320 != 0)
				{
					writer.WriteTag(1, MPB.identifier958.Varint);
					writer.WriteUInt32(identifier320);
				}
				if (identifier321 != null)
				{
					writer.WriteTag(2, MPB.identifier958.LengthDelimited);
					writer.WriteString(identifier321);
				}
			}

			public void Deserialize(MPB.identifier978 reader)
			{
				int fieldTag;
				MPB.identifier958 wireType;
				while (reader.ReadHeader(out fieldTag, out wireType) == true)
				{
					switch (fieldTag)
					{
						case 1:
							if (wireType == MPB.identifier958.Varint)
							{
								identifier320 = reader.ReadUInt32();
							}
							else
							{
								throw new MPB.identifier973.identifier974(1, "Amount");
							}
							break;
						case 2:
							if (wireType == MPB.identifier958.LengthDelimited)
							{
								identifier321 = reader.ReadString();
							}
							else
							{
								throw new MPB.identifier973.identifier974(2, "Reason");
							}
							break;
						default:
							reader.Skip(fieldTag, wireType); break; // Skip the data if we don't know what to do with it
					}
				}
			}

			#endregion

			/// <summary>
			/// Same sizing as identifier313: each term counts only when its field is non-zero or
			/// non-null.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				int sum = 0;
				if (identifier320 != 0)
				{
					sum += MPB.identifier979.GetTagSize(1) + MPB.identifier979.GetUInt32Size(identifier320);
				}
				if (identifier321 != null)
				{
					sum += MPB.identifier979.GetTagSize(2) + MPB.identifier979.GetStringSize(identifier321);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = sum;
				return sum;
			}
		}

		/// <summary>
		/// Reply of operation 172, wrapping one identifier298 as field 1 like identifier310 and
		/// identifier316.
		/// </summary>
		public class identifier322 : identifier954
		{
			private object cachedSizeId = null;
			private int cachedSize;

			private identifier76.identifier298 vaultContents;

			public identifier76.identifier298 identifier323
			{
				get { return this.vaultContents; }
				set { this.vaultContents = value; }
			}

			#region ProtoBuf-Serialization Members

			public void Serialize(MPB.identifier980 writer, object sizeCacheId)
			{
				if (identifier323 != null)
				{
					writer.WriteTag(1, MPB.identifier958.LengthDelimited);
					writer.WriteMessage(identifier323, sizeCacheId);
				}
			}

			public void Deserialize(MPB.identifier978 reader)
			{
				int fieldTag;
				MPB.identifier958 wireType;
				while (reader.ReadHeader(out fieldTag, out wireType) == true)
				{
					switch (fieldTag)
					{
						case 1:
							if (wireType == MPB.identifier958.LengthDelimited)
							{
								identifier323 = reader.ReadMessage(new identifier76.identifier298());
							}
							else
							{
								throw new MPB.identifier973.identifier974(1, "VaultContents");
							}
							break;
						default:
							reader.Skip(fieldTag, wireType); break; // Skip the data if we don't know what to do with it
					}
				}
			}

			#endregion

			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				int sum = 0;
				if (identifier323 != null)
				{
					sum += MPB.identifier979.GetTagSize(1) + MPB.identifier979.GetMessageSize(identifier323, sizeCacheId);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = sum;
				return sum;
			}
		}
		
		/// <summary>
		/// Caller for operation 172, built like identifier318&lt;T&gt; but sending identifier319
		/// and converting identifier322.
		/// </summary>
		public abstract class identifier324<T>
		{
			public identifier76 Channel;

			bool inUse = false;

			Callback<T> onSuccess;

			public uint Amount = 0;
			public string Reason = null;

			#region ProtoBuf-Conversion Helpers

			public abstract T Convert(identifier76.identifier322 output);

			#endregion

			/// <summary>
			/// Returns Convert applied to the reply of operation 172, with Amount and Reason taken
			/// as they are at the moment of the call.
			/// </summary>
			public T Call()
			{
				return Convert(Channel.Call<identifier319, identifier322, PlayerIOError>(172, new identifier319()
				{
					identifier320 = this.Amount, 
					identifier321 = this.Reason, 
				}));
			}

			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (inUse) throw new Exception("Caller already in use");

				inUse = true;
				this.onSuccess = onSuccess;

				Channel.Call<identifier319, identifier322, PlayerIOError>(172, new identifier319()
				{
					identifier320 = this.Amount,
					identifier321 = this.Reason,
				}, new Callback<identifier322>(success), onError);
			}

			/// <summary>
			/// Convert runs first; onSuccess is called only when one was given to CallAsync.
			/// </summary>
			private void success(identifier322 output)
			{
				T result = this.Convert(output);
				if (onSuccess != null) onSuccess(result);
			}
		}

		public partial class identifier325 : identifier954
		{
			private object cachedSizeId = null;
			private int cachedSize;

			/// <summary>
			/// Sent as repeated field 1 when the list has entries; null entries are skipped.
			/// </summary>
			private System.Collections.Generic.List<identifier76.identifier328> items;
			/// <summary>
			/// Sent as field 2 only when true, so false and absent are the same to the reader.
			/// </summary>
			private bool storeItems;

			public System.Collections.Generic.List<identifier76.identifier328> identifier326
			{
				get { return this.items; }
				set { this.items = value; }
			}

			public bool identifier327
			{
				get { return this.storeItems; }
				set { this.storeItems = value; }
			}

			#region ProtoBuf-Serialization Members

			/// <summary>
			/// Writes items first, then the flag as a varint bool; a null list and an empty list
			/// both leave field 1 out.
			/// </summary>
			public void Serialize(MPB.identifier980 writer, object sizeCacheId)
			{
				if (identifier326 != null && identifier326.Count > 0)
				{
					foreach (identifier76.identifier328 elemOfItems in identifier326)
					{
						if (elemOfItems != null)
						{
							writer.WriteTag(1, MPB.identifier958.LengthDelimited);
							writer.WriteMessage(elemOfItems, sizeCacheId);
						}
					}
				}
				if (identifier327 != false)
				{
					writer.WriteTag(2, MPB.identifier958.Varint);
					writer.WriteBool(identifier327);
				}
			}

			/// <summary>
			/// Like identifier308, tests the items field and assigns through identifier326, so the
			/// list exists before the Add on the next line. Field 2 takes its latest value.
			/// </summary>
			public void Deserialize(MPB.identifier978 reader)
			{
				int fieldTag;
				MPB.identifier958 wireType;
				while (reader.ReadHeader(out fieldTag, out wireType) == true)
				{
					switch (fieldTag)
					{
						case 1:
							if (wireType == MPB.identifier958.LengthDelimited)
							{
								if (this.items == null)
								{
									identifier326 = new System.Collections.Generic.List<identifier76.identifier328>();
								}
								items.Add(reader.ReadMessage(new identifier76.identifier328()));
							}
							else
							{
								throw new MPB.identifier973.identifier974(1, "Items");
							}
							break;
						case 2:
							if (wireType == MPB.identifier958.Varint)
							{
								identifier327 = reader.ReadBool();
							}
							else
							{
								throw new MPB.identifier973.identifier974(2, "StoreItems");
							}
							break;
						default:
							reader.Skip(fieldTag, wireType); break; // Skip the data if we don't know what to do with it
					}
				}
			}

			#endregion
		}
	}
}
