/*
 * Defines the wire messages and call helpers for achievement operations on BigDB. The messages
 * cover an Achievement record, per-user achievement lists, and inputs and outputs for listing,
 * fetching by user, and setting progress absolutely, by delta or by maximum. Each message writes
 * its non-default fields as numbered tagged entries in Serialize, rebuilds itself in Deserialize
 * by switching on the tag it reads, and measures its encoded length in CalculateSize, caching that
 * length under the sizeCacheId object it is given. Nested messages are written and sized with the
 * same id passed down. Each Caller class copies its public fields into a new input message, sends
 * it through Channel.Call with a fixed numeric id, and runs the decoded output through the
 * subclass's Convert, either returning the result or handing it to a success callback.
 */
using System;
using System.Collections.Generic;
using PlayerIOClient.Internal.MPB;

namespace PlayerIOClient.Internal
{
	public abstract partial class BigDB
	{
		
		public partial class Achievement : MessageBase {

			/// <summary>
			/// Writes tags 1 to 7 in ascending order and skips any field still at its default (null
			/// string or zero number), so an Achievement with only Title set encodes just the tag-2
			/// entry.
			/// </summary>
			public void Serialize (Writer writer, Object sizeCacheId) {
				if(Identifier != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(Identifier);
				}
				if(Title != null) {
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(Title);
				}
				if(Description != null) {
					writer.WriteTag(3, WireType.LengthDelimited);
					writer.WriteString(Description);
				}
				if(ImageUrl != null) {
					writer.WriteTag(4, WireType.LengthDelimited);
					writer.WriteString(ImageUrl);
				}
				// A zero goal is never written, and a freshly created Achievement decodes a
				// missing tag as 0, so zero survives a round trip without costing any bytes.
				if(ProgressGoal != 0) {
					writer.WriteTag(5, WireType.Varint);
					writer.WriteUInt32(ProgressGoal);
				}
				if(Progress != 0) {
					writer.WriteTag(6, WireType.Varint);
					writer.WriteUInt32(Progress);
				}
				// LastUpdated is the only 64-bit field here, so it needs WriteInt64 and
				// GetInt64Size rather than the 32-bit calls; Serialize and CalculateSize must
				// change together if its type does.
				if(LastUpdated != 0) {
					writer.WriteTag (7, WireType.Varint);
					writer.WriteInt64 (LastUpdated);
				}
			}

			/// <summary>
			/// Reads headers until ReadHeader returns false. Each known tag must arrive with the
			/// wire type Serialize uses for it, or a ProtocolBufferException naming the field
			/// number and property is thrown. If a tag appears twice, the later value overwrites
			/// the earlier one.
			/// </summary>
			public void Deserialize (Reader reader) {
				int tag;
				WireType type;
				while(reader.ReadHeader(out tag, out type)) {
					switch(tag){
					case 1:
						if(type == WireType.LengthDelimited) Identifier = reader.ReadString(); else throw new ProtocolBuffer.ProtocolBufferException(1, "Identifier");
						break;
					case 2:
						if(type == WireType.LengthDelimited) Title = reader.ReadString(); else throw new ProtocolBuffer.ProtocolBufferException(2, "Title");
						break;
					case 3:
						if(type == WireType.LengthDelimited) Description = reader.ReadString(); else throw new ProtocolBuffer.ProtocolBufferException(3, "Description");
						break;
					case 4:
						if(type == WireType.LengthDelimited) ImageUrl = reader.ReadString(); else throw new ProtocolBuffer.ProtocolBufferException(4, "ImageUrl");
						break;
					case 5:
						if(type == WireType.Varint) ProgressGoal = reader.ReadUInt32(); else throw new ProtocolBuffer.ProtocolBufferException(5, "ProgressGoal");
						break;
					case 6:
						if(type == WireType.Varint) Progress = reader.ReadUInt32(); else throw new ProtocolBuffer.ProtocolBufferException(6, "Progress");
						break;
					case 7:
						if(type == WireType.Varint) LastUpdated = reader.ReadInt64(); else throw new ProtocolBuffer.ProtocolBufferException(7, "LastUpdated");
						break;
					// Unknown tags are skipped rather than rejected, so a message carrying extra
					// fields still decodes the ones listed here.
					default: reader.Skip(tag, type); break;
					}
				}
			}

			#region Size cache

			/// <summary>
			/// The cache check compares object references, so passing the same sizeCacheId twice
			/// returns the stored total even if fields changed in between. For example,
			/// CalculateSize(a) gives 10, then Title is set, then CalculateSize(a) still gives 10;
			/// a new id object forces a recount.
			/// </summary>
			public int CalculateSize (Object sizeCacheId) {
				// If we have a current cached size, return.
				if (cachedSizeId == sizeCacheId) return cachedSize;
				
				// Each condition mirrors the matching one in Serialize exactly; if one adds a
				// field the other omits, the computed length no longer matches the bytes written.
				int sizeCache = 0;
				if(Identifier != null) {
					sizeCache += Sizer.GetTagSize(1) + Sizer.GetStringSize(Identifier);
				}
				if(Title != null) {
					sizeCache += Sizer.GetTagSize(2) + Sizer.GetStringSize(Title);
				}
				if(Description != null) {
					sizeCache += Sizer.GetTagSize(3) + Sizer.GetStringSize(Description);
				}
				if(ImageUrl != null) {
					sizeCache += Sizer.GetTagSize(4) + Sizer.GetStringSize(ImageUrl);
				}
				if(ProgressGoal != 0) {
					sizeCache += Sizer.GetTagSize(5) + Sizer.GetUInt32Size(ProgressGoal);
				}
				if(Progress != 0) {
					sizeCache += Sizer.GetTagSize(6) + Sizer.GetUInt32Size(Progress);
				}
				if(LastUpdated != 0) {
					sizeCache += Sizer.GetTagSize (7) + Sizer.GetInt64Size (LastUpdated);
				}
				// Cache results
				cachedSizeId = sizeCacheId;
				// The size is stored together with the id it was computed for, so the next call
				// with that same id can return it without recounting.
				cachedSize = sizeCache;
				return sizeCache;
			}

			#endregion

		}

		/// <summary>
		/// Wraps the list-achievements request: the subclass supplies Convert to turn the raw
		/// output into T, and callers set Channel and LastVersion before calling.
		/// </summary>
		public abstract class ListAchievementsCaller<T> {

			/// <summary>
			/// Must be assigned before Call or CallAsync, since both dereference it directly.
			/// </summary>
			public BigDB Channel;
			/// <summary>
			/// Set on the first CallAsync and never cleared in this class, so each instance
			/// supports one asynchronous call; a second CallAsync throws "Caller already in use".
			/// </summary>
			private Boolean inUse;
			private Callback<T> onSuccess;
			
			/// <summary>
			/// Read at send time and copied into a new ListAchievementsInput, so changing it after
			/// a call affects only later calls.
			/// </summary>
			public String LastVersion;
			public abstract T Convert(ListAchievementsOutput output);
			
			/// <summary>
			/// Blocking variant: the output from Channel.Call goes straight through Convert, and
			/// any failure surfaces from Channel.Call rather than through a callback. The numeric
			/// id must match the one in CallAsync.
			/// </summary>
			public T Call(){
				return Convert(Channel.Call<ListAchievementsInput, ListAchievementsOutput, PlayerIOError>(271, new ListAchievementsInput () { LastVersion = this.LastVersion }));
			}
			/// <summary>
			/// Stores onSuccess in a field because Channel.Call receives the private success
			/// method, not the caller's delegate; onError is passed through untouched.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				if(!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					Channel.Call<ListAchievementsInput, ListAchievementsOutput, PlayerIOError>(271, new ListAchievementsInput () { LastVersion = this.LastVersion }, success, onError);
				} else
					throw new Exception("Caller already in use");
			}
			/// <summary>
			/// Always runs Convert, even when no onSuccess was supplied, so conversion side effects
			/// still happen with a null callback.
			/// </summary>
			private void success(ListAchievementsOutput output) {
				T result = Convert(output);
				if(onSuccess != null)
					onSuccess(result);
			}
		}

		/// <summary>
		/// Request message carrying a repeated list of user ids under tag 1.
		/// </summary>
		public class GetAchievementsForUsersInput : MessageBase
		{
			private List<String> userIds0;

			public List<String> UserIds { get { return userIds0; } set { userIds0 = value; } }

			public void Serialize(Writer writer, Object sizeCacheId) {
				// Writes one tag-1 entry per non-null id; null entries are dropped, so ["a", null,
				// "b"] decodes on the other side as ["a", "b"]. A null or empty list writes
				// nothing.
				if(UserIds != null && UserIds.Count > 0) {
					foreach(String val in UserIds) {
						if(val != null) {
							writer.WriteTag (1, WireType.LengthDelimited);
							writer.WriteString (val);
						}
					}
				}
			}

			public void Deserialize (Reader reader) {
				int tag;
				WireType type;
				while(reader.ReadHeader(out tag, out type)) {
					switch(tag){
					case 1:
						if(type == WireType.LengthDelimited) {
							// The list is created only when the first id arrives, so a message
							// with no ids leaves UserIds null. Entries are appended to any list
							// already present.
							if(UserIds == null) UserIds = new List<string>();
							UserIds.Add(reader.ReadString());
						} else
							throw new ProtocolBuffer.ProtocolBufferException(1, "UserIds");
						break;
					default: reader.Skip(tag, type); break;
					}
				}
			}

			#region Size cache

			/// <summary>
			/// Hold the last id passed to CalculateSize and the total computed for it; a null id
			/// with the initial null field matches and returns 0.
			/// </summary>
			private Object cachedSizeId = null;
			private int cachedSize = 0;

			public int CalculateSize (Object sizeCacheId) {
				// If we have a current cached size, return.
				if (cachedSizeId == sizeCacheId) return cachedSize;
				
				int sizeCache = 0;
				// Counts a tag plus string size for each non-null id, matching the entries
				// Serialize writes.
				if(UserIds != null && UserIds.Count > 0) {
					foreach(String val in UserIds) {
						if(val != null) {
							sizeCache += Sizer.GetTagSize(1) + Sizer.GetStringSize(val);
						}
					}
				}
				// Cache results
				cachedSizeId = sizeCacheId;
				cachedSize = sizeCache;
				return sizeCache;
			}

			#endregion

		}
		
		/// <summary>
		/// Response message holding one AchievementsForUser entry per repeated tag 1.
		/// </summary>
		public class GetAchievementsForUsersOutput : MessageBase
		{
			private List<AchievementsForUser> userAchievements0;

			public List<AchievementsForUser> UserAchievements { get { return userAchievements0; } set { userAchievements0 = value; } }

			public void Serialize(Writer writer, Object sizeCacheId) {
				if(UserAchievements != null && UserAchievements.Count > 0) {
					foreach(AchievementsForUser val in UserAchievements) {
						if(val != null) {
							writer.WriteTag (1, WireType.LengthDelimited);
							// Each nested entry is written with the same sizeCacheId used when
							// measuring it, so its length is keyed to the same cache as the outer
							// message.
							writer.WriteMessage (val, sizeCacheId);
						}
					}
				}
			}

			public void Deserialize (Reader reader) {
				int tag;
				WireType type;
				while(reader.ReadHeader(out tag, out type)) {
					switch(tag){
					case 1:
						if(type == WireType.LengthDelimited) {
							if(UserAchievements == null) UserAchievements = new List<AchievementsForUser>();
							// A fresh AchievementsForUser is created per entry, so each decoded
							// element is a separate object filled only from its own bytes.
							UserAchievements.Add(reader.ReadMessage<AchievementsForUser>(new AchievementsForUser()));
						} else
							throw new ProtocolBuffer.ProtocolBufferException(1, "UserAchievements");
						break;
					default: reader.Skip(tag, type); break;
					}
				}
			}

			#region Size cache

			private Object cachedSizeId = null;
			private int cachedSize = 0;

			public int CalculateSize (Object sizeCacheId) {
				// If we have a current cached size, return.
				if (cachedSizeId == sizeCacheId) return cachedSize;
				
				int sizeCache = 0;
				if(UserAchievements != null && UserAchievements.Count > 0) {
					foreach(AchievementsForUser val in UserAchievements) {
						if(val != null) {
							// Nested size comes from GetMessageSize with the shared id, so each
							// AchievementsForUser also caches its own size under that id.
							sizeCache += Sizer.GetTagSize(1) + Sizer.GetMessageSize(val, sizeCacheId);
						}
					}
				}
				// Cache results
				cachedSizeId = sizeCacheId;
				cachedSize = sizeCache;
				return sizeCache;
			}

			#endregion

		}

		/// <summary>
		/// Pairs a user id (tag 1) with that user's repeated Achievement records (tag 2).
		/// </summary>
		public class AchievementsForUser : MessageBase {
			public string UserId{ get; set; }
			private List<Achievement> achievements1;

			public List<Achievement> Achievements { get { return achievements1; } set { achievements1 = value; } }
			
			public void Serialize (Writer writer, Object sizeCacheId) {
				if(UserId != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(UserId);
				}
				// Null Achievement entries are skipped when writing, as in the other repeated
				// fields here.
				if(Achievements != null && Achievements.Count > 0) {
					foreach(Achievement val in Achievements) {
						if(val != null) {
							writer.WriteTag (2, WireType.LengthDelimited);
							writer.WriteMessage (val, sizeCacheId);
						}
					}
				}
			}
			
			public void Deserialize (Reader reader) {
				int tag;
				WireType type;
				while(reader.ReadHeader(out tag, out type)) {
					switch(tag){
					case 1:
						// A repeated tag 1 overwrites UserId, so only the last value is kept.
						if(type == WireType.LengthDelimited) UserId = reader.ReadString(); else throw new ProtocolBuffer.ProtocolBufferException(1, "UserId");
						break;
					case 2:
						if(type == WireType.LengthDelimited) {
							// Lazily created like UserIds above, so a user with no achievements
							// decodes with Achievements left null, not an empty list.
							if(Achievements == null) Achievements = new List<Achievement>();
							Achievements.Add(reader.ReadMessage<Achievement>(new Achievement()));
						} else
							throw new ProtocolBuffer.ProtocolBufferException(2, "Achievements");
						break;
					default: reader.Skip(tag, type); break;
					}
				}
			}
			
			#region Size cache
			
			/// <summary>
			/// Cache slots for CalculateSize; they are independent of the cache in any nested
			/// Achievement.
			/// </summary>
			private Object cachedSizeId = null;
			private int cachedSize = 0;
			
			public int CalculateSize (Object sizeCacheId) {
				// If we have a current cached size, return.
				if (cachedSizeId == sizeCacheId) return cachedSize;
				
				int sizeCache = 0;
				if(UserId != null) {
					sizeCache += Sizer.GetTagSize(1) + Sizer.GetStringSize(UserId);
				}
				if(Achievements != null && Achievements.Count > 0) {
					foreach(Achievement val in Achievements) {
						if(val != null) {
							// Two-level nesting: this message's size includes each Achievement's
							// size, computed or fetched from that Achievement's own cache under
							// the same id.
							sizeCache += Sizer.GetTagSize(2) + Sizer.GetMessageSize(val, sizeCacheId);
						}
					}
				}
				// Cache results
				cachedSizeId = sizeCacheId;
				cachedSize = sizeCache;
				return sizeCache;
			}
			
			#endregion
			
		}
		
		/// <summary>
		/// Wraps the fetch-by-users request; set Channel and UserIds, then call once per instance
		/// if using CallAsync.
		/// </summary>
		public abstract class GetAchievementsForUsersCaller<T> {
			
			public BigDB Channel;
			private Boolean inUse;
			private Callback<T> onSuccess;
			
			/// <summary>
			/// Assigned to the input by reference, so the input holds the same list object, not a
			/// copy.
			/// </summary>
			public List<String> UserIds;
			public abstract T Convert(GetAchievementsForUsersOutput output);
			
			public T Call(){
				// The numeric id passed here must stay identical to the one in CallAsync.
				return Convert(Channel.Call<GetAchievementsForUsersInput, GetAchievementsForUsersOutput, PlayerIOError>(274, new GetAchievementsForUsersInput () { UserIds = this.UserIds }));
			}
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				if(!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					Channel.Call<GetAchievementsForUsersInput, GetAchievementsForUsersOutput, PlayerIOError>(274, new GetAchievementsForUsersInput () { UserIds = this.UserIds }, success, onError);
				} else
					throw new Exception("Caller already in use");
			}
			private void success(GetAchievementsForUsersOutput output) {
				T result = Convert(output);
				if(onSuccess != null)
					onSuccess(result);
			}
		}

		/// <summary>
		/// Request that sets one achievement's progress to an absolute value.
		/// </summary>
		public class SetAchievementProgressInput : MessageBase {
			public string AchievementId{ get; set; }
			/// <summary>
			/// Signed here and encoded with WriteInt32, while Achievement.Progress is unsigned and
			/// uses WriteUInt32; the two fields use different integer encodings.
			/// </summary>
			public int Progress{ get; set; }

			public void Serialize(Writer writer, Object sizeCacheId) {
				if(AchievementId != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(AchievementId);
				}
				// Progress 0 is not written at all; a receiver that starts from a new message
				// still reads it as 0.
				if(Progress != 0) {
					writer.WriteTag(2, WireType.Varint);
					writer.WriteInt32(Progress);
				}
			}

			public void Deserialize (Reader reader) {
				int tag;
				WireType type;
				while(reader.ReadHeader(out tag, out type)) {
					switch(tag){
					case 1:
						if(type == WireType.LengthDelimited) AchievementId = reader.ReadString(); else throw new ProtocolBuffer.ProtocolBufferException(1, "AchievementId");
						break;
					case 2:
						if(type == WireType.Varint) Progress = reader.ReadInt32(); else throw new ProtocolBuffer.ProtocolBufferException(2, "Progress");
						break;
					default: reader.Skip(tag, type); break;
					}
				}
			}

			#region Size cache

			private Object cachedSizeId = null;
			private int cachedSize = 0;

			public int CalculateSize (Object sizeCacheId) {
				// If we have a current cached size, return.
				if (cachedSizeId == sizeCacheId) return cachedSize;
				
				int sizeCache = 0;
				if(AchievementId != null) {
					sizeCache += Sizer.GetTagSize(1) + Sizer.GetStringSize(AchievementId);
				}
				if(Progress != 0) {
					sizeCache += Sizer.GetTagSize(2) + Sizer.GetInt32Size(Progress);
				}
				// Cache results
				cachedSizeId = sizeCacheId;
				cachedSize = sizeCache;
				return sizeCache;
			}

			#endregion

		}

		/// <summary>
		/// Response carrying the updated Achievement under tag 1 and a CompletedNow flag under tag
		/// 2.
		/// </summary>
		public class SetAchievementProgressOutput : MessageBase {
			public Achievement Achievement{ get; set; }
			public bool CompletedNow{ get; set; }

			public void Serialize(Writer writer, Object sizeCacheId) {
				if(Achievement != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteMessage(Achievement, sizeCacheId);
				}
				// Only true is written; false is the default and is left out of the encoding.
				if(CompletedNow != false) {
					writer.WriteTag(2, WireType.Varint);
					writer.WriteBool(CompletedNow);
				}
			}

			public void Deserialize (Reader reader) {
				int tag;
				WireType type;
				while(reader.ReadHeader(out tag, out type)) {
					switch(tag){
					case 1:
						// A new Achievement is built for the nested bytes, replacing any earlier
						// value if tag 1 repeats.
						if(type == WireType.LengthDelimited) Achievement = reader.ReadMessage<Achievement>(new Achievement()); else throw new ProtocolBuffer.ProtocolBufferException(1, "Achievement");
						break;
					case 2:
						if(type == WireType.Varint) CompletedNow = reader.ReadBool(); else throw new ProtocolBuffer.ProtocolBufferException(2, "CompletedNow");
						break;
					default: reader.Skip(tag, type); break;
					}
				}
			}

			#region Size cache

			private Object cachedSizeId = null;
			private int cachedSize = 0;

			public int CalculateSize (Object sizeCacheId) {
				// If we have a current cached size, return.
				if (cachedSizeId == sizeCacheId) return cachedSize;
				
				int sizeCache = 0;
				if(Achievement != null) {
					sizeCache += Sizer.GetTagSize(1) + Sizer.GetMessageSize(Achievement, sizeCacheId);
				}
				// Mirrors the CompletedNow check in Serialize so the length only counts the flag
				// when it is actually written.
				if(CompletedNow != false) {
					sizeCache += Sizer.GetTagSize(2) + Sizer.GetBoolSize(CompletedNow);
				}
				// Cache results
				cachedSizeId = sizeCacheId;
				cachedSize = sizeCache;
				return sizeCache;
			}

			#endregion

		}

		/// <summary>
		/// Wraps the absolute-progress request; AchievementId and Progress are copied into a new
		/// input on each call.
		/// </summary>
		public abstract class SetAchievementProgressCaller<T> {
			
			public BigDB Channel;
			private Boolean inUse;
			private Callback<T> onSuccess;
			
			public string AchievementId;
			public int Progress;
			public abstract T Convert(SetAchievementProgressOutput output);
			
			public T Call(){
				return Convert(Channel.Call<SetAchievementProgressInput, SetAchievementProgressOutput, PlayerIOError>(277, new SetAchievementProgressInput () { AchievementId = this.AchievementId, Progress = this.Progress }));
			}
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				if(!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					// The same id as in Call must be used here so both paths reach the same
					// operation.
					Channel.Call<SetAchievementProgressInput, SetAchievementProgressOutput, PlayerIOError>(277, new SetAchievementProgressInput () { AchievementId = this.AchievementId, Progress = this.Progress }, success, onError);
				} else
					throw new Exception("Caller already in use");
			}
			private void success(SetAchievementProgressOutput output) {
				T result = Convert(output);
				if(onSuccess != null)
					onSuccess(result);
			}
		}

		/// <summary>
		/// Request that changes progress by a relative amount rather than setting it.
		/// </summary>
		public class SetAchievementProgressDeltaInput : MessageBase {
			public string AchievementId{ get; set; }
			public int ProgressDelta{ get; set; }

			public void Serialize(Writer writer, Object sizeCacheId) {
				if(AchievementId != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(AchievementId);
				}
				// A zero delta is omitted, so a request with ProgressDelta 0 encodes only the
				// achievement id.
				if(ProgressDelta != 0) {
					writer.WriteTag(2, WireType.Varint);
					writer.WriteInt32(ProgressDelta);
				}
			}

			public void Deserialize (Reader reader) {
				int tag;
				WireType type;
				while(reader.ReadHeader(out tag, out type)) {
					switch(tag){
					case 1:
						if(type == WireType.LengthDelimited) AchievementId = reader.ReadString(); else throw new ProtocolBuffer.ProtocolBufferException(1, "AchievementId");
						break;
					case 2:
						// Read as a signed 32-bit varint to match WriteInt32 in Serialize.
						if(type == WireType.Varint) ProgressDelta = reader.ReadInt32(); else throw new ProtocolBuffer.ProtocolBufferException(2, "ProgressDelta");
						break;
					default: reader.Skip(tag, type); break;
					}
				}
			}

			#region Size cache

			private Object cachedSizeId = null;
			private int cachedSize = 0;

			public int CalculateSize (Object sizeCacheId) {
				// If we have a current cached size, return.
				if (cachedSizeId == sizeCacheId) return cachedSize;
				
				int sizeCache = 0;
				if(AchievementId != null) {
					sizeCache += Sizer.GetTagSize(1) + Sizer.GetStringSize(AchievementId);
				}
				if(ProgressDelta != 0) {
					sizeCache += Sizer.GetTagSize(2) + Sizer.GetInt32Size(ProgressDelta);
				}
				// Cache results
				cachedSizeId = sizeCacheId;
				cachedSize = sizeCache;
				return sizeCache;
			}

			#endregion

		}

		/// <summary>
		/// Same shape and tags as SetAchievementProgressOutput, decoded the same way.
		/// </summary>
		public class SetAchievementProgressDeltaOutput : MessageBase {
			public Achievement Achievement{ get; set; }
			public bool CompletedNow{ get; set; }

			public void Serialize(Writer writer, Object sizeCacheId) {
				if(Achievement != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteMessage(Achievement, sizeCacheId);
				}
				// As in the absolute-progress output, only a true flag is written.
				if(CompletedNow != false) {
					writer.WriteTag(2, WireType.Varint);
					writer.WriteBool(CompletedNow);
				}
			}

			public void Deserialize (Reader reader) {
				int tag;
				WireType type;
				while(reader.ReadHeader(out tag, out type)) {
					switch(tag){
					case 1:
						if(type == WireType.LengthDelimited) Achievement = reader.ReadMessage<Achievement>(new Achievement()); else throw new ProtocolBuffer.ProtocolBufferException(1, "Achievement");
						break;
					case 2:
						if(type == WireType.Varint) CompletedNow = reader.ReadBool(); else throw new ProtocolBuffer.ProtocolBufferException(2, "CompletedNow");
						break;
					default: reader.Skip(tag, type); break;
					}
				}
			}

			#region Size cache

			private Object cachedSizeId = null;
			private int cachedSize = 0;

			public int CalculateSize (Object sizeCacheId) {
				// If we have a current cached size, return.
				if (cachedSizeId == sizeCacheId) return cachedSize;
				
				int sizeCache = 0;
				if(Achievement != null) {
					sizeCache += Sizer.GetTagSize(1) + Sizer.GetMessageSize(Achievement, sizeCacheId);
				}
				if(CompletedNow != false) {
					sizeCache += Sizer.GetTagSize(2) + Sizer.GetBoolSize(CompletedNow);
				}
				// Cache results
				cachedSizeId = sizeCacheId;
				cachedSize = sizeCache;
				return sizeCache;
			}

			#endregion

		}

		/// <summary>
		/// Wraps the delta request; CallAsync follows the same one-use-per-instance rule as the
		/// other callers.
		/// </summary>
		public abstract class SetAchievementProgressDeltaCaller<T> {
			
			public BigDB Channel;
			private Boolean inUse;
			private Callback<T> onSuccess;
			
			public string AchievementId;
			public int ProgressDelta;
			public abstract T Convert(SetAchievementProgressDeltaOutput output);
			
			public T Call(){
				// Copies both fields into a fresh input at call time, so later edits to
				// AchievementId or ProgressDelta do not affect a call already made.
				return Convert(Channel.Call<SetAchievementProgressDeltaInput, SetAchievementProgressDeltaOutput, PlayerIOError>(280, new SetAchievementProgressDeltaInput () { AchievementId = this.AchievementId, ProgressDelta = this.ProgressDelta }));
			}
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				if(!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					Channel.Call<SetAchievementProgressDeltaInput, SetAchievementProgressDeltaOutput, PlayerIOError>(280, new SetAchievementProgressDeltaInput () { AchievementId = this.AchievementId, ProgressDelta = this.ProgressDelta }, success, onError);
				} else
					throw new Exception("Caller already in use");
			}
			private void success(SetAchievementProgressDeltaOutput output) {
				T result = Convert(output);
				if(onSuccess != null)
					onSuccess(result);
			}
		}

		public partial class SetAchievementProgressMaxInput : MessageBase {
			/// <summary>
			/// Size-cache slots kept with the message for its size calculation, starting unset.
			/// </summary>
			private Object cachedSizeId = null;
			private int cachedSize = 0;

			public string AchievementId{ get; set; }
			/// <summary>
			/// Encoded as a signed 32-bit varint under tag 2, like Progress in the
			/// absolute-progress input.
			/// </summary>
			public int MaxProgress{ get; set; }

			/// <summary>
			/// Same layout as the other progress inputs: id under tag 1, and the value under tag 2
			/// only when nonzero.
			/// </summary>
			public void Serialize(Writer writer, Object sizeCacheId) {
				if(AchievementId != null) {
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(AchievementId);
				}
				if(MaxProgress != 0) {
					writer.WriteTag(2, WireType.Varint);
					writer.WriteInt32(MaxProgress);
				}
			}
		}

	}

}
