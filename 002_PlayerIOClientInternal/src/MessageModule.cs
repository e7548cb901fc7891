/*
 * Defines the wire messages and per-call wrapper classes for three backend calls: writing a batch
 * of game events, consuming an amount of currency, and authenticating a player. A registration
 * request message is also defined, with encoding only. Each wrapper holds a public Channel plus
 * the caller's inputs. Its Call or CallAsync builds a request message from those inputs and hands
 * it to Channel.Call with a numeric method id and the expected result and error types. The message
 * classes implement IMessage through three cooperating methods: Serialize writes tagged fields,
 * Deserialize reads them back, and CalculateSize counts the bytes Serialize would write.
 * CalculateSize keeps a per-token size cache so repeated sizing in one pass is cheap.
 */
using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	public abstract partial class MessageModule
	{
        /// <summary>
        /// Wraps method 311. The caller sets Channel and Events, then uses either the blocking Call
        /// or the callback-based CallAsync. Events is passed into the request by reference, so the
        /// list itself is what gets encoded, not a snapshot of it.
        /// </summary>
        public class WriteEventsMessages
        {
            /// <summary>
            /// Must be assigned before Call or CallAsync. Both methods dereference it directly, so
            /// a null Channel raises a NullReferenceException.
            /// </summary>
            public MessageModule Channel;
            /// <summary>
            /// Guards CallAsync only. It is set to true on the first async call and nothing in this
            /// class clears it, so one instance can carry at most one asynchronous request.
            /// </summary>
            bool inUse = false;
            /// <summary>
            /// Stored by CallAsync so the private success handler, which receives the typed result,
            /// can forward completion to the caller's parameterless callback.
            /// </summary>
            Callback onSuccess;
            public List<Proto1_Sizecache_GameEvent> Events;

            /// <summary>
            /// Blocking variant that discards the WriteEventsResult returned by the channel. It
            /// neither reads nor sets inUse, so it can be called repeatedly, even after CallAsync.
            /// </summary>
            public void Call()
            {
                Channel.Call<Proto1_Sizecache_WriteEvents, Proto1_Sizecache_WriteEventsResult, PlayerIOError>(311, new Proto1_Sizecache_WriteEvents()
                {
                    Events = this.Events,
                });
            }

            /// <summary>
            /// The flag and callback are stored before Channel.Call. If the channel invoked success
            /// during that call, onSuccess would already be in place rather than still null.
            /// </summary>
            public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError)
            {
                if (!inUse)
                {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call<Proto1_Sizecache_WriteEvents, Proto1_Sizecache_WriteEventsResult, PlayerIOError>(311, new Proto1_Sizecache_WriteEvents()
                    {
                        Events = this.Events,
                    }, success, onError);
                }
                else
                {
                    // A second CallAsync on the same instance lands here instead of silently
                    // replacing the callback of the request already in flight.
                    throw new Exception("Caller already in use");
                }
            }

            /// <summary>
            /// Passed to the channel as the success continuation. The decoded result carries
            /// nothing the caller needs, so it is dropped, and a null onSuccess is allowed.
            /// </summary>
            void success(Proto1_Sizecache_WriteEventsResult output)
            {
                if (onSuccess != null)
                {
                    onSuccess();
                }
            }

        }

        /// <summary>
        /// Request body for the currency call. Currency is encoded as field 1 (length-delimited
        /// string) and Amount as field 2 (varint int32).
        /// </summary>
        public class Proto1_Sizecache_ConsumeCurrency : global::PlayerIOClient.Internal.MPB.IMessage
        {
            /// <summary>
            /// Token object from the last CalculateSize call. It is compared by reference to decide
            /// whether cachedSize can be reused.
            /// </summary>
            object cachedSizeId;
            /// <summary>
            /// Byte count computed for cachedSizeId. It stays null until the first full
            /// computation.
            /// </summary>
            int? cachedSize;

            public Proto1_Sizecache_ConsumeCurrency()
            {
            }

            string currency;

            public string Currency
            {
                set
                {
                    currency = value;
                }
                get
                {
                    return currency;
                }
            }

            int amount;


            public int Amount
            {
                set
                {
                    amount=value;
                }
                get
                {
                    return amount;
                }
            }

            /// <summary>
            /// Writes only fields that differ from their defaults. A null currency and a zero
            /// amount are omitted entirely, so an empty instance serializes to zero bytes. For
            /// example, Currency "gold" with Amount 0 writes just the field-1 tag and the string.
            /// </summary>
            public void Serialize(global::PlayerIOClient.Internal.MPB.MessageWriter writer, object sizeCacheId)
            {
                if (currency != null)
                {
                    writer.WriteTag(1, global::PlayerIOClient.Internal.MPB.WireFormat.WireType.LengthDelimited);
                    writer.WriteString(currency);
                }
                // Zero is skipped rather than written. A reader that never sees field 2 leaves
                // amount at its default of 0, so the value still round-trips. Negative amounts are
                // non-zero and are written.
                if (amount != 0)
                {
                    writer.WriteTag(2, global::PlayerIOClient.Internal.MPB.WireFormat.WireType.Varint);
                    writer.WriteInt32(amount);
                }

            }

            /// <summary>
            /// Reads field headers until ReadHeader reports no more input. Each known tag must
            /// arrive with its expected wire type. If a tag repeats, the later value overwrites the
            /// earlier one through the property setter.
            /// </summary>
            public void Deserialize(global::PlayerIOClient.Internal.MPB.MessageReader reader)
            {
                int tag;
                global::PlayerIOClient.Internal.MPB.WireFormat.WireType type;

                while (reader.ReadHeader(out tag, out type))
                {
                     switch(tag)
                    {
                        case 1:
                            if (type == global::PlayerIOClient.Internal.MPB.WireFormat.WireType.LengthDelimited)
                            {
                                Currency = reader.ReadString();
                            }
                            else
                            {
                                // A field-1 header with any wire type other than LengthDelimited
                                // is rejected, and the field number and name are passed to the
                                // exception rather than guessing how to read it.
                                throw new global::PlayerIOClient.Internal.MPB.InvalidProtocolBufferException.InvalidTypeException(1, "Currency");
                            }
                            break;
                        case 2:
                            if (type == global::PlayerIOClient.Internal.MPB.WireFormat.WireType.Varint)
                            {
                                Amount = reader.ReadInt32();
                            }
                            else
                            {
                                throw new global::PlayerIOClient.Internal.MPB.InvalidProtocolBufferException.InvalidTypeException(2, "Amount");
                            }
                            break;

                        default:
                            // Unknown field numbers are skipped using their wire type, so messages
                            // carrying extra fields still decode the fields known here.
                            reader.Skip(tag, type);
                            break;
                    }
                }
            }

            /// <summary>
            /// Must count exactly the bytes Serialize writes, under the same null and zero
            /// conditions. An enclosing writer sizes nested messages through this method, and a
            /// mismatch would corrupt the encoding.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                // Reference comparison on the token. Repeating the same token returns the stored
                // size even if Currency or Amount changed since it was computed, while a different
                // token object forces a full recount.
                if(cachedSizeId == sizeCacheId) return cachedSize ?? 0;
                int size = 0;

                if (currency != null) {
                    size += global::PlayerIOClient.Internal.MPB.ControlMessage .GetTagSize(1);
                    size += global::PlayerIOClient.Internal.MPB.ControlMessage .GetStringSize(currency);
                }
                if (amount != 0) {
                    size += global::PlayerIOClient.Internal.MPB.ControlMessage .GetTagSize(2);
                    size += global::PlayerIOClient.Internal.MPB.ControlMessage .GetInt32Size(amount);
                }

                // The size is recorded only after it is fully computed, so the cache never holds a
                // partial count.
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Empty message used as the result type of the currency call. It has no fields of its own.
        /// </summary>
        public class Proto1_Sizecache_Void : global::PlayerIOClient.Internal.MPB.IMessage
        {
            object cachedSizeId;
            int? cachedSize;

            public Proto1_Sizecache_Void()
			{
			}
			/// <summary>
			/// Writes nothing, which matches CalculateSize always returning 0.
			/// </summary>
			public void Serialize(PlayerIOClient.Internal.MPB.MessageWriter writer, object sizeCacheId)
			{
			}

			/// <summary>
			/// Skips every field it encounters, so any response body is accepted and discarded
			/// without error.
			/// </summary>
			public void Deserialize(PlayerIOClient.Internal.MPB.MessageReader reader)
			{
				int tag; PlayerIOClient.Internal.MPB.WireFormat.WireType type;
				while(reader.ReadHeader(out tag, out type)) {
					reader.Skip(tag, type);
				}
			}

			/// <summary>
			/// The size is always 0. The token is still recorded so this class follows the same
			/// caching pattern as the others.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
                if (this.cachedSizeId == sizeCacheId) return this.cachedSize ?? 0;
                var size = 0;
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;

                return size;
			}
		}

        /// <summary>
        /// Wraps method 314. It sends Currency and Amount and expects the empty Void result. The
        /// usage rules match the events wrapper: set Channel first, and call CallAsync at most once
        /// per instance.
        /// </summary>
        public class ConsumeCurrencyMessages
        {
            public MessageModule Channel;
            bool inUse = false;
            Callback onSuccess;
            public string Currency;
            public int Amount;

            /// <summary>
            /// Blocking call whose Void result carries nothing and is discarded. It does not touch
            /// inUse.
            /// </summary>
            public void Call()
            {
                Channel.Call<Proto1_Sizecache_ConsumeCurrency, Proto1_Sizecache_Void, PlayerIOError>(314, new Proto1_Sizecache_ConsumeCurrency()
                {
                    Currency = this.Currency,
                    Amount = this.Amount,
                });
            }

            /// <summary>
            /// Marks the instance busy and stores the callback before issuing the request. A
            /// repeated async call throws below.
            /// </summary>
            public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError)
            {
                if (!inUse)
                {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    // A fresh request message is built from the current public fields. Changing
                    // Currency or Amount after this point does not affect the message already
                    // created.
                    Channel.Call<Proto1_Sizecache_ConsumeCurrency, Proto1_Sizecache_Void, PlayerIOError>(314, new Proto1_Sizecache_ConsumeCurrency()
                    {
                        Currency = this.Currency,
                        Amount = this.Amount,
                    }, success, onError);
                }
                else
                {
                    throw new Exception("Caller already in use");
                }
            }

            /// <summary>
            /// Receives the empty Void result and only signals completion. A null onSuccess is
            /// tolerated.
            /// </summary>
            void success(Proto1_Sizecache_Void output)
            {
                if (onSuccess != null)
                {
                    onSuccess();
                }
            }

        }
        /// <summary>
        /// Sign-in request body. Fields 1–3 and 5 are single strings, field 4 repeats once per
        /// segment string, and field 6 repeats once per nested ClientInfo message.
        /// </summary>
        public class Proto1_Sizecache_AuthenticateRequest : global::PlayerIOClient.Internal.MPB.IMessage
        {
            object cachedSizeId;
            int? cachedSize;

            public Proto1_Sizecache_AuthenticateRequest()
            {
            }

            string gameId;

            public string GameId
            {
                set
                {
                    gameId = value;
                }
                get
                {
                    return gameId;
                }
            }

            string usernameOrEmail;


            public string UsernameOrEmail
            {
                set
                {
                    usernameOrEmail=value;
                }
                get
                {
                    return usernameOrEmail;
                }
            }

            string password;


            public string Password
            {
                set
                {
                    password=value;
                }
                get
                {
                    return password;
                }
            }

            /// <summary>
            /// Assigned by reference from the wrapper's list. It may be null, meaning no segments.
            /// </summary>
            List<string> playerInsightSegments;
            public List<string> PlayerInsightSegments
            {
                set { playerInsightSegments = value; }
                get { return playerInsightSegments; }
            }

            string clientAPI;

            public string ClientAPI
            {
                set
                {
                    clientAPI=value;
                }
                get
                {
                    return clientAPI;
                }
            }

            /// <summary>
            /// Each entry is encoded as its own nested message under field 6. Null entries are
            /// allowed in the list but are never encoded.
            /// </summary>
            List<global::PlayerIOClient.Internal.MessageModule.Proto1_Sizecache_ClientInfo> clientInfo;
            public List<global::PlayerIOClient.Internal.MessageModule.Proto1_Sizecache_ClientInfo> ClientInfo
            {
                set
                {
                    clientInfo=value;
                }
                get
                {
                    return clientInfo;
                }
            }

            /// <summary>
            /// Writes fields in ascending number order. Strings are written only when non-null, and
            /// each list element gets its own tag instead of the list being packed.
            /// </summary>
            public void Serialize(global::PlayerIOClient.Internal.MPB.MessageWriter writer, object sizeCacheId)
            {
                if (gameId != null)
                {
                    writer.WriteTag(1, global::PlayerIOClient.Internal.MPB.WireFormat.WireType.LengthDelimited);
                    writer.WriteString(gameId);
                }
                if (usernameOrEmail != null)
                {
                    writer.WriteTag(2, global::PlayerIOClient.Internal.MPB.WireFormat.WireType.LengthDelimited);
                    writer.WriteString(usernameOrEmail);
                }
                if (password != null)
                {
                    writer.WriteTag(3, global::PlayerIOClient.Internal.MPB.WireFormat.WireType.LengthDelimited);
                    writer.WriteString(password);
                }
                // A null list and an empty list both write nothing. For example, segments ["a",
                // null, "b"] produce two field-4 entries, "a" and "b", and the null is dropped, so
                // a reader sees a list of two.
                if (playerInsightSegments != null && playerInsightSegments.Count > 0)
                {
                    foreach (var i in playerInsightSegments) {
                        if (i != null) {
                            writer.WriteTag(4, global::PlayerIOClient.Internal.MPB.WireFormat.WireType.LengthDelimited);
                            writer.WriteString(i);
                    } }
                }
                if (clientAPI != null)
                {
                    writer.WriteTag(5, global::PlayerIOClient.Internal.MPB.WireFormat.WireType.LengthDelimited);
                    writer.WriteString(clientAPI);
                }
                // Nested messages are written with the same sizeCacheId so their own CalculateSize
                // caches, filled during sizing, match what is written here.
                if (clientInfo != null && clientInfo.Count > 0)
                {
                    foreach (var i in clientInfo) {
                        if (i != null) {
                            writer.WriteTag(6, global::PlayerIOClient.Internal.MPB.WireFormat.WireType.LengthDelimited);
                            writer.WriteMessage(i, sizeCacheId);
                    } }
                }

            }

            /// <summary>
            /// Same read loop as the other messages: a wrong wire type on a known tag throws, and
            /// unknown tags are skipped.
            /// </summary>
            public void Deserialize(global::PlayerIOClient.Internal.MPB.MessageReader reader)
            {
                int tag;
                global::PlayerIOClient.Internal.MPB.WireFormat.WireType type;

                while (reader.ReadHeader(out tag, out type))
                {
                     switch(tag)
                    {
                        case 1:
                            if (type == global::PlayerIOClient.Internal.MPB.WireFormat.WireType.LengthDelimited)
                            {
                                GameId = reader.ReadString();
                            }
                            else
                            {
                                throw new global::PlayerIOClient.Internal.MPB.InvalidProtocolBufferException.InvalidTypeException(1, "GameId");
                            }
                            break;
                        case 2:
                            if (type == global::PlayerIOClient.Internal.MPB.WireFormat.WireType.LengthDelimited)
                            {
                                UsernameOrEmail = reader.ReadString();
                            }
                            else
                            {
                                throw new global::PlayerIOClient.Internal.MPB.InvalidProtocolBufferException.InvalidTypeException(2, "UsernameOrEmail");
                            }
                            break;
                        case 3:
                            if (type == global::PlayerIOClient.Internal.MPB.WireFormat.WireType.LengthDelimited)
                            {
                                Password = reader.ReadString();
                            }
                            else
                            {
                                throw new global::PlayerIOClient.Internal.MPB.InvalidProtocolBufferException.InvalidTypeException(3, "Password");
                            }
                            break;
                        case 4:
                            if (type == global::PlayerIOClient.Internal.MPB.WireFormat.WireType.LengthDelimited)
                            {
                                // The list is created on the first field-4 entry and then appended
                                // to for each occurrence. If no segments arrive, the property
                                // stays null rather than becoming an empty list.
                                if (PlayerInsightSegments == null) PlayerInsightSegments = new List<string>();
                                PlayerInsightSegments.Add(reader.ReadString());
                            }
                            else
                            {
                                throw new global::PlayerIOClient.Internal.MPB.InvalidProtocolBufferException.InvalidTypeException(4, "PlayerInsightSegments");
                            }
                            break;
                        case 5:
                            if (type == global::PlayerIOClient.Internal.MPB.WireFormat.WireType.LengthDelimited)
                            {
                                ClientAPI = reader.ReadString();
                            }
                            else
                            {
                                throw new global::PlayerIOClient.Internal.MPB.InvalidProtocolBufferException.InvalidTypeException(5, "ClientAPI");
                            }
                            break;
                        case 6:
                            if (type == global::PlayerIOClient.Internal.MPB.WireFormat.WireType.LengthDelimited)
                            {
                                if (ClientInfo == null) ClientInfo = new List<global::PlayerIOClient.Internal.MessageModule.Proto1_Sizecache_ClientInfo>();
                                // Each field-6 occurrence decodes into a fresh ClientInfo
                                // instance, which is appended in arrival order.
                                ClientInfo.Add(reader.ReadMessage<global::PlayerIOClient.Internal.MessageModule.Proto1_Sizecache_ClientInfo>(new global::PlayerIOClient.Internal.MessageModule.Proto1_Sizecache_ClientInfo()));
                            }
                            else
                            {
                                throw new global::PlayerIOClient.Internal.MPB.InvalidProtocolBufferException.InvalidTypeException(6, "ClientInfo");
                            }
                            break;

                        default:
                            reader.Skip(tag, type);
                            break;
                    }
                }
            }

            /// <summary>
            /// Mirrors Serialize branch for branch, including skipping null list entries. Any
            /// condition changed in one method must change in the other, or the computed size stops
            /// matching the bytes written.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if(cachedSizeId == sizeCacheId) return cachedSize ?? 0;
                int size = 0;

                if (gameId != null) {
                    size += global::PlayerIOClient.Internal.MPB.ControlMessage .GetTagSize(1);
                    size += global::PlayerIOClient.Internal.MPB.ControlMessage .GetStringSize(gameId);
                }
                if (usernameOrEmail != null) {
                    size += global::PlayerIOClient.Internal.MPB.ControlMessage .GetTagSize(2);
                    size += global::PlayerIOClient.Internal.MPB.ControlMessage .GetStringSize(usernameOrEmail);
                }
                if (password != null) {
                    size += global::PlayerIOClient.Internal.MPB.ControlMessage .GetTagSize(3);
                    size += global::PlayerIOClient.Internal.MPB.ControlMessage .GetStringSize(password);
                }
                if (playerInsightSegments != null && playerInsightSegments.Count > 0) {
                    foreach (var i in playerInsightSegments) {
                        if (i != null) {
                            size += global::PlayerIOClient.Internal.MPB.ControlMessage.GetTagSize(4);
                            size += global::PlayerIOClient.Internal.MPB.ControlMessage.GetStringSize(i);
                    } }
                }
                if (clientAPI != null) {
                    size += global::PlayerIOClient.Internal.MPB.ControlMessage .GetTagSize(5);
                    size += global::PlayerIOClient.Internal.MPB.ControlMessage .GetStringSize(clientAPI);
                }
                if (clientInfo != null && clientInfo.Count > 0) {
                    foreach (var i in clientInfo) {
                        if (i != null) {
                            size += global::PlayerIOClient.Internal.MPB.ControlMessage.GetTagSize(6);
                            // The nested size is requested with the same token, so each
                            // ClientInfo's own cache is keyed to this sizing pass.
                            size += global::PlayerIOClient.Internal.MPB.ControlMessage.GetMessageSize(i, sizeCacheId);
                    } }
                }

                // Stored after the full sum. A later call with this token returns this value
                // without walking the lists again.
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Sign-in response body. It holds token, user id, a branding flag, a redirect-map string,
        /// a partner id and one optional nested insight-state message, as fields 1–6.
        /// </summary>
        public class Proto1_Sizecache_AuthenticateResult : global::PlayerIOClient.Internal.MPB.IMessage
        {
            object cachedSizeId;
            int? cachedSize;

            public Proto1_Sizecache_AuthenticateResult()
            {
            }

            string token;

            public string Token
            {
                set
                {
                    token = value;
                }
                get
                {
                    return token;
                }
            }

            string userId;


            public string UserId
            {
                set
                {
                    userId=value;
                }
                get
                {
                    return userId;
                }
            }

            /// <summary>
            /// Defaults to false. The flag is only written when true, so an absent field 3 reads
            /// back as false.
            /// </summary>
            bool showBranding;


            public bool ShowBranding
            {
                set
                {
                    showBranding=value;
                }
                get
                {
                    return showBranding;
                }
            }

            string gameFSRedirectMap;


            public string GameFSRedirectMap
            {
                set
                {
                    gameFSRedirectMap=value;
                }
                get
                {
                    return gameFSRedirectMap;
                }
            }

            string partnerId;


            public string PartnerId
            {
                set
                {
                    partnerId=value;
                }
                get
                {
                    return partnerId;
                }
            }

            /// <summary>
            /// A single nested message, not a list. It stays null when field 6 is absent from the
            /// input.
            /// </summary>
            Proto1_Sizecache_PlayerInsightState playerInsightState;


            public Proto1_Sizecache_PlayerInsightState PlayerInsightState
            {
                set
                {
                    playerInsightState=value;
                }
                get
                {
                    return playerInsightState;
                }
            }

            /// <summary>
            /// Writes non-null strings, a true ShowBranding, and a non-null PlayerInsightState, in
            /// field order 1 to 6.
            /// </summary>
            public void Serialize(global::PlayerIOClient.Internal.MPB.MessageWriter writer, object sizeCacheId)
            {
                if (token != null)
                {
                    writer.WriteTag(1, global::PlayerIOClient.Internal.MPB.WireFormat.WireType.LengthDelimited);
                    writer.WriteString(token);
                }
                if (userId != null)
                {
                    writer.WriteTag(2, global::PlayerIOClient.Internal.MPB.WireFormat.WireType.LengthDelimited);
                    writer.WriteString(userId);
                }
                // False is the default and is omitted. True is written as field 3 with the Varint
                // wire type.
                if (showBranding != false)
                {
                    writer.WriteTag(3, global::PlayerIOClient.Internal.MPB.WireFormat.WireType.Varint);
                    writer.WriteBool(showBranding);
                }
                if (gameFSRedirectMap != null)
                {
                    writer.WriteTag(4, global::PlayerIOClient.Internal.MPB.WireFormat.WireType.LengthDelimited);
                    writer.WriteString(gameFSRedirectMap);
                }
                if (partnerId != null)
                {
                    writer.WriteTag(5, global::PlayerIOClient.Internal.MPB.WireFormat.WireType.LengthDelimited);
                    writer.WriteString(partnerId);
                }
                // The nested state uses the shared sizeCacheId for the same reason as the nested
                // client-info entries in the request.
                if (playerInsightState != null) {
                    writer.WriteTag(6, global::PlayerIOClient.Internal.MPB.WireFormat.WireType.LengthDelimited);
                    writer.WriteMessage(playerInsightState, sizeCacheId);
                }
            }

            /// <summary>
            /// Decodes the response the channel returns for method 400. Field 3 must arrive as a
            /// Varint and every other known field as LengthDelimited.
            /// </summary>
            public void Deserialize(global::PlayerIOClient.Internal.MPB.MessageReader reader)
            {
                int tag;
                global::PlayerIOClient.Internal.MPB.WireFormat.WireType type;

                while (reader.ReadHeader(out tag, out type))
                {
                     switch(tag)
                    {
                        case 1:
                            if (type == global::PlayerIOClient.Internal.MPB.WireFormat.WireType.LengthDelimited)
                            {
                                Token = reader.ReadString();
                            }
                            else
                            {
                                throw new global::PlayerIOClient.Internal.MPB.InvalidProtocolBufferException.InvalidTypeException(1, "Token");
                            }
                            break;
                        case 2:
                            if (type == global::PlayerIOClient.Internal.MPB.WireFormat.WireType.LengthDelimited)
                            {
                                UserId = reader.ReadString();
                            }
                            else
                            {
                                throw new global::PlayerIOClient.Internal.MPB.InvalidProtocolBufferException.InvalidTypeException(2, "UserId");
                            }
                            break;
                        case 3:
                            if (type == global::PlayerIOClient.Internal.MPB.WireFormat.WireType.Varint)
                            {
                                ShowBranding = reader.ReadBool();
                            }
                            else
                            {
                                throw new global::PlayerIOClient.Internal.MPB.InvalidProtocolBufferException.InvalidTypeException(3, "ShowBranding");
                            }
                            break;
                        case 4:
                            if (type == global::PlayerIOClient.Internal.MPB.WireFormat.WireType.LengthDelimited)
                            {
                                GameFSRedirectMap = reader.ReadString();
                            }
                            else
                            {
                                throw new global::PlayerIOClient.Internal.MPB.InvalidProtocolBufferException.InvalidTypeException(4, "GameFSRedirectMap");
                            }
                            break;
                        case 5:
                            if (type == global::PlayerIOClient.Internal.MPB.WireFormat.WireType.LengthDelimited)
                            {
                                PartnerId = reader.ReadString();
                            }
                            else
                            {
                                throw new global::PlayerIOClient.Internal.MPB.InvalidProtocolBufferException.InvalidTypeException(5, "PartnerId");
                            }
                            break;
                        case 6:
                            if (type == global::PlayerIOClient.Internal.MPB.WireFormat.WireType.LengthDelimited)
                            {
                                // Each field-6 occurrence replaces any earlier PlayerInsightState
                                // with a newly decoded instance. Occurrences are not merged.
                                PlayerInsightState = reader.ReadMessage<global::PlayerIOClient.Internal.MessageModule.Proto1_Sizecache_PlayerInsightState>(new global::PlayerIOClient.Internal.MessageModule.Proto1_Sizecache_PlayerInsightState());
                            }
                            else
                            {
                                throw new global::PlayerIOClient.Internal.MPB.InvalidProtocolBufferException.InvalidTypeException(6, "PlayerInsightState");
                            }
                            break;

                        default:
                            reader.Skip(tag, type);
                            break;
                    }
                }
            }

            /// <summary>
            /// Keeps the same include and skip rules as Serialize: non-null strings, a true flag, a
            /// non-null nested state.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if(cachedSizeId == sizeCacheId) return cachedSize ?? 0;
                int size = 0;

                if (token != null) {
                    size += global::PlayerIOClient.Internal.MPB.ControlMessage .GetTagSize(1);
                    size += global::PlayerIOClient.Internal.MPB.ControlMessage .GetStringSize(token);
                }
                if (userId != null) {
                    size += global::PlayerIOClient.Internal.MPB.ControlMessage .GetTagSize(2);
                    size += global::PlayerIOClient.Internal.MPB.ControlMessage .GetStringSize(userId);
                }
                // Counted only when true, matching the write side. With every field at its
                // default, the total stays 0.
                if (showBranding != false) {
                    size += global::PlayerIOClient.Internal.MPB.ControlMessage .GetTagSize(3);
                    size += global::PlayerIOClient.Internal.MPB.ControlMessage .GetBoolSize(showBranding);
                }
                if (gameFSRedirectMap != null) {
                    size += global::PlayerIOClient.Internal.MPB.ControlMessage .GetTagSize(4);
                    size += global::PlayerIOClient.Internal.MPB.ControlMessage .GetStringSize(gameFSRedirectMap);
                }
                if (partnerId != null) {
                    size += global::PlayerIOClient.Internal.MPB.ControlMessage .GetTagSize(5);
                    size += global::PlayerIOClient.Internal.MPB.ControlMessage .GetStringSize(partnerId);
                }
                    if (playerInsightState != null) {
                        size += global::PlayerIOClient.Internal.MPB.ControlMessage.GetTagSize(6);
                        size += global::PlayerIOClient.Internal.MPB.ControlMessage.GetMessageSize(playerInsightState, sizeCacheId);
                    }

                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Wraps method 400 for any caller-chosen result type T. A subclass supplies Convert to map
        /// the decoded result, and both Call and CallAsync return or deliver the converted value.
        /// </summary>
        public abstract class AuthenticateMessages<T>
        {
            public MessageModule Channel;
            bool inUse = false;
            /// <summary>
            /// The typed callback that success invokes with the output of Convert.
            /// </summary>
            Callback<T> onSuccess;
            public string GameId;
            public string UsernameOrEmail;
            public string Password;
            public List<string> PlayerInsightSegments;
            public string ClientAPI;
            /// <summary>
            /// Supplied as a string dictionary. Each call converts it through
            /// ClientInfoModule.Convert into the list of ClientInfo messages the request carries.
            /// </summary>
            public Dictionary<string, string> ClientInfo;

            /// <summary>
            /// Maps the decoded result to T. It runs on both the blocking and the callback paths,
            /// so subclasses see every successful response.
            /// </summary>
            public abstract T Convert(Proto1_Sizecache_AuthenticateResult output);

            /// <summary>
            /// Blocking variant. It builds the request from the current public fields, waits for
            /// the channel's result, and returns Convert of it. It does not consult inUse.
            /// </summary>
            public T Call()
            {
                return Convert(Channel.Call<Proto1_Sizecache_AuthenticateRequest, Proto1_Sizecache_AuthenticateResult, PlayerIOError>(400, new Proto1_Sizecache_AuthenticateRequest()
                {
                    GameId = this.GameId,
                    UsernameOrEmail = this.UsernameOrEmail,
                    Password = this.Password,
                    PlayerInsightSegments = this.PlayerInsightSegments,
                    ClientAPI = this.ClientAPI,
                    ClientInfo = ClientInfoModule.Convert(this.ClientInfo),
                }));
            }

            /// <summary>
            /// Same request as Call but delivered through callbacks. It can be used only once per
            /// instance, because inUse is set here and never cleared in this class.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                if (!inUse)
                {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call<Proto1_Sizecache_AuthenticateRequest, Proto1_Sizecache_AuthenticateResult, PlayerIOError>(400, new Proto1_Sizecache_AuthenticateRequest()
                    {
                        GameId = this.GameId,
                        UsernameOrEmail = this.UsernameOrEmail,
                        Password = this.Password,
                        PlayerInsightSegments = this.PlayerInsightSegments,
                        ClientAPI = this.ClientAPI,
                        ClientInfo = ClientInfoModule.Convert(this.ClientInfo),
                    }, success, onError);
                }
                else
                {
                    // Reached when CallAsync is repeated on the same instance. The first request's
                    // stored callback is left in place.
                    throw new Exception("Caller already in use");
                }
            }

            /// <summary>
            /// Convert always runs, even when onSuccess is null, so its effects happen regardless
            /// of whether a callback was given.
            /// </summary>
            void success(Proto1_Sizecache_AuthenticateResult output)
            {
                T result = Convert(output);

                if (onSuccess != null)
                {
                    onSuccess(result);
                }
            }

        }

        public partial class Proto1_Sizecache_SimpleRegisterRequest : global::PlayerIOClient.Internal.MPB.IMessage
        {
            object cachedSizeId;
            int cachedSize;

            /// <summary>
            /// Registration request fields: GameId 1, Username 2, Password 3, Email 4, ExtraData 5,
            /// CaptchaKey 6, CaptchaValue 7, PartnerId 8, PlayerInsightSegments 9, ClientAPI 10,
            /// ClientInfo 11.
            /// </summary>
            string gameId;
            public string GameId
            {
                set { gameId = value; }
                get { return gameId; }
            }

            string username;
            public string Username
            {
                set { username = value; }
                get { return username; }
            }

            string password;
            public string Password
            {
                set { password = value; }
                get { return password; }
            }

            string email;
            public string Email
            {
                set { email = value; }
                get { return email; }
            }

            string captchaKey;
            public string CaptchaKey
            {
                set { captchaKey = value; }
                get { return captchaKey; }
            }

            string captchaValue;
            public string CaptchaValue
            {
                set { captchaValue = value; }
                get { return captchaValue; }
            }

            /// <summary>
            /// A list of ClientInfo messages encoded as field 5. Null entries in it are skipped
            /// when writing.
            /// </summary>
            List<global::PlayerIOClient.Internal.MessageModule.Proto1_Sizecache_ClientInfo> extraData;
            public List<global::PlayerIOClient.Internal.MessageModule.Proto1_Sizecache_ClientInfo> ExtraData
            {
                set { extraData = value; }
                get { return extraData; }
            }

            string partnerId;
            public string PartnerId
            {
                set { partnerId = value; }
                get { return partnerId; }
            }

            List<string> playerInsightSegments;
            public List<string> PlayerInsightSegments
            {
                set { playerInsightSegments = value; }
                get { return playerInsightSegments; }
            }

            string clientAPI;
            public string ClientAPI
            {
                set { clientAPI = value; }
                get { return clientAPI; }
            }

            List<global::PlayerIOClient.Internal.MessageModule.Proto1_Sizecache_ClientInfo> clientInfo;
            public List<global::PlayerIOClient.Internal.MessageModule.Proto1_Sizecache_ClientInfo> ClientInfo
            {
                set { clientInfo = value; }
                get { return clientInfo; }
            }

            /// <summary>
            /// Fields are written in the order of the statements, not by number: 6 and 7 come
            /// before 5. Each value is identified by its tag, so the position in the stream does
            /// not matter. Null strings and null or empty lists are omitted.
            /// </summary>
            public void Serialize(global::PlayerIOClient.Internal.MPB.MessageWriter writer, object sizeCacheId)
            {
                if (gameId != null)
                {
                    writer.WriteTag(1, global::PlayerIOClient.Internal.MPB.WireFormat.WireType.LengthDelimited);
                    writer.WriteString(gameId);
                }
                if (username != null)
                {
                    writer.WriteTag(2, global::PlayerIOClient.Internal.MPB.WireFormat.WireType.LengthDelimited);
                    writer.WriteString(username);
                }
                if (password != null)
                {
                    writer.WriteTag(3, global::PlayerIOClient.Internal.MPB.WireFormat.WireType.LengthDelimited);
                    writer.WriteString(password);
                }
                if (email != null)
                {
                    writer.WriteTag(4, global::PlayerIOClient.Internal.MPB.WireFormat.WireType.LengthDelimited);
                    writer.WriteString(email);
                }
                // Written as field 6, before ExtraData's field 5.
                if (captchaKey != null)
                {
                    writer.WriteTag(6, global::PlayerIOClient.Internal.MPB.WireFormat.WireType.LengthDelimited);
                    writer.WriteString(captchaKey);
                }
                if (captchaValue != null)
                {
                    writer.WriteTag(7, global::PlayerIOClient.Internal.MPB.WireFormat.WireType.LengthDelimited);
                    writer.WriteString(captchaValue);
                }
                // One field-5 entry per non-null element. Nested messages get the shared
                // sizeCacheId so their cached sizes apply.
                if (extraData != null && extraData.Count > 0)
                {
                    foreach (var i in extraData) {
                        if (i != null) {
                            writer.WriteTag(5, global::PlayerIOClient.Internal.MPB.WireFormat.WireType.LengthDelimited);
                            writer.WriteMessage(i, sizeCacheId);
                    } }
                }
                if (partnerId != null)
                {
                    writer.WriteTag(8, global::PlayerIOClient.Internal.MPB.WireFormat.WireType.LengthDelimited);
                    writer.WriteString(partnerId);
                }
                // Segments use field 9 here, unlike field 4 in the sign-in request. Each non-null
                // string gets its own tag.
                if (playerInsightSegments != null && playerInsightSegments.Count > 0)
                {
                    foreach (var i in playerInsightSegments) {
                        if (i != null) {
                            writer.WriteTag(9, global::PlayerIOClient.Internal.MPB.WireFormat.WireType.LengthDelimited);
                            writer.WriteString(i);
                    } }
                }
                if (clientAPI != null)
                {
                    writer.WriteTag(10, global::PlayerIOClient.Internal.MPB.WireFormat.WireType.LengthDelimited);
                    writer.WriteString(clientAPI);
                }
                // Field 11, written last. Null entries are dropped, so a list of only nulls
                // encodes to nothing.
                if (clientInfo != null && clientInfo.Count > 0)
                {
                    foreach (var i in clientInfo) {
                        if (i != null) {
                            writer.WriteTag(11, global::PlayerIOClient.Internal.MPB.WireFormat.WireType.LengthDelimited);
                            writer.WriteMessage(i, sizeCacheId);
                    } }
                }
            }
        }
	}
}
