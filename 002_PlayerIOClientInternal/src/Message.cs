/*
 * Supplies the encoding methods of the authenticate request, the complete authenticate response
 * and a caller for remote method 412. The request's Serialize, Deserialize and CalculateSize
 * follow the same six-field layout as the quick-connect request, except that field 2 is UserId and
 * field 3 is GameAuthToken. The response adds a boolean and a nested PlayerInsightState message to
 * its strings. APIAuthenticateCaller copies its public fields into a new request, turns its
 * ClientInfo dictionary into the list form the request carries, sends it through Channel and maps
 * the reply with Convert.
 */
using System;
using PlayerIOClient.Internal.MPB;

namespace PlayerIOClient.Internal
{
    public abstract partial class Message
    {
        public partial class APIAuthenticateRequest : IMessageSerializer
        {
            /// <summary>
            /// Writes fields 1 to 6 in number order, each only when set. These conditions must
            /// match CalculateSize field for field, or a length prefix computed from the size would
            /// disagree with the bytes actually written.
            /// </summary>
            public void Serialize(IMessageWriter writer, object sizeCacheId)
            {
                if (GameId != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(GameId);
                }
                if (UserId != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(UserId);
                }
                if (GameAuthToken != null)
                {
                    writer.WriteTag(3, WireType.LengthDelimited);
                    writer.WriteString(GameAuthToken);
                }
                // Writes one field-4 entry per non-null segment. Nulls and an empty or null list
                // produce no bytes.
                if (PlayerInsightSegments != null)
                    if (PlayerInsightSegments.Count > 0)
                        foreach (string elem in PlayerInsightSegments)
                            if (elem != null)
                            {
                                writer.WriteTag(4, WireType.LengthDelimited);
                                writer.WriteString(elem);
                            }
                if (ClientAPI != null)
                {
                    writer.WriteTag(5, WireType.LengthDelimited);
                    writer.WriteString(ClientAPI);
                }
                // Each non-null KeyValuePair is written as a length-delimited nested message.
                // sizeCacheId travels along so its size is taken from the same pass.
                if (ClientInfo != null)
                    if (ClientInfo.Count > 0)
                        foreach (Message.KeyValuePair elem in ClientInfo)
                            if (elem != null)
                            {
                                writer.WriteTag(6, WireType.LengthDelimited);
                                writer.WriteMessage(elem, sizeCacheId);
                            }
            }
            public void Deserialize(IMessageReader reader)
            {
                int field_number;
                WireType wire_type;
                // The loop ends when ReadHeader returns false. Wire types are enforced per field
                // and unknown fields are skipped. Lists are created on first use and appended to,
                // so decoding into an object that already holds entries adds to them rather than
                // replacing them.
                while (reader.ReadHeader(out field_number, out wire_type))
                    switch (field_number)
                    {
                        case 1:
                            if (wire_type != WireType.LengthDelimited)
                                throw new ProtocolException.InvalidWireTypeException(1, "GameId");
                            GameId = reader.ReadString();
                            break;
                        case 2:
                            if (wire_type != WireType.LengthDelimited)
                                throw new ProtocolException.InvalidWireTypeException(2, "UserId");
                            UserId = reader.ReadString();
                            break;
                        case 3:
                            if (wire_type != WireType.LengthDelimited)
                                throw new ProtocolException.InvalidWireTypeException(3, "GameAuthToken");
                            GameAuthToken = reader.ReadString();
                            break;
                        case 4:
                            if (wire_type != WireType.LengthDelimited)
                                throw new ProtocolException.InvalidWireTypeException(4, "PlayerInsightSegments");
                            // Creating the list only here keeps it null when field 4 never
                            // arrives, mirroring Serialize's treatment of null.
                            if (PlayerInsightSegments == null)
                                PlayerInsightSegments = new System.Collections.Generic.List<string>();
                            PlayerInsightSegments.Add(reader.ReadString());
                            break;
                        case 5:
                            if (wire_type != WireType.LengthDelimited)
                                throw new ProtocolException.InvalidWireTypeException(5, "ClientAPI");
                            ClientAPI = reader.ReadString();
                            break;
                        case 6:
                            // ClientInfo entries must be length-delimited. Each one is read into a
                            // fresh KeyValuePair and appended.
                            if (wire_type != WireType.LengthDelimited)
                                throw new ProtocolException.InvalidWireTypeException(6, "ClientInfo");
                            if (ClientInfo == null)
                                ClientInfo = new System.Collections.Generic.List<Message.KeyValuePair>();
                            ClientInfo.Add(reader.ReadMessage<KeyValuePair>(new KeyValuePair()));
                            break;
                        default:
                            reader.Skip(field_number, wire_type);
                            break;
                    }
            }
            public int CalculateSize(object sizeCacheId)
            {
                // The cache hits only for the identical sizeCacheId object. Mutating the request
                // and asking again with the same id returns the earlier total.
                if (cachedSizeId == sizeCacheId) return cachedSize;

                int size = 0;
                if (GameId != null)
                    size += MessageWriter.GetTagSize(1) + MessageWriter.GetStringSize(GameId);
                if (UserId != null)
                    size += MessageWriter.GetTagSize(2) + MessageWriter.GetStringSize(UserId);
                if (GameAuthToken != null)
                    size += MessageWriter.GetTagSize(3) + MessageWriter.GetStringSize(GameAuthToken);
                // Segments are sized one tag plus one string each. For two non-null segments and
                // one null, two field-4 terms are added.
                if (PlayerInsightSegments != null)
                    if (PlayerInsightSegments.Count > 0)
                        foreach (string elem in PlayerInsightSegments)
                            if (elem != null)
                                size += MessageWriter.GetTagSize(4) + MessageWriter.GetStringSize(elem);
                if (ClientAPI != null)
                    size += MessageWriter.GetTagSize(5) + MessageWriter.GetStringSize(ClientAPI);
                // Nested sizes use the same sizeCacheId so each KeyValuePair's cached size belongs
                // to this pass. Null entries are skipped as in Serialize.
                if (ClientInfo != null)
                    if (ClientInfo.Count > 0)
                        foreach (Message.KeyValuePair elem in ClientInfo)
                            if (elem != null)
                                size += MessageWriter.GetTagSize(6) + MessageWriter.GetMessageSize(elem, sizeCacheId);

                // Recorded only after every field is summed, so a partial total is never cached.
                cachedSizeId = sizeCacheId;
                cachedSize = size;

                return size;
            }
        }

        /// <summary>
        /// Response of method 412. Field numbers: 1 Token, 2 UserId, 3 ShowBranding (varint bool),
        /// 4 GameFSRedirectMap, 5 PlayerInsightState (nested message).
        /// </summary>
        public class APIAuthenticateResponse : IMessageSerializer
        {
            /// <summary>
            /// Same size-cache pair as the other messages, keyed by the reference of the last
            /// sizeCacheId.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;
            public string Token { get; set; }
            public string UserId { get; set; }
            public bool ShowBranding { get; set; }
            public string GameFSRedirectMap { get; set; }
            public Message.PlayerInsightState PlayerInsightState { get; set; }

            public void Serialize(IMessageWriter writer, object sizeCacheId)
            {
                if (Token != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Token);
                }
                if (UserId != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(UserId);
                }
                // A false flag is not written at all, and a fresh reader-side object already holds
                // false, so only true needs encoding.
                if (ShowBranding)
                {
                    writer.WriteTag(3, WireType.Varint);
                    writer.WriteBool(ShowBranding);
                }
                if (GameFSRedirectMap != null)
                {
                    writer.WriteTag(4, WireType.LengthDelimited);
                    writer.WriteString(GameFSRedirectMap);
                }
                // Nested message written length-delimited, with sizeCacheId passed through so its
                // size matches the one CalculateSize counted.
                if (PlayerInsightState != null)
                {
                    writer.WriteTag(5, WireType.LengthDelimited);
                    writer.WriteMessage(PlayerInsightState, sizeCacheId);
                }
            }
            public void Deserialize(IMessageReader reader)
            {
                int field_number;
                WireType wire_type;
                // Reads until ReadHeader returns false. Fields missing from the input keep their
                // prior values, and unknown fields are skipped.
                while (reader.ReadHeader(out field_number, out wire_type))
                    switch (field_number)
                    {
                        case 1:
                            if (wire_type != WireType.LengthDelimited)
                                throw new ProtocolException.InvalidWireTypeException(1, "Token");
                            Token = reader.ReadString();
                            break;
                        case 2:
                            if (wire_type != WireType.LengthDelimited)
                                throw new ProtocolException.InvalidWireTypeException(2, "UserId");
                            UserId = reader.ReadString();
                            break;
                        case 3:
                            // ShowBranding must arrive as a varint. Any other wire type throws
                            // rather than being skipped.
                            if (wire_type != WireType.Varint)
                                throw new ProtocolException.InvalidWireTypeException(3, "ShowBranding");
                            ShowBranding = reader.ReadBool();
                            break;
                        case 4:
                            if (wire_type != WireType.LengthDelimited)
                                throw new ProtocolException.InvalidWireTypeException(4, "GameFSRedirectMap");
                            GameFSRedirectMap = reader.ReadString();
                            break;
                        case 5:
                            if (wire_type != WireType.LengthDelimited)
                                throw new ProtocolException.InvalidWireTypeException(5, "PlayerInsightState");
                            // A new PlayerInsightState is decoded each time. If field 5 appears
                            // twice, the later one replaces the earlier rather than being merged.
                            PlayerInsightState = reader.ReadMessage<PlayerInsightState>(new PlayerInsightState());
                            break;
                        default:
                            reader.Skip(field_number, wire_type);
                            break;
                    }
            }
            public int CalculateSize(object sizeCacheId)
            {
                // Reference comparison on the cache id, as in the other messages.
                if (cachedSizeId == sizeCacheId) return cachedSize;

                int size = 0;
                if (Token != null)
                    size += MessageWriter.GetTagSize(1) + MessageWriter.GetStringSize(Token);
                if (UserId != null)
                    size += MessageWriter.GetTagSize(2) + MessageWriter.GetStringSize(UserId);
                // Mirrors the Serialize condition, so false adds zero bytes. Example: Token set,
                // ShowBranding true and the rest null give GetTagSize(1) + GetStringSize(Token) +
                // GetTagSize(3) + GetBoolSize(true).
                if (ShowBranding)
                    size += MessageWriter.GetTagSize(3) + MessageWriter.GetBoolSize(ShowBranding);
                if (GameFSRedirectMap != null)
                    size += MessageWriter.GetTagSize(4) + MessageWriter.GetStringSize(GameFSRedirectMap);
                // Nested size is counted only when PlayerInsightState is non-null, matching the
                // Serialize check.
                if (PlayerInsightState != null)
                    size += MessageWriter.GetTagSize(5) + MessageWriter.GetMessageSize(PlayerInsightState, sizeCacheId);

                cachedSizeId = sizeCacheId;
                cachedSize = size;

                return size;
            }
        }

        /// <summary>
        /// Abstract caller for method 412, and a subclass provides Convert. A new request is built
        /// from the public fields on every call. PlayerInsightSegments is assigned by reference, so
        /// the request shares that list with this caller.
        /// </summary>
        public abstract class APIAuthenticateCaller<T>
        {
            public PlayerIOClient.Internal.Message Channel;
            /// <summary>
            /// Set once by CallAsync and never cleared in this class, which limits each instance to
            /// a single asynchronous call.
            /// </summary>
            bool inUse;
            Callback<T> onSuccess;

            public string GameId;
            public string UserId;
            public string GameAuthToken;
            public System.Collections.Generic.List<string> PlayerInsightSegments;
            public string ClientAPI;
            /// <summary>
            /// Kept as a dictionary here. Converter.Convert turns it into the
            /// List&lt;KeyValuePair&gt; the request field expects, once per call.
            /// </summary>
            public System.Collections.Generic.Dictionary<string, string> ClientInfo;

            /// <summary>
            /// Synchronous path: calls method 412 through Channel and returns Convert of the
            /// response.
            /// </summary>
            public T Call()
            {
                return Convert(Channel.Call<APIAuthenticateRequest, APIAuthenticateResponse, PlayerIOError>(412, new APIAuthenticateRequest() { GameId = GameId, UserId = UserId, GameAuthToken = GameAuthToken, PlayerInsightSegments = PlayerInsightSegments, ClientAPI = ClientAPI, ClientInfo = Converter.Convert(ClientInfo) }));
            }
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                // A second CallAsync on the same instance throws before anything is sent. The flag
                // is set before Channel.Call, so the instance counts as used even if that call
                // then fails.
                if (inUse) throw new System.Exception("Caller already in use");
                inUse = true;
                this.onSuccess = onSuccess;
                // Only the success path is wrapped. onError is handed to Channel unchanged, so
                // errors bypass Convert.
                Channel.Call<APIAuthenticateRequest, APIAuthenticateResponse, PlayerIOError>(412, new APIAuthenticateRequest() { GameId = GameId, UserId = UserId, GameAuthToken = GameAuthToken, PlayerInsightSegments = PlayerInsightSegments, ClientAPI = ClientAPI, ClientInfo = Converter.Convert(ClientInfo) }, success, onError);
            }
            /// <summary>
            /// Converts first and then notifies. Convert runs even when onSuccess is null, and any
            /// exception it throws is not caught here.
            /// </summary>
            private void success(APIAuthenticateResponse output)
            {
                T result = Convert(output);
                if (onSuccess != null)
                    onSuccess(result);
            }
            /// <summary>
            /// Subclass hook that maps the raw authenticate response to T for both Call and
            /// CallAsync.
            /// </summary>
            public abstract T Convert(APIAuthenticateResponse output);
        }

    }
}
