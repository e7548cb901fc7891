/*
 * Request and reply messages that write themselves as numbered fields, each tagged with a wire
 * type, through an identifier980 writer and read themselves back from an identifier978 reader,
 * together with caller classes that send those requests over an identifier76 Channel. Each caller
 * copies its public fields into a new request and calls Channel.Call with a fixed method number:
 * 283, 286, 301, 304 or 307. It then passes the reply message to Convert, either synchronously or
 * through callbacks. Every message's CalculateSize caches its result against the sizeCacheId token
 * object, and nested messages receive that same token.
 */
using System;
using System.Collections.Generic;
using PlayerIOClient.Internal.MPB;
namespace PlayerIOClient.Internal{
	public abstract partial class identifier76 {
		public partial class identifier467 : identifier954 {
			/// <summary>
			/// Reads fields until ReadHeader reports no more headers; a field that appears twice
			/// simply overwrites the earlier value, and a field that never appears keeps its
			/// current value.
			/// </summary>
			public void Deserialize(identifier978 reader) {
				int tag;
				identifier958 fieldtype;
				while (reader.ReadHeader(out tag, out fieldtype)) {
					switch (tag) {
						case 1: {
							// A known tag that arrives with an unexpected wire type is treated as
							// malformed input, and the exception records both the tag number and
							// the field name.
							if (fieldtype == identifier958.LengthDelimited) {
								AchievementId = reader.ReadString();
							} else {
								throw new identifier973.identifier974(1, "AchievementId");
							}
							break;
						}
						case 2: {
							if (fieldtype == identifier958.Varint) {
								Progress = reader.ReadInt32();
							} else {
								throw new identifier973.identifier974(2, "Progress");
							}
							break;
						}
						default: {
							// Unknown tags are consumed and dropped rather than rejected, so a
							// reply with extra fields still decodes.
							reader.Skip(tag, fieldtype);
							break;
						}
					}
				}
			}
			/// <summary>
			/// The cache is keyed by reference: the cached size is returned only when the caller
			/// passes the very same token object as last time. If fields change and the same token
			/// is passed again, the old size comes back, so use a new token after any mutation.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if (AchievementId != null) {
					size += identifier979.GetTagSize(1) + identifier979.GetStringSize(AchievementId);
				}
				// Zero is treated as absent and costs nothing. With AchievementId null and
				// Progress 0 the size is 0, which matches a message that writes no bytes.
				if (Progress != 0) {
					size += identifier979.GetTagSize(2) + identifier979.GetInt32Size(Progress);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
			public identifier467() {
			}
		}
		/// <summary>
		/// Reply for method 283: an optional nested achievement message and a flag, encoded as
		/// field 1 and field 2.
		/// </summary>
		public class identifier470 : identifier954 {
			private object cachedSizeId;
			private int cachedSize;
			private identifier436 achievement;
			private bool completedNow;
			/// <summary>
			/// Fields are written in tag order, and each one is written only under the same
			/// condition CalculateSize uses to count it, so the computed size and the written bytes
			/// agree.
			/// </summary>
			public void Serialize(identifier980 writer, object sizeCacheId) {
				if (Achievement != null) {
					writer.WriteTag(1, identifier958.LengthDelimited);
					// The token is passed down so the nested message's own size cache is keyed to
					// the same serialization pass.
					writer.WriteMessage(Achievement, sizeCacheId);
				}
				// A false flag is never written; when read back, its absence leaves CompletedNow
				// at its default of false, so false round-trips correctly.
				if (CompletedNow) {
					writer.WriteTag(2, identifier958.Varint);
					writer.WriteBool(CompletedNow);
				}
			}
			public void Deserialize(identifier978 reader) {
				int tag;
				identifier958 fieldtype;
				while (reader.ReadHeader(out tag, out fieldtype)) {
					switch (tag) {
						case 1: {
							if (fieldtype == identifier958.LengthDelimited) {
								// A fresh instance is filled each time, so a repeated field 1
								// replaces Achievement rather than merging into the previous one.
								Achievement = reader.ReadMessage<identifier436>(new identifier436());
							} else {
								throw new identifier973.identifier974(1, "Achievement");
							}
							break;
						}
						case 2: {
							if (fieldtype == identifier958.Varint) {
								CompletedNow = reader.ReadBool();
							} else {
								throw new identifier973.identifier974(2, "CompletedNow");
							}
							break;
						}
						default: {
							reader.Skip(tag, fieldtype);
							break;
						}
					}
				}
			}
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if (Achievement != null) {
					size += identifier979.GetTagSize(1) + identifier979.GetMessageSize(Achievement, sizeCacheId);
				}
				if (CompletedNow) {
					size += identifier979.GetTagSize(2) + identifier979.GetBoolSize(CompletedNow);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
			public identifier436 Achievement {
				get {
					return achievement;
				}
				set {
					achievement = value;
				}
			}
			public bool CompletedNow {
				get {
					return completedNow;
				}
				set {
					completedNow = value;
				}
			}
			public identifier470() {
			}
		}
		/// <summary>
		/// Caller for method 283. Set Channel, AchievementId and Progress, then use Call or
		/// CallAsync. Subclasses supply Convert to turn the raw reply into T.
		/// </summary>
		public abstract class identifier473<T> {
			public identifier76 Channel;
			bool inUse = false;
			Callback<T> onSuccess;
			public string AchievementId;
			public int Progress;

			public abstract T Convert(identifier76.identifier470 output);
			/// <summary>
			/// Blocks on Channel.Call and converts the reply. The inUse flag is not consulted, so
			/// Call can be repeated on one instance.
			/// </summary>
			public T Call() {
				return Convert(this.Channel.Call<identifier467, identifier470, PlayerIOError>(283, new identifier467 {
					AchievementId = this.AchievementId,
					Progress = this.Progress
				}));
			}
			/// <summary>
			/// onError is handed to the channel unchanged, while successes go through the private
			/// success wrapper so that Convert runs first.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				// Nothing here clears inUse again, so after the first CallAsync any later
				// CallAsync on the same instance throws.
				if (!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					this.Channel.Call<identifier467, identifier470, PlayerIOError>(283, new identifier467 {
						AchievementId = this.AchievementId,
						Progress = this.Progress
					}, new Callback<identifier470>(success), onError);
				} else {
					throw new Exception("Caller already in use");
				}
			}
			/// <summary>
			/// Convert runs even when onSuccess is null, so any work or exception inside Convert
			/// still happens in that case.
			/// </summary>
			void success(identifier76.identifier470 output) {
				T result = Convert(output);
				if (onSuccess != null) {
					onSuccess(result);
				}
			}
		}
		public partial class identifier474 : identifier954 {
			private object cachedSizeId;
			private int cachedSize;
			private string achievementId;
			/// <summary>
			/// Writes only field 1; a null AchievementId produces an empty message whose size is 0.
			/// </summary>
			public void Serialize(identifier980 writer, object sizeCacheId) {
				if (AchievementId != null) {
					writer.WriteTag(1, identifier958.LengthDelimited);
					writer.WriteString(AchievementId);
				}
			}
			public void Deserialize(identifier978 reader) {
				int tag;
				identifier958 fieldtype;
				while (reader.ReadHeader(out tag, out fieldtype)) {
					switch (tag) {
						case 1: {
							if (fieldtype == identifier958.LengthDelimited) {
								AchievementId = reader.ReadString();
							} else {
								throw new identifier973.identifier974(1, "AchievementId");
							}
							break;
						}
						default: {
							reader.Skip(tag, fieldtype);
							break;
						}
					}
				}
			}
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if (AchievementId != null) {
					size += identifier979.GetTagSize(1) + identifier979.GetStringSize(AchievementId);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
			public string AchievementId {
				get {
					return achievementId;
				}
				set {
					achievementId = value;
				}
			}
			public identifier474() {
			}
		}
		/// <summary>
		/// Reply for method 286. Its fields, tags and encoding rules match those of the method 283
		/// reply field for field.
		/// </summary>
		public class identifier476 : identifier954 {
			private object cachedSizeId;
			private int cachedSize;
			private identifier436 achievement;
			private bool completedNow;
			public void Serialize(identifier980 writer, object sizeCacheId) {
				if (Achievement != null) {
					writer.WriteTag(1, identifier958.LengthDelimited);
					writer.WriteMessage(Achievement, sizeCacheId);
				}
				if (CompletedNow) {
					writer.WriteTag(2, identifier958.Varint);
					writer.WriteBool(CompletedNow);
				}
			}
			public void Deserialize(identifier978 reader) {
				int tag;
				identifier958 fieldtype;
				while (reader.ReadHeader(out tag, out fieldtype)) {
					switch (tag) {
						case 1: {
							if (fieldtype == identifier958.LengthDelimited) {
								Achievement = reader.ReadMessage<identifier436>(new identifier436());
							} else {
								throw new identifier973.identifier974(1, "Achievement");
							}
							break;
						}
						case 2: {
							if (fieldtype == identifier958.Varint) {
								CompletedNow = reader.ReadBool();
							} else {
								throw new identifier973.identifier974(2, "CompletedNow");
							}
							break;
						}
						default: {
							reader.Skip(tag, fieldtype);
							break;
						}
					}
				}
			}
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if (Achievement != null) {
					size += identifier979.GetTagSize(1) + identifier979.GetMessageSize(Achievement, sizeCacheId);
				}
				if (CompletedNow) {
					size += identifier979.GetTagSize(2) + identifier979.GetBoolSize(CompletedNow);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
			public identifier436 Achievement {
				get {
					return achievement;
				}
				set {
					achievement = value;
				}
			}
			public bool CompletedNow {
				get {
					return completedNow;
				}
				set {
					completedNow = value;
				}
			}
			public identifier476() {
			}
		}
		/// <summary>
		/// Caller for method 286. It follows the same pattern as the 283 caller, but the request
		/// carries only AchievementId.
		/// </summary>
		public abstract class identifier479<T> {
			public identifier76 Channel;
			bool inUse = false;
			Callback<T> onSuccess;
			public string AchievementId;
			public abstract T Convert(identifier76.identifier476 output);
			public T Call() {
				return Convert(this.Channel.Call<identifier474, identifier476, PlayerIOError>(286, new identifier474 {
					AchievementId = this.AchievementId
				}));
			}
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				if (!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					this.Channel.Call<identifier474, identifier476, PlayerIOError>(286, new identifier474 {
						AchievementId = this.AchievementId
					}, new Callback<identifier476>(success), onError);
				} else {
					throw new Exception("Caller already in use");
				}
			}
			void success(identifier76.identifier476 output) {
				T result = Convert(output);
				if (onSuccess != null) {
					onSuccess(result);
				}
			}
		}
		/// <summary>
		/// Empty request, used by method 301, that has no fields of its own.
		/// </summary>
		public class identifier480 : identifier954 {
			private object cachedSizeId;
			private int cachedSize;
			/// <summary>
			/// Writes nothing, matching the size of 0 that CalculateSize reports.
			/// </summary>
			public void Serialize(identifier980 writer, object sizeCacheId) {
			}
			public void Deserialize(identifier978 reader) {
				int tag;
				identifier958 fieldtype;
				while (reader.ReadHeader(out tag, out fieldtype)) {
					// Every incoming field is skipped without a switch, so any bytes sent to this
					// message are read and discarded.
					reader.Skip(tag, fieldtype);
				}
			}
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				// The size is always 0; it is still stored under the token so repeat calls take
				// the cached path.
				int size = 0;
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
			public identifier480() {
			}
		}
		public partial class identifier481 : identifier954 {
			private object cachedSizeId;
			private int cachedSize;
			private identifier97 state;
			/// <summary>
			/// A null State writes nothing. Otherwise State is written as a nested message under
			/// tag 1 and sized with the same token.
			/// </summary>
			public void Serialize(identifier980 writer, object sizeCacheId) {
				if (State != null) {
					writer.WriteTag(1, identifier958.LengthDelimited);
					writer.WriteMessage(State, sizeCacheId);
				}
			}
			public void Deserialize(identifier978 reader) {
				int tag;
				identifier958 fieldtype;
				while (reader.ReadHeader(out tag, out fieldtype)) {
					switch (tag) {
						case 1: {
							if (fieldtype == identifier958.LengthDelimited) {
								State = reader.ReadMessage<identifier97>(new identifier97());
							} else {
								throw new identifier973.identifier974(1, "State");
							}
							break;
						}
						default: {
							reader.Skip(tag, fieldtype);
							break;
						}
					}
				}
			}
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if (State != null) {
					size += identifier979.GetTagSize(1) + identifier979.GetMessageSize(State, sizeCacheId);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
			public identifier97 State {
				get {
					return state;
				}
				set {
					state = value;
				}
			}
			public identifier481() {
			}
		}
		/// <summary>
		/// Caller for method 301. It sends an empty identifier480 and converts the identifier481
		/// reply, which carries a single State message.
		/// </summary>
		public abstract class identifier483<T> {
			public identifier76 Channel;
			bool inUse = false;
			Callback<T> onSuccess;
			public abstract T Convert(identifier76.identifier481 output);
			public T Call() {
				// The empty initializer creates a request with no fields, so the method number
				// alone selects what the server does.
				return Convert(this.Channel.Call<identifier480, identifier481, PlayerIOError>(301, new identifier480 {
				}));
			}
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				if (!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					this.Channel.Call<identifier480, identifier481, PlayerIOError>(301, new identifier480 {
					}, new Callback<identifier481>(success), onError);
				} else {
					throw new Exception("Caller already in use");
				}
			}
			void success(identifier76.identifier481 output) {
				T result = Convert(output);
				if (onSuccess != null) {
					onSuccess(result);
				}
			}
		}
		public partial class identifier484 : identifier954 {
			private object cachedSizeId;
			private int cachedSize;
			private System.Collections.Generic.List<string> segments;
			public void Serialize(identifier980 writer, object sizeCacheId) {
				// Each non-null string becomes its own tag-1 entry, and null elements are dropped.
				// For example, Segments ["a", null, "b"] writes two entries and reads back as
				// ["a", "b"].
				if (Segments != null && Segments.Count > 0) {
					foreach (string elem in Segments) {
						if (elem != null) {
							writer.WriteTag(1, identifier958.LengthDelimited);
							writer.WriteString(elem);
						}
					}
				}
			}
			public void Deserialize(identifier978 reader) {
				int tag;
				identifier958 fieldtype;
				while (reader.ReadHeader(out tag, out fieldtype)) {
					switch (tag) {
						case 1: {
							if (fieldtype == identifier958.LengthDelimited) {
								// The list is created on the first occurrence and appended to
								// after that. Deserializing into an object that already has
								// Segments adds to the old list instead of replacing it.
								if (Segments == null) {
									Segments = new System.Collections.Generic.List<string>();
								}
								Segments.Add(reader.ReadString());
							} else {
								throw new identifier973.identifier974(1, "Segments");
							}
							break;
						}
						default: {
							reader.Skip(tag, fieldtype);
							break;
						}
					}
				}
			}
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				// This uses the same null-skipping loop as Serialize, so that each entry counted
				// here is exactly one entry written there.
				if (Segments != null && Segments.Count > 0) {
					foreach (string elem in Segments) {
						if (elem != null) {
							size += identifier979.GetTagSize(1) + identifier979.GetStringSize(elem);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
			public System.Collections.Generic.List<string> Segments {
				get {
					return segments;
				}
				set {
					segments = value;
				}
			}
			public identifier484() {
			}
		}
		public partial class identifier486 : identifier954 {
			private object cachedSizeId;
			private int cachedSize;
			private identifier97 state;
			public void Serialize(identifier980 writer, object sizeCacheId) {
				if (State != null) {
					writer.WriteTag(1, identifier958.LengthDelimited);
					writer.WriteMessage(State, sizeCacheId);
				}
			}
			public void Deserialize(identifier978 reader) {
				int tag;
				identifier958 fieldtype;
				while (reader.ReadHeader(out tag, out fieldtype)) {
					switch (tag) {
						case 1: {
							if (fieldtype == identifier958.LengthDelimited) {
								State = reader.ReadMessage<identifier97>(new identifier97());
							} else {
								throw new identifier973.identifier974(1, "State");
							}
							break;
						}
						default: {
							reader.Skip(tag, fieldtype);
							break;
						}
					}
				}
			}
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if (State != null) {
					size += identifier979.GetTagSize(1) + identifier979.GetMessageSize(State, sizeCacheId);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
			public identifier97 State {
				get {
					return state;
				}
				set {
					state = value;
				}
			}
			public identifier486() {
			}
		}
		/// <summary>
		/// Caller for method 304, which sends the Segments list.
		/// </summary>
		public abstract class identifier488<T> {
			public identifier76 Channel;
			bool inUse = false;
			Callback<T> onSuccess;
			public System.Collections.Generic.List<string> Segments;
			public abstract T Convert(identifier76.identifier486 output);
			public T Call() {
				// The request's Segments refers to this caller's List object itself, since
				// assigning a reference does not copy the list.
				return Convert(this.Channel.Call<identifier484, identifier486, PlayerIOError>(304, new identifier484 {
					Segments = this.Segments
				}));
			}
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				if (!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					this.Channel.Call<identifier484, identifier486, PlayerIOError>(304, new identifier484 {
						Segments = this.Segments
					}, new Callback<identifier486>(success), onError);
				} else {
					throw new Exception("Caller already in use");
				}
			}
			void success(identifier76.identifier486 output) {
				T result = Convert(output);
				if (onSuccess != null) {
					onSuccess(result);
				}
			}
		}
		public partial class identifier489 : identifier954 {
			private object cachedSizeId;
			private int cachedSize;
			private string invitingUserId;
			private string invitationChannel;
			/// <summary>
			/// The two strings go out as tags 1 and 2, and either one is omitted when it is null.
			/// </summary>
			public void Serialize(identifier980 writer, object sizeCacheId) {
				if (InvitingUserId != null) {
					writer.WriteTag(1, identifier958.LengthDelimited);
					writer.WriteString(InvitingUserId);
				}
				if (InvitationChannel != null) {
					writer.WriteTag(2, identifier958.LengthDelimited);
					writer.WriteString(InvitationChannel);
				}
			}
			public void Deserialize(identifier978 reader) {
				int tag;
				identifier958 fieldtype;
				while (reader.ReadHeader(out tag, out fieldtype)) {
					switch (tag) {
						case 1: {
							if (fieldtype == identifier958.LengthDelimited) {
								InvitingUserId = reader.ReadString();
							} else {
								throw new identifier973.identifier974(1, "InvitingUserId");
							}
							break;
						}
						case 2: {
							if (fieldtype == identifier958.LengthDelimited) {
								InvitationChannel = reader.ReadString();
							} else {
								throw new identifier973.identifier974(2, "InvitationChannel");
							}
							break;
						}
						default: {
							reader.Skip(tag, fieldtype);
							break;
						}
					}
				}
			}
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if (InvitingUserId != null) {
					size += identifier979.GetTagSize(1) + identifier979.GetStringSize(InvitingUserId);
				}
				if (InvitationChannel != null) {
					size += identifier979.GetTagSize(2) + identifier979.GetStringSize(InvitationChannel);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
			public string InvitingUserId {
				get {
					return invitingUserId;
				}
				set {
					invitingUserId = value;
				}
			}
			public string InvitationChannel {
				get {
					return invitationChannel;
				}
				set {
					invitationChannel = value;
				}
			}
			public identifier489() {
			}
		}
		/// <summary>
		/// Empty reply for method 307; any fields it receives are skipped by the default case.
		/// </summary>
		public class identifier492 : identifier954 {
			private object cachedSizeId;
			private int cachedSize;
			public void Serialize(identifier980 writer, object sizeCacheId) {
			}
			public void Deserialize(identifier978 reader) {
				int tag;
				identifier958 fieldtype;
				while (reader.ReadHeader(out tag, out fieldtype)) {
					switch (tag) {
						default: {
							reader.Skip(tag, fieldtype);
							break;
						}
					}
				}
			}
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
			public identifier492() {
			}
		}
		/// <summary>
		/// Caller for method 307. It is not generic and has no Convert, because the reply carries
		/// nothing for it to return.
		/// </summary>
		public class identifier493 {
			public identifier76 Channel;
			bool inUse = false;
			Callback onSuccess;
			public string InvitingUserId;
			public string InvitationChannel;
			/// <summary>
			/// The reply object is discarded; this call's only result is that the channel call
			/// returned instead of failing.
			/// </summary>
			public void Call() {
				this.Channel.Call<identifier489, identifier492, PlayerIOError>(307, new identifier489 {
					InvitingUserId = this.InvitingUserId,
					InvitationChannel = this.InvitationChannel
				});
			}
			public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError) {
				if (!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					this.Channel.Call<identifier489, identifier492, PlayerIOError>(307, new identifier489 {
						InvitingUserId = this.InvitingUserId,
						InvitationChannel = this.InvitationChannel
					}, new Callback<identifier492>(success), onError);
				} else {
					throw new Exception("Caller already in use");
				}
			}
			/// <summary>
			/// The reply is ignored and the parameterless onSuccess fires, but only when one was
			/// supplied.
			/// </summary>
			void success(identifier76.identifier492 output) {
				if (onSuccess != null) {
					onSuccess();
				}
			}
		}
		public partial class identifier494 : identifier954 {
			private object cachedSizeId;
			private int cachedSize;
			private System.Collections.Generic.List<identifier496> events;
			/// <summary>
			/// Each non-null event is written as a separate tag-1 nested message, with the shared
			/// token passed down so that every element's size cache belongs to this pass.
			/// </summary>
			public void Serialize(identifier980 writer, object sizeCacheId) {
				if (Events != null && Events.Count > 0) {
					foreach (identifier76.identifier496 element in Events) {
						if (element != null) {
							writer.WriteTag(1, identifier958.LengthDelimited);
							writer.WriteMessage(element, sizeCacheId);
						}
					}
				}
			}
			public void Deserialize(identifier978 reader) {
				int tag;
				identifier958 fieldtype;
				while (reader.ReadHeader(out tag, out fieldtype)) {
					switch (tag) {
						case 1: {
							if (fieldtype == identifier958.LengthDelimited) {
								// As with Segments, events from repeated decoding are appended to
								// any list already present.
								if (Events == null) {
									Events = new System.Collections.Generic.List<identifier76.identifier496>();
								}
								Events.Add(reader.ReadMessage<identifier496>(new identifier496()));
							} else {
								throw new identifier973.identifier974(1, "Events");
							}
							break;
						}
						default: {
							reader.Skip(tag, fieldtype);
							break;
						}
					}
				}
			}
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if (Events != null && Events.Count > 0) {
					foreach (identifier76.identifier496 element in Events) {
						if (element != null) {
							// A list holding only null elements adds nothing, giving a size of 0,
							// just as an empty or null list does.
							size += identifier979.GetTagSize(1) + identifier979.GetMessageSize(element, sizeCacheId);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
			public System.Collections.Generic.List<identifier76.identifier496> Events {
				get {
					return events;
				}
				set {
					events = value;
				}
			}
			public identifier494() {
			}
		}
		/// <summary>
		/// One event entry: a type string under tag 1 and an integer under tag 2. The public
		/// property is Value, and it is stored in the eventValue field.
		/// </summary>
		public class identifier496 : identifier954 {
			private object cachedSizeId;
			private int cachedSize;
			private string eventType;
			private int eventValue;
			public void Serialize(identifier980 writer, object sizeCacheId) {
				if (EventType != null) {
					writer.WriteTag(1, identifier958.LengthDelimited);
					writer.WriteString(EventType);
				}
				// A Value of 0 is omitted on the wire and reads back as 0 through the field's
				// default, so zero round-trips with no bytes spent.
				if (Value != 0) {
					writer.WriteTag(2, identifier958.Varint);
					writer.WriteInt32(Value);
				}
			}
			public void Deserialize(identifier978 reader) {
				int tag;
				identifier958 fieldtype;
				while (reader.ReadHeader(out tag, out fieldtype)) {
					switch (tag) {
						case 1: {
							if (fieldtype == identifier958.LengthDelimited) {
								EventType = reader.ReadString();
							} else {
								throw new identifier973.identifier974(1, "EventType");
							}
							break;
						}
						case 2: {
							if (fieldtype == identifier958.Varint) {
								Value = reader.ReadInt32();
							} else {
								throw new identifier973.identifier974(2, "Value");
							}
							break;
						}
						default: {
							reader.Skip(tag, fieldtype);
							break;
						}
					}
				}
			}
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if (EventType != null) {
					size += identifier979.GetTagSize(1) + identifier979.GetStringSize(EventType);
				}
				if (Value != 0) {
					// For a non-zero Value, the cost is the tag size plus the varint size of the
					// int. Both sizes come from identifier979, so this sum matches what Serialize
					// writes.
					size += identifier979.GetTagSize(2) + identifier979.GetInt32Size(Value);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
			public string EventType {
				get {
					return eventType;
				}
				set {
					eventType = value;
				}
			}
			public int Value {
				get {
					return eventValue;
				}
				set {
					eventValue = value;
				}
			}
			public identifier496() {
			}
		}
		/// <summary>
		/// Another fieldless message: Serialize writes nothing, Deserialize skips every field and
		/// CalculateSize reports 0 under the token cache.
		/// </summary>
		public class identifier499 : identifier954 {
			private object cachedSizeId;
			private int cachedSize;
			public void Serialize(identifier980 writer, object sizeCacheId) {
			}
			public void Deserialize(identifier978 reader) {
				int tag;
				identifier958 fieldtype;
				while (reader.ReadHeader(out tag, out fieldtype)) {
					switch (tag) {
						default: {
							reader.Skip(tag, fieldtype);
							break;
						}
					}
				}
			}
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
			public identifier499() {
			}
		}
	}
}
