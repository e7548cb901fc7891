/*
 * Defines the request message for the quick-connect call and the storage and accessors of its
 * response. The request holds four strings plus two repeated fields: PlayerInsightSegments as
 * strings and ClientInfo as nested KeyValuePair messages. Every list entry is written as its own
 * tagged field and read back by appending. Serialize and CalculateSize test the same fields under
 * the same conditions, so the computed size matches the bytes written. The response exposes its
 * token, user id, branding flag, redirect map and partner id through properties that read and
 * write private fields directly.
 */
using PlayerIOClient.Internal.MPB;

namespace PlayerIOClient.Internal
{
    public abstract partial class Message
    {
        /// <summary>
        /// Field numbers: 1 GameId, 2 AccessToken, 3 PartnerId, 4 PlayerInsightSegments (repeated),
        /// 5 ClientAPI, 6 ClientInfo (repeated nested message).
        /// </summary>
        public class APIQuickConnectRequest : IMessageSerializer
        {
            private object cachedSizeId;
            private int cachedSize;
            public string GameId { get; set; }
            public string PartnerId { get; set; }
            public string AccessToken { get; set; }
            public System.Collections.Generic.List<string> PlayerInsightSegments { get; set; }
            public string ClientAPI { get; set; }
            public System.Collections.Generic.List<Message.KeyValuePair> ClientInfo { get; set; }

            /// <summary>
            /// Fields are written in field-number order, so AccessToken (2) comes before PartnerId
            /// (3) even though the properties are declared the other way round. The numbers, not
            /// the declaration order, are what the reader matches on.
            /// </summary>
            public void Serialize(IMessageWriter writer, object sizeCacheId)
            {
                if (GameId != null)
                {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(GameId);
                }
                if (AccessToken != null)
                {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(AccessToken);
                }
                if (PartnerId != null)
                {
                    writer.WriteTag(3, WireType.LengthDelimited);
                    writer.WriteString(PartnerId);
                }
                // Each non-null segment becomes a separate field-4 entry, and null entries are
                // dropped. A list ["a", null, "b"] therefore goes out as two entries and reads
                // back as a two-item list. A null or empty list writes nothing.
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
                // Same rule for ClientInfo: one field-6 entry per non-null KeyValuePair, and
                // nothing for a null or empty list.
                if (ClientInfo != null)
                    if (ClientInfo.Count > 0)
                        foreach (Message.KeyValuePair elem in ClientInfo)
                            if (elem != null)
                            {
                                writer.WriteTag(6, WireType.LengthDelimited);
                                // The nested message is length-delimited. sizeCacheId is passed on
                                // so the nested size comes from the same cache pass that
                                // CalculateSize uses.
                                writer.WriteMessage(elem, sizeCacheId);
                            }
            }
            public void Deserialize(IMessageReader reader)
            {
                int field_number;
                WireType wire_type;
                // Same decoding loop as the other messages. A wire-type mismatch throws, an
                // unknown field number is skipped, and a scalar field seen twice keeps the last
                // value.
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
                                throw new ProtocolException.InvalidWireTypeException(2, "AccessToken");
                            AccessToken = reader.ReadString();
                            break;
                        case 3:
                            if (wire_type != WireType.LengthDelimited)
                                throw new ProtocolException.InvalidWireTypeException(3, "PartnerId");
                            PartnerId = reader.ReadString();
                            break;
                        case 4:
                            if (wire_type != WireType.LengthDelimited)
                                throw new ProtocolException.InvalidWireTypeException(4, "PlayerInsightSegments");
                            // The list is created on the first field-4 entry, so it stays null
                            // when the input has none, which matches what Serialize emits for a
                            // null or empty list. An existing list is appended to, not replaced.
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
                            if (wire_type != WireType.LengthDelimited)
                                throw new ProtocolException.InvalidWireTypeException(6, "ClientInfo");
                            if (ClientInfo == null)
                                ClientInfo = new System.Collections.Generic.List<Message.KeyValuePair>();
                            // Each field-6 entry is decoded into a new KeyValuePair instance and
                            // appended in arrival order.
                            ClientInfo.Add(reader.ReadMessage<KeyValuePair>(new KeyValuePair()));
                            break;
                        default:
                            reader.Skip(field_number, wire_type);
                            break;
                    }
            }
            public int CalculateSize(object sizeCacheId)
            {
                // Reference comparison: the stored size is returned only when the identical
                // sizeCacheId object is passed again.
                if (cachedSizeId == sizeCacheId) return cachedSize;

                int size = 0;
                if (GameId != null)
                    size += MessageWriter.GetTagSize(1) + MessageWriter.GetStringSize(GameId);
                if (AccessToken != null)
                    size += MessageWriter.GetTagSize(2) + MessageWriter.GetStringSize(AccessToken);
                if (PartnerId != null)
                    size += MessageWriter.GetTagSize(3) + MessageWriter.GetStringSize(PartnerId);
                // Counts one tag plus string size per non-null segment, skipping nulls exactly as
                // Serialize does. For ["a", null, "b"] that is two field-4 terms.
                if (PlayerInsightSegments != null)
                    if (PlayerInsightSegments.Count > 0)
                        foreach (string elem in PlayerInsightSegments)
                            if (elem != null)
                                size += MessageWriter.GetTagSize(4) + MessageWriter.GetStringSize(elem);
                if (ClientAPI != null)
                    size += MessageWriter.GetTagSize(5) + MessageWriter.GetStringSize(ClientAPI);
                // Nested entries are sized with GetMessageSize under the same sizeCacheId, so
                // their own caches line up with this pass. Null entries are skipped as in
                // Serialize.
                if (ClientInfo != null)
                    if (ClientInfo.Count > 0)
                        foreach (Message.KeyValuePair elem in ClientInfo)
                            if (elem != null)
                                size += MessageWriter.GetTagSize(6) + MessageWriter.GetMessageSize(elem, sizeCacheId);

                // Stored after the full sum, so a later call with this id returns the total
                // without walking the lists again.
                cachedSizeId = sizeCacheId;
                cachedSize = size;

                return size;
            }
        }

        public partial class APIQuickConnectResponse : IMessageSerializer
        {
            /// <summary>
            /// Private storage for the response. Each property below reads and writes one of these
            /// fields directly, with no checks or conversions.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;
            private string token;
            private string userId;
            /// <summary>
            /// Holds false until set.
            /// </summary>
            private bool showBranding;
            private string gameFSRedirectMap;
            private string partnerId;
            private string authenticationMethod;
            private Message.PlayerInsightState playerInsightState;

            public string Token
            {
                get { return token; }
                set { token = value; }
            }
            public string UserId
            {
                get { return userId; }
                set { userId = value; }
            }
            public bool ShowBranding
            {
                get { return showBranding; }
                set { showBranding = value; }
            }
            public string GameFSRedirectMap
            {
                get { return gameFSRedirectMap; }
                set { gameFSRedirectMap = value; }
            }
            public string PartnerId
            {
                get { return partnerId; }
                set { partnerId = value; }
            }
        }

    }
}
