/*
 * Defines the request and response messages for several remote calls, and the caller classes that
 * send them through an ApiInternal channel. Each caller copies its public parameters into a fresh
 * call-data message. It passes that message to Channel.Call with a numeric method id, then either
 * converts and returns the output synchronously or, in CallAsync, hands it to a private success
 * handler that runs Convert before the user callback. Each message class that defines Serialize
 * here writes only its set fields as numbered tags with wire types. It reads them back in a loop
 * that skips unknown tags and throws on mismatched wire types. It computes its encoded size with a
 * cache keyed by the caller-supplied sizeCacheId object, which is also passed down to nested
 * messages.
 */
using System;
using System.Collections.Generic;
using PlayerIOClient.Internal.MPB;

namespace PlayerIOClient.Internal
{
	
	public abstract partial class ApiInternal
	{

		#region Caller SendInboxMessage2

		public partial class Messages_SendInboxMessage2
		{
			// Call SendInboxMessage2 synchronously.
			public void Call()
			{
				// Builds a new call-data object on every call from the current RequestType,
				// RequestData and RequestRecipients, so changing those members between calls
				// changes the next request.
				var input = new Messages_SendInboxMessage2CallData
				{
					Type = RequestType,
					Data = Converter.Convert(RequestData),
					Recipients = RequestRecipients,
				};
				// The returned Messages_SendInboxMessage2Output is discarded and nothing is
				// returned to the caller.
				Channel.Call<Messages_SendInboxMessage2CallData, Messages_SendInboxMessage2Output, PlayerIOError>(241, input);
			}
			// Call SendInboxMessage2 asynchronously.
			public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError)
			{
				// Throws if this instance has already started an asynchronous call; the
				// synchronous Call neither checks nor sets this flag.
				if (inUse) { throw new Exception("Caller already in use"); }
				inUse = true;

				// Stored before the channel call so that success can reach it whenever the
				// response arrives.
				this.onSuccess = onSuccess;

				var input = new Messages_SendInboxMessage2CallData
				 {
					Type = RequestType,
					Data = Converter.Convert(RequestData),
					Recipients = RequestRecipients,
				};
				// Uses the same method id as Call; the output goes to the private success wrapper,
				// while onError is handed to the channel unchanged.
				Channel.Call<Messages_SendInboxMessage2CallData, Messages_SendInboxMessage2Output, PlayerIOError>(241, input, this.success, onError);
			}
			private void success(Messages_SendInboxMessage2Output output)
			{
				// The output is ignored because onSuccess takes no arguments; a null onSuccess
				// makes a successful response do nothing.
				if(onSuccess != null) { onSuccess(); }
			}
		}
		#endregion

		#region Caller GetSubscriptions

		/// <summary>
		/// Request for GetSubscriptions: one repeated string field, tag 1.
		/// </summary>
		public class Messages_GetSubscriptionsCallData : IMessage
		{
			/// <summary>
			/// Null and an empty list both encode to no bytes, and decoding leaves this null when
			/// no tag 1 arrives, so an empty list comes back as null after a round trip.
			/// </summary>
			private List<string> playcodes = null;


			public List<string> Playcodes
			{
				get { return playcodes; }
				set { playcodes = value; }
			}
			/// <summary>
			/// cachedSize is valid only while cachedSizeId is the same object, compared by
			/// reference, as the sizeCacheId passed to CalculateSize.
			/// </summary>
			object cachedSizeId;
			int cachedSize;
			public void Serialize(XOutput writer, object sizeCacheId)
			{
				// Each non-null string becomes its own tag-1 entry, and nulls are skipped both
				// here and in CalculateSize so the two stay in step; for example, ["a", null, "b"]
				// writes two entries.
				if (Playcodes != null && Playcodes.Count > 0)
				{
					foreach (var val in Playcodes)
					{
						if (val == null) continue;
						writer.WriteTag(1, XWireType.LengthDelimited);
						writer.WriteString(val);
					}
				}
			}
			public void Deserialize(XInput reader)
			{
				int tag;
				XWireType wireType;
				// The loop ends when ReadHeader returns false, and fields may arrive in any order.
				while (reader.ReadHeader(out tag, out wireType))
				{
					switch(tag)
					{
						case 1:
							if (wireType == XWireType.LengthDelimited)
							{
								// The list is created lazily on the first tag-1 entry and appended
								// to afterwards, so running Deserialize on an object that already
								// holds entries keeps those entries and adds the new ones.
								if (Playcodes == null)
								{
									Playcodes = new List<string>();
								}

								Playcodes.Add(reader.ReadString());
							}
							else
							{
								// A tag-1 entry with any other wire type aborts decoding with an
								// exception instead of being skipped.
								throw new XExceptions.InvalidWireTypeException(1, "PlayCodes");
							}

							break;
						default:
							// Unknown tags are skipped according to their wire type, so fields
							// this class does not define do not stop decoding.
							reader.Skip(tag, wireType);
							break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				// A second call with the same id object returns the stored size even if Playcodes
				// has changed since, so pass a new sizeCacheId after changing fields.
				if (cachedSizeId == sizeCacheId) { return cachedSize; }
				int size = 0;

				if (Playcodes != null && Playcodes.Count > 0)
				{
					foreach (var val in Playcodes)
					{
						if (val == null) continue;
						// Adds the tag size plus the string size for each non-null entry, which
						// matches exactly what Serialize writes.
						size += XSize.GetTagSize(1) + XSize.GetStringSize(val);
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Response to GetSubscriptions, with repeated ApiEntityPayload entries (tag 1), a bool
		/// (tag 2) and repeated strings (tag 3).
		/// </summary>
		public class Messages_GetSubscriptionsOutput : IMessage
		{
			private List<ApiEntityPayload> requests = null;
			private bool morerequestswaiting = false;
			private global::System.Collections.Generic.List<string> newplaycodes = null;


			public List<ApiEntityPayload> Requests
			{
				get { return requests; }
				set { requests = value; }
			}
			public bool Morerequestswaiting
			{
				get { return morerequestswaiting; }
				set { morerequestswaiting = value; }
			}
			public List<string> Newplaycodes
			{
				get { return newplaycodes; }
				set { newplaycodes = value; }
			}
			object cachedSizeId;
			int cachedSize;
			public void Serialize(XOutput writer, object sizeCacheId)
			{
				if (Requests != null && Requests.Count > 0)
				{
					foreach (var val in Requests)
					{
						if (val == null) continue;
						writer.WriteTag(1, XWireType.LengthDelimited);
						// Passes the parent's sizeCacheId on, which is the same id that
						// CalculateSize gives to GetMessageSize, so the parent and each nested
						// payload share one cache key.
						writer.WriteMessage(val, sizeCacheId);
					}
				}

				// Only true is written. False is the default and produces no bytes, and
				// Deserialize leaves the field false when tag 2 is absent.
				if (Morerequestswaiting == true)
				{
					writer.WriteTag(2, XWireType.Varint);
					writer.WriteBool(Morerequestswaiting);
				}

				if (Newplaycodes != null && Newplaycodes.Count > 0)
				{
					foreach (var val in Newplaycodes)
					{
						if (val == null) continue;
						writer.WriteTag(3, XWireType.LengthDelimited);
						writer.WriteString(val);
					}
				}
			}
			public void Deserialize(XInput reader)
			{
				int tag;
				XWireType wireType;
				while (reader.ReadHeader(out tag, out wireType))
				{
					switch(tag)
					{
						case 1:
							if (wireType == XWireType.LengthDelimited)
							{
								if (Requests == null)
								{
									Requests = new List<ApiEntityPayload>();
								}

								// Each tag-1 entry decodes into a new ApiEntityPayload that is
								// appended to Requests.
								Requests.Add(reader.ReadMessage(new ApiEntityPayload()));
							}
							else
							{
								throw new XExceptions.InvalidWireTypeException(1, "Requests");
							}

							break;
						case 2:
							if (wireType == XWireType.Varint)
							{
								// If tag 2 appears more than once, the last value read wins.
								Morerequestswaiting = reader.ReadBool();
							}
							else
							{
								throw new XExceptions.InvalidWireTypeException(2, "MoreRequestsWaiting");
							}

							break;
						case 3:
							if (wireType == XWireType.LengthDelimited)
							{
								if (Newplaycodes == null)
								{
									Newplaycodes = new List<string>();
								}

								// Tag-3 strings are appended in the order they arrive, like
								// Requests.
								Newplaycodes.Add(reader.ReadString());
							}
							else
							{
								throw new XExceptions.InvalidWireTypeException(3, "NewPlayCodes");
							}

							break;
						default:
							reader.Skip(tag, wireType);
							break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				// This uses the same reference-keyed cache as the request message, so a changed
				// Requests list needs a new sizeCacheId.
				if (cachedSizeId == sizeCacheId) { return cachedSize; }
				int size = 0;

				if (Requests != null && Requests.Count > 0)
				{
					foreach (var val in Requests)
					{
						if (val == null) continue;
						size += XSize.GetTagSize(1) + XSize.GetMessageSize(val, sizeCacheId);
					}
				}

				if (Morerequestswaiting == true)
				{
					// Counted only when true, which mirrors Serialize, so a false flag adds
					// nothing to the size.
					size += XSize.GetTagSize(2) + XSize.GetBoolSize(Morerequestswaiting);
				}

				if (Newplaycodes != null && Newplaycodes.Count > 0)
				{
					foreach (var val in Newplaycodes)
					{
						if (val == null) continue;
						size += XSize.GetTagSize(3) + XSize.GetStringSize(val);
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// One entry of a Requests list, with three optional strings (tags 1–3), a 64-bit integer
		/// (tag 4) and repeated ApiKeyValuePair entries (tag 5).
		/// </summary>
		public class ApiEntityPayload : IMessage
		{
			private string id = null;
			private string type = null;
			private string senderUserId = null;
			private long created = 0;
			private List<ApiKeyValuePair> data = null;


			public String Id
			{
				get { return id; }
				set { id = value; }
			}
			public String Type
			{
				get { return type; }
				set { type = value; }
			}
			public String SenderUserId
			{
				get { return senderUserId; }
				set { senderUserId = value; }
			}
			public long Created
			{
				get { return created; }
				set { created = value; }
			}
			public List<ApiKeyValuePair> Data
			{
				get { return data; }
				set { data = value; }
			}
			object cachedSizeId;
			int cachedSize;
			public void Serialize(XOutput writer, object sizeCacheId)
			{
				// Each string field is written only when it is non-null.
				if (Id != null)
				{
					writer.WriteTag(1, XWireType.LengthDelimited);
					writer.WriteString(Id);
				}

				if (Type != null)
				{
					writer.WriteTag(2, XWireType.LengthDelimited);
					writer.WriteString(Type);
				}

				if (SenderUserId != null)
				{
					writer.WriteTag(3, XWireType.LengthDelimited);
					writer.WriteString(SenderUserId);
				}

				// Created is omitted when it is zero, so after decoding a 0 cannot be told apart
				// from a missing tag 4.
				if (Created != 0)
				{
					writer.WriteTag(4, XWireType.Varint);
					writer.WriteInt64(Created);
				}

				if (Data != null && Data.Count > 0)
				{
					foreach (var val in Data)
					{
						if (val == null) continue;
						writer.WriteTag(5, XWireType.LengthDelimited);
						// Each nested ApiKeyValuePair is written with the same sizeCacheId that
						// CalculateSize uses for it.
						writer.WriteMessage(val, sizeCacheId);
					}
				}
			}
			public void Deserialize(XInput reader)
			{
				int tag;
				XWireType wireType;
				while (reader.ReadHeader(out tag, out wireType))
				{
					switch(tag)
					{
						case 1:
							if (wireType == XWireType.LengthDelimited)
							{
								// A repeated tag 1 overwrites Id, so only the last occurrence is
								// kept; tags 2 to 4 behave the same way.
								Id = reader.ReadString();
							}
							else
							{
								throw new XExceptions.InvalidWireTypeException(1, "Id");
							}

							break;
						case 2:
							if (wireType == XWireType.LengthDelimited)
							{
								Type = reader.ReadString();
							}
							else
							{
								throw new XExceptions.InvalidWireTypeException(2, "Type");
							}

							break;
						case 3:
							if (wireType == XWireType.LengthDelimited)
							{
								SenderUserId = reader.ReadString();
							}
							else
							{
								throw new XExceptions.InvalidWireTypeException(3, "SenderUserId");
							}

							break;
						case 4:
							if (wireType == XWireType.Varint)
							{
								Created = reader.ReadInt64();
							}
							else
							{
								throw new XExceptions.InvalidWireTypeException(4, "Created");
							}

							break;
						case 5:
							if (wireType == XWireType.LengthDelimited)
							{
								if (Data == null)
								{
									Data = new List<ApiKeyValuePair>();
								}

								// Each tag-5 entry decodes into a new ApiKeyValuePair that is
								// appended to Data, which is created on first use.
								Data.Add(reader.ReadMessage(new ApiKeyValuePair()));
							}
							else
							{
								throw new XExceptions.InvalidWireTypeException(5, "Data");
							}

							break;
						default:
							reader.Skip(tag, wireType);
							break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				// Returns the cached total when the id object matches; otherwise it sums the same
				// fields that Serialize writes, under the same conditions.
				if (cachedSizeId == sizeCacheId) { return cachedSize; }
				int size = 0;

				if (Id != null)
				{
					size += XSize.GetTagSize(1) + XSize.GetStringSize(Id);
				}

				if (Type != null)
				{
					size += XSize.GetTagSize(2) + XSize.GetStringSize(Type);
				}

				if (SenderUserId != null)
				{
					size += XSize.GetTagSize(3) + XSize.GetStringSize(SenderUserId);
				}

				if (Created != 0)
				{
					size += XSize.GetTagSize(4) + XSize.GetInt64Size(Created);
				}

				if (Data != null && Data.Count > 0)
				{
					foreach (var val in Data)
					{
						if (val == null) continue;
						size += XSize.GetTagSize(5) + XSize.GetMessageSize(val, sizeCacheId);
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Base caller for GetSubscriptions; a subclass supplies Convert, which turns the decoded
		/// output into T for both Call and CallAsync.
		/// </summary>
		public abstract class Messages_GetSubscriptions<T>
		{
			/// <summary>
			/// Must be assigned before Call or CallAsync, because both use it without a null check.
			/// </summary>
			public ApiInternal Channel;
			/// <summary>
			/// Private and set only in CallAsync, and never cleared in this class, so an instance
			/// accepts a single asynchronous call.
			/// </summary>
			bool inUse = false;
			Callback<T> onSuccess;
			// All parameters for GetSubscriptions.
			public List<string> PlayCodes;
			// Implement this to convert Messages_GetSubscriptionsOutput payload to any other given type.
			public abstract T Convert(Messages_GetSubscriptionsOutput output);
			// Call GetSubscriptions synchronously.
			public T Call()
			{
				// PlayCodes is assigned by reference rather than copied, so the request holds the
				// same list object.
				var input = new Messages_GetSubscriptionsCallData
				{
					Playcodes = PlayCodes
				};
				// Method id 244 is shared with CallAsync, and the result of the subclass's Convert
				// is returned.
				return Convert(Channel.Call<Messages_GetSubscriptionsCallData, Messages_GetSubscriptionsOutput, PlayerIOError>(244, input));
			}
			// Call GetSubscriptions asynchronously.
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				// A second CallAsync on the same instance throws; Call does not check this flag.
				if (inUse) { throw new Exception("Caller already in use"); }
				inUse = true;

				this.onSuccess = onSuccess;

				var input = new Messages_GetSubscriptionsCallData
				 {
					Playcodes = PlayCodes
				};
				// onError goes straight to the channel, so Convert runs only on the success path.
				Channel.Call<Messages_GetSubscriptionsCallData, Messages_GetSubscriptionsOutput, PlayerIOError>(244, input, this.success, onError);
			}
			private void success(Messages_GetSubscriptionsOutput output)
			{
				// Convert runs even when onSuccess is null, so its side effects still happen.
				T result = Convert(output);
				if(onSuccess != null) { onSuccess(result); }
			}
		}
		#endregion

		#region Caller ConfirmRequests

		/// <summary>
		/// Request for ConfirmRequests: one repeated string field, tag 1.
		/// </summary>
		public class Messages_ConfirmRequestsCallData : IMessage
		{
			/// <summary>
			/// As with Playcodes, null and an empty list encode to nothing and both decode back to
			/// null.
			/// </summary>
			private global::System.Collections.Generic.List<string> requestids = null;


			public List<string> Requestids
			{
				get { return requestids; }
				set { requestids = value; }
			}
			object cachedSizeId;
			int cachedSize;
			public void Serialize(XOutput writer, object sizeCacheId)
			{
				// Null ids are skipped here and in CalculateSize, so the written bytes and the
				// computed size always agree.
				if (Requestids != null && Requestids.Count > 0)
				{
					foreach (var val in Requestids)
					{
						if (val == null) continue;
						writer.WriteTag(1, XWireType.LengthDelimited);
						writer.WriteString(val);
					}
				}
			}
			public void Deserialize(XInput reader)
			{
				int tag;
				XWireType wireType;
				while (reader.ReadHeader(out tag, out wireType))
				{
					switch(tag)
					{
						case 1:
							if (wireType == XWireType.LengthDelimited)
							{
								if (Requestids == null)
								{
									Requestids = new List<string>();
								}

								// Ids are appended in arrival order into a list created on the
								// first tag-1 entry.
								Requestids.Add(reader.ReadString());
							}
							else
							{
								throw new XExceptions.InvalidWireTypeException(1, "RequestIds");
							}

							break;
						default:
							reader.Skip(tag, wireType);
							break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				// The cached size stays valid only for the same sizeCacheId object.
				if (cachedSizeId == sizeCacheId) { return cachedSize; }
				int size = 0;

				if (Requestids != null && Requestids.Count > 0)
				{
					foreach (var val in Requestids)
					{
						if (val == null) continue;
						size += XSize.GetTagSize(1) + XSize.GetStringSize(val);
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Response to ConfirmRequests, with the same tags 1 and 2 as the GetSubscriptions output;
		/// a tag 3 arriving here is skipped as unknown.
		/// </summary>
		public class Messages_ConfirmRequestsOutput : IMessage
		{
			private List<ApiEntityPayload> requests = null;
			private bool morerequestswaiting = false;


			public List<ApiEntityPayload> Requests
			{
				get { return requests; }
				set { requests = value; }
			}
			public bool Morerequestswaiting
			{
				get { return morerequestswaiting; }
				set { morerequestswaiting = value; }
			}
			object cachedSizeId;
			int cachedSize;
			public void Serialize(XOutput writer, object sizeCacheId)
			{
				if (Requests != null && Requests.Count > 0)
				{
					foreach (var val in Requests)
					{
						if (val == null) continue;
						writer.WriteTag(1, XWireType.LengthDelimited);
						writer.WriteMessage(val, sizeCacheId);
					}
				}

				// Only true is written, and false produces no bytes.
				if (Morerequestswaiting == true)
				{
					writer.WriteTag(2, XWireType.Varint);
					writer.WriteBool(Morerequestswaiting);
				}
			}
			public void Deserialize(XInput reader)
			{
				int tag;
				XWireType wireType;
				while (reader.ReadHeader(out tag, out wireType))
				{
					switch(tag)
					{
						case 1:
							if (wireType == XWireType.LengthDelimited)
							{
								if (Requests == null)
								{
									Requests = new List<ApiEntityPayload>();
								}

								Requests.Add(reader.ReadMessage(new ApiEntityPayload()));
							}
							else
							{
								throw new XExceptions.InvalidWireTypeException(1, "Requests");
							}

							break;
						case 2:
							if (wireType == XWireType.Varint)
							{
								// The last tag-2 value read wins.
								Morerequestswaiting = reader.ReadBool();
							}
							else
							{
								throw new XExceptions.InvalidWireTypeException(2, "MoreRequestsWaiting");
							}

							break;
						default:
							reader.Skip(tag, wireType);
							break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				// Returns the cached size for a matching id; otherwise it counts each non-null
				// payload and the flag only when it is true.
				if (cachedSizeId == sizeCacheId) { return cachedSize; }
				int size = 0;

				if (Requests != null && Requests.Count > 0)
				{
					foreach (var val in Requests)
					{
						if (val == null) continue;
						size += XSize.GetTagSize(1) + XSize.GetMessageSize(val, sizeCacheId);
					}
				}

				if (Morerequestswaiting == true)
				{
					size += XSize.GetTagSize(2) + XSize.GetBoolSize(Morerequestswaiting);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		public abstract class Messages_ConfirmRequests<T>
		{
			/// <summary>
			/// Must be set before either call method runs.
			/// </summary>
			public ApiInternal Channel;
			/// <summary>
			/// Private and never reset in this class, so each instance allows only one CallAsync.
			/// </summary>
			bool inUse = false;
			Callback<T> onSuccess;
			// All parameters for ConfirmRequests.
			public List<string> RequestIds;
			// Implement this to convert Messages_ConfirmRequestsOutput payload to any other given type.
			public abstract T Convert(Messages_ConfirmRequestsOutput output);
			// Call ConfirmRequests synchronously.
			public T Call()
			{
				var input = new Messages_ConfirmRequestsCallData
				{
					Requestids = RequestIds
				};
				// Uses method id 247, the same id as CallAsync, and returns Convert's result.
				return Convert(Channel.Call<Messages_ConfirmRequestsCallData, Messages_ConfirmRequestsOutput, PlayerIOError>(247, input));
			}
			// Call ConfirmRequests asynchronously.
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (inUse) { throw new Exception("Caller already in use"); }
				inUse = true;

				this.onSuccess = onSuccess;

				var input = new Messages_ConfirmRequestsCallData
				 {
					Requestids = RequestIds
				};
				Channel.Call<Messages_ConfirmRequestsCallData, Messages_ConfirmRequestsOutput, PlayerIOError>(247, input, this.success, onError);
			}
			private void success(Messages_ConfirmRequestsOutput output)
			{
				// Convert runs before the optional onSuccess callback, even when that callback is
				// null.
				T result = Convert(output);
				if(onSuccess != null) { onSuccess(result); }
			}
		}
		#endregion

		#region Caller GetGameNews

		/// <summary>
		/// Request for GetGameNews: a single optional string, tag 1.
		/// </summary>
		public class Messages_GetGameNewsCallData : IMessage
		{
			private string lastversion = null;


			public String Lastversion
			{
				get { return lastversion; }
				set { lastversion = value; }
			}
			object cachedSizeId;
			int cachedSize;
			public void Serialize(XOutput writer, object sizeCacheId)
			{
				// Written only when non-null, so a null Lastversion sends an empty message.
				if (Lastversion != null)
				{
					writer.WriteTag(1, XWireType.LengthDelimited);
					writer.WriteString(Lastversion);
				}
			}
			public void Deserialize(XInput reader)
			{
				int tag;
				XWireType wireType;
				while (reader.ReadHeader(out tag, out wireType))
				{
					switch(tag)
					{
						case 1:
							if (wireType == XWireType.LengthDelimited)
							{
								// A repeated tag 1 overwrites the earlier value.
								Lastversion = reader.ReadString();
							}
							else
							{
								throw new XExceptions.InvalidWireTypeException(1, "LastVersion");
							}

							break;
						default:
							reader.Skip(tag, wireType);
							break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				// The size is recomputed only when a different sizeCacheId object is passed.
				if (cachedSizeId == sizeCacheId) { return cachedSize; }
				int size = 0;

				if (Lastversion != null)
				{
					size += XSize.GetTagSize(1) + XSize.GetStringSize(Lastversion);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Response to GetGameNews, with an optional string (tag 1) and repeated ApiAchievement
		/// entries (tag 2).
		/// </summary>
		public class Messages_GetGameNewsOutput : IMessage
		{
			private string version = null;
			private List<ApiAchievement> achievements = null;


			public String Version
			{
				get { return version; }
				set { version = value; }
			}
			public List<ApiAchievement> Achievements
			{
				get { return achievements; }
				set { achievements = value; }
			}
			object cachedSizeId;
			int cachedSize;
			public void Serialize(XOutput writer, object sizeCacheId)
			{
				if (Version != null)
				{
					writer.WriteTag(1, XWireType.LengthDelimited);
					writer.WriteString(Version);
				}

				// Null achievements are skipped, and each remaining one is written as its own
				// tag-2 entry with the shared sizeCacheId.
				if (Achievements != null && Achievements.Count > 0)
				{
					foreach (var val in Achievements)
					{
						if (val == null) continue;
						writer.WriteTag(2, XWireType.LengthDelimited);
						writer.WriteMessage(val, sizeCacheId);
					}
				}
			}
			public void Deserialize(XInput reader)
			{
				int tag;
				XWireType wireType;
				while (reader.ReadHeader(out tag, out wireType))
				{
					switch(tag)
					{
						case 1:
							if (wireType == XWireType.LengthDelimited)
							{
								Version = reader.ReadString();
							}
							else
							{
								throw new XExceptions.InvalidWireTypeException(1, "Version");
							}

							break;
						case 2:
							if (wireType == XWireType.LengthDelimited)
							{
								if (Achievements == null)
								{
									Achievements = new List<ApiAchievement>();
								}

								// Each tag-2 entry decodes into a new ApiAchievement that is
								// appended to a list created on first use.
								Achievements.Add(reader.ReadMessage(new ApiAchievement()));
							}
							else
							{
								throw new XExceptions.InvalidWireTypeException(2, "Achievements");
							}

							break;
						default:
							reader.Skip(tag, wireType);
							break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				// The cache check comes first, and a miss sums the Version size and each non-null
				// achievement's tag and message size.
				if (cachedSizeId == sizeCacheId) { return cachedSize; }
				int size = 0;

				if (Version != null)
				{
					size += XSize.GetTagSize(1) + XSize.GetStringSize(Version);
				}

				if (Achievements != null && Achievements.Count > 0)
				{
					foreach (var val in Achievements)
					{
						if (val == null) continue;
						size += XSize.GetTagSize(2) + XSize.GetMessageSize(val, sizeCacheId);
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		public partial class ApiAchievement : IMessage
		{
			object cachedSizeId;
			int cachedSize;
			private string identifier = null;
			private string title = null;
			private string description = null;
			private string imageUrl = null;
			/// <summary>
			/// Progress and ProgressGoal are unsigned, so neither can hold a negative value; both
			/// start at zero.
			/// </summary>
			private uint progress = 0;
			private uint progressGoal = 0;
			/// <summary>
			/// LastUpdated starts at zero, like the other numeric fields here.
			/// </summary>
			private long lastUpdated = 0;


			public String Identifier
			{
				get { return identifier; }
				set { identifier = value; }
			}
			public String Title
			{
				get { return title; }
				set { title = value; }
			}
			public String Description
			{
				get { return description; }
				set { description = value; }
			}
			public String ImageUrl
			{
				get { return imageUrl; }
				set { imageUrl = value; }
			}
			public uint Progress
			{
				get { return progress; }
				set { progress = value; }
			}
			public uint ProgressGoal
			{
				get { return progressGoal; }
				set { progressGoal = value; }
			}
			public long LastUpdated
			{
				get { return lastUpdated; }
				set { lastUpdated = value; }
			}
		}
		#endregion
	}
}
