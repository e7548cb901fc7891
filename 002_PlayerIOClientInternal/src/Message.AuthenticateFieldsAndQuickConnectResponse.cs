/*
 * Message's key-value and player insight messages, the fields of APIAuthenticateRequest, and the
 * last properties and the serialization of APIQuickConnectResponse.
 */
using PlayerIOClient.Internal.MPB;

namespace PlayerIOClient.Internal {
    public abstract partial class Message {
        /// <summary>
        /// Key and value, the same message as identifier76.identifier87.
        /// </summary>
        public class KeyValuePair : identifier76.identifier87 { }

        /// <summary>
        /// Player insight state, the same message as identifier76.identifier97.
        /// </summary>
        public class PlayerInsightState : identifier76.identifier97 { }

        public partial class APIAuthenticateRequest {
            private object cachedSizeId;
            private int cachedSize;
            private string gameId = null;
            private string userId = null;
            private string gameAuthToken = null;
            private System.Collections.Generic.List<string> playerInsightSegments;
            private string clientAPI = null;
            private System.Collections.Generic.List<Message.KeyValuePair> clientInfo;
            public string GameId { get { return gameId; } set { gameId = value; } }
            public string UserId { get { return userId; } set { userId = value; } }
            public string GameAuthToken { get { return gameAuthToken; } set { gameAuthToken = value; } }
            public System.Collections.Generic.List<string> PlayerInsightSegments { get { return playerInsightSegments; } set { playerInsightSegments = value; } }
            public string ClientAPI { get { return clientAPI; } set { clientAPI = value; } }
            public System.Collections.Generic.List<Message.KeyValuePair> ClientInfo { get { return clientInfo; } set { clientInfo = value; } }
        }

        public partial class APIQuickConnectResponse {
            public string AuthenticationMethod { get { return authenticationMethod; } set { authenticationMethod = value; } }
            public Message.PlayerInsightState PlayerInsightState { get { return playerInsightState; } set { playerInsightState = value; } }
            public void Serialize(IMessageWriter writer, object sizeCacheId) {
                if (Token != null) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Token);
                }
                if (UserId != null) {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(UserId);
                }
                if (ShowBranding != false) {
                    writer.WriteTag(3, WireType.Varint);
                    writer.WriteBool(ShowBranding);
                }
                if (GameFSRedirectMap != null) {
                    writer.WriteTag(4, WireType.LengthDelimited);
                    writer.WriteString(GameFSRedirectMap);
                }
                if (PartnerId != null) {
                    writer.WriteTag(5, WireType.LengthDelimited);
                    writer.WriteString(PartnerId);
                }
                if (AuthenticationMethod != null) {
                    writer.WriteTag(6, WireType.LengthDelimited);
                    writer.WriteString(AuthenticationMethod);
                }
                if (PlayerInsightState != null) {
                    writer.WriteTag(7, WireType.LengthDelimited);
                    writer.WriteMessage(PlayerInsightState, sizeCacheId);
                }
            }
            public void Deserialize(IMessageReader reader) {
                int __tag;
                WireType __wiretype;
                while (reader.ReadHeader(out __tag, out __wiretype)) {
                    switch (__tag) {
                        case 1:
                            if (__wiretype == WireType.LengthDelimited)
                                Token = reader.ReadString();
                            else
                                throw new ProtocolException.InvalidWireTypeException(1, "Token");
                            break;
                        case 2:
                            if (__wiretype == WireType.LengthDelimited)
                                UserId = reader.ReadString();
                            else
                                throw new ProtocolException.InvalidWireTypeException(2, "UserId");
                            break;
                        case 3:
                            if (__wiretype == WireType.Varint)
                                ShowBranding = reader.ReadBool();
                            else
                                throw new ProtocolException.InvalidWireTypeException(3, "ShowBranding");
                            break;
                        case 4:
                            if (__wiretype == WireType.LengthDelimited)
                                GameFSRedirectMap = reader.ReadString();
                            else
                                throw new ProtocolException.InvalidWireTypeException(4, "GameFSRedirectMap");
                            break;
                        case 5:
                            if (__wiretype == WireType.LengthDelimited)
                                PartnerId = reader.ReadString();
                            else
                                throw new ProtocolException.InvalidWireTypeException(5, "PartnerId");
                            break;
                        case 6:
                            if (__wiretype == WireType.LengthDelimited)
                                AuthenticationMethod = reader.ReadString();
                            else
                                throw new ProtocolException.InvalidWireTypeException(6, "AuthenticationMethod");
                            break;
                        case 7:
                            if (__wiretype == WireType.LengthDelimited)
                                PlayerInsightState = reader.ReadMessage(new Message.PlayerInsightState());
                            else
                                throw new ProtocolException.InvalidWireTypeException(7, "PlayerInsightState");
                            break;
                        default:
                            reader.Skip(__tag, __wiretype);
                            break;
                    }
                }
            }
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId)
                    return cachedSize;
                int size = 0;
                if (Token != null)
                    size += MessageWriter.GetTagSize(1) + MessageWriter.GetStringSize(Token);
                if (UserId != null)
                    size += MessageWriter.GetTagSize(2) + MessageWriter.GetStringSize(UserId);
                if (ShowBranding != false)
                    size += MessageWriter.GetTagSize(3) + MessageWriter.GetBoolSize(ShowBranding);
                if (GameFSRedirectMap != null)
                    size += MessageWriter.GetTagSize(4) + MessageWriter.GetStringSize(GameFSRedirectMap);
                if (PartnerId != null)
                    size += MessageWriter.GetTagSize(5) + MessageWriter.GetStringSize(PartnerId);
                if (AuthenticationMethod != null)
                    size += MessageWriter.GetTagSize(6) + MessageWriter.GetStringSize(AuthenticationMethod);
                if (PlayerInsightState != null)
                    size += MessageWriter.GetTagSize(7) + MessageWriter.GetMessageSize(PlayerInsightState, sizeCacheId);
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
    }
}
