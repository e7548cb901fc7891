/*
 * MessageModule's client info, player insight and game event messages, the request and reply of
 * call 311, and the reading and sizing of Proto1_Sizecache_SimpleRegisterRequest.
 */
namespace PlayerIOClient.Internal {
    public abstract partial class MessageModule {
        /// <summary>
        /// Key and value, the same message as identifier76.identifier87.
        /// </summary>
        public class Proto1_Sizecache_ClientInfo : identifier76.identifier87 { }

        /// <summary>
        /// Player insight state, the same message as identifier76.identifier97.
        /// </summary>
        public class Proto1_Sizecache_PlayerInsightState : identifier76.identifier97 { }

        /// <summary>
        /// One tracked event, the same message as identifier76.identifier496.
        /// </summary>
        public class Proto1_Sizecache_GameEvent : identifier76.identifier496 { }

        /// <summary>
        /// Reply of call 311, the same message as identifier76.identifier499.
        /// </summary>
        public class Proto1_Sizecache_WriteEventsResult : identifier76.identifier499 { }

        /// <summary>
        /// Request of call 311, sent by WriteEventsMessages.
        /// </summary>
        public class Proto1_Sizecache_WriteEvents : global::PlayerIOClient.Internal.MPB.IMessage {
            private object cachedSizeId;
            private int cachedSize;
            private System.Collections.Generic.List<Proto1_Sizecache_GameEvent> events;
            public System.Collections.Generic.List<Proto1_Sizecache_GameEvent> Events { get { return events; } set { events = value; } }
            public void Serialize(global::PlayerIOClient.Internal.MPB.MessageWriter writer, object sizeCacheId) {
                if (Events != null && Events.Count > 0) {
                    foreach (var i in Events) {
                        if (i == null) continue;
                        writer.WriteTag(1, global::PlayerIOClient.Internal.MPB.WireFormat.WireType.LengthDelimited);
                        writer.WriteMessage(i, sizeCacheId);
                    }
                }
            }
            public void Deserialize(global::PlayerIOClient.Internal.MPB.MessageReader reader) {
                int __tag;
                global::PlayerIOClient.Internal.MPB.WireFormat.WireType __wiretype;
                while (reader.ReadHeader(out __tag, out __wiretype)) {
                    switch (__tag) {
                        case 1:
                            if (__wiretype == global::PlayerIOClient.Internal.MPB.WireFormat.WireType.LengthDelimited) {
                                if (Events == null) Events = new System.Collections.Generic.List<Proto1_Sizecache_GameEvent>();
                                Events.Add(reader.ReadMessage(new Proto1_Sizecache_GameEvent()));
                            } else
                                throw new global::PlayerIOClient.Internal.MPB.InvalidProtocolBufferException.InvalidTypeException(1, "Events");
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
                if (Events != null && Events.Count > 0) {
                    foreach (var i in Events) {
                        if (i == null) continue;
                        size += global::PlayerIOClient.Internal.MPB.ControlMessage.GetTagSize(1) + global::PlayerIOClient.Internal.MPB.ControlMessage.GetMessageSize(i, sizeCacheId);
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        public partial class Proto1_Sizecache_SimpleRegisterRequest {
            public void Deserialize(global::PlayerIOClient.Internal.MPB.MessageReader reader) {
                int __tag;
                global::PlayerIOClient.Internal.MPB.WireFormat.WireType __wiretype;
                while (reader.ReadHeader(out __tag, out __wiretype)) {
                    switch (__tag) {
                        case 1:
                            if (__wiretype == global::PlayerIOClient.Internal.MPB.WireFormat.WireType.LengthDelimited)
                                GameId = reader.ReadString();
                            else
                                throw new global::PlayerIOClient.Internal.MPB.InvalidProtocolBufferException.InvalidTypeException(1, "GameId");
                            break;
                        case 2:
                            if (__wiretype == global::PlayerIOClient.Internal.MPB.WireFormat.WireType.LengthDelimited)
                                Username = reader.ReadString();
                            else
                                throw new global::PlayerIOClient.Internal.MPB.InvalidProtocolBufferException.InvalidTypeException(2, "Username");
                            break;
                        case 3:
                            if (__wiretype == global::PlayerIOClient.Internal.MPB.WireFormat.WireType.LengthDelimited)
                                Password = reader.ReadString();
                            else
                                throw new global::PlayerIOClient.Internal.MPB.InvalidProtocolBufferException.InvalidTypeException(3, "Password");
                            break;
                        case 4:
                            if (__wiretype == global::PlayerIOClient.Internal.MPB.WireFormat.WireType.LengthDelimited)
                                Email = reader.ReadString();
                            else
                                throw new global::PlayerIOClient.Internal.MPB.InvalidProtocolBufferException.InvalidTypeException(4, "Email");
                            break;
                        case 5:
                            if (__wiretype == global::PlayerIOClient.Internal.MPB.WireFormat.WireType.LengthDelimited) {
                                if (ExtraData == null) ExtraData = new System.Collections.Generic.List<global::PlayerIOClient.Internal.MessageModule.Proto1_Sizecache_ClientInfo>();
                                ExtraData.Add(reader.ReadMessage(new global::PlayerIOClient.Internal.MessageModule.Proto1_Sizecache_ClientInfo()));
                            } else
                                throw new global::PlayerIOClient.Internal.MPB.InvalidProtocolBufferException.InvalidTypeException(5, "ExtraData");
                            break;
                        case 6:
                            if (__wiretype == global::PlayerIOClient.Internal.MPB.WireFormat.WireType.LengthDelimited)
                                CaptchaKey = reader.ReadString();
                            else
                                throw new global::PlayerIOClient.Internal.MPB.InvalidProtocolBufferException.InvalidTypeException(6, "CaptchaKey");
                            break;
                        case 7:
                            if (__wiretype == global::PlayerIOClient.Internal.MPB.WireFormat.WireType.LengthDelimited)
                                CaptchaValue = reader.ReadString();
                            else
                                throw new global::PlayerIOClient.Internal.MPB.InvalidProtocolBufferException.InvalidTypeException(7, "CaptchaValue");
                            break;
                        case 8:
                            if (__wiretype == global::PlayerIOClient.Internal.MPB.WireFormat.WireType.LengthDelimited)
                                PartnerId = reader.ReadString();
                            else
                                throw new global::PlayerIOClient.Internal.MPB.InvalidProtocolBufferException.InvalidTypeException(8, "PartnerId");
                            break;
                        case 9:
                            if (__wiretype == global::PlayerIOClient.Internal.MPB.WireFormat.WireType.LengthDelimited) {
                                if (PlayerInsightSegments == null) PlayerInsightSegments = new System.Collections.Generic.List<string>();
                                PlayerInsightSegments.Add(reader.ReadString());
                            } else
                                throw new global::PlayerIOClient.Internal.MPB.InvalidProtocolBufferException.InvalidTypeException(9, "PlayerInsightSegments");
                            break;
                        case 10:
                            if (__wiretype == global::PlayerIOClient.Internal.MPB.WireFormat.WireType.LengthDelimited)
                                ClientAPI = reader.ReadString();
                            else
                                throw new global::PlayerIOClient.Internal.MPB.InvalidProtocolBufferException.InvalidTypeException(10, "ClientAPI");
                            break;
                        case 11:
                            if (__wiretype == global::PlayerIOClient.Internal.MPB.WireFormat.WireType.LengthDelimited) {
                                if (ClientInfo == null) ClientInfo = new System.Collections.Generic.List<global::PlayerIOClient.Internal.MessageModule.Proto1_Sizecache_ClientInfo>();
                                ClientInfo.Add(reader.ReadMessage(new global::PlayerIOClient.Internal.MessageModule.Proto1_Sizecache_ClientInfo()));
                            } else
                                throw new global::PlayerIOClient.Internal.MPB.InvalidProtocolBufferException.InvalidTypeException(11, "ClientInfo");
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
                if (GameId != null)
                    size += global::PlayerIOClient.Internal.MPB.ControlMessage.GetTagSize(1) + global::PlayerIOClient.Internal.MPB.ControlMessage.GetStringSize(GameId);
                if (Username != null)
                    size += global::PlayerIOClient.Internal.MPB.ControlMessage.GetTagSize(2) + global::PlayerIOClient.Internal.MPB.ControlMessage.GetStringSize(Username);
                if (Password != null)
                    size += global::PlayerIOClient.Internal.MPB.ControlMessage.GetTagSize(3) + global::PlayerIOClient.Internal.MPB.ControlMessage.GetStringSize(Password);
                if (Email != null)
                    size += global::PlayerIOClient.Internal.MPB.ControlMessage.GetTagSize(4) + global::PlayerIOClient.Internal.MPB.ControlMessage.GetStringSize(Email);
                if (ExtraData != null && ExtraData.Count > 0) {
                    foreach (var i in ExtraData) {
                        if (i == null) continue;
                        size += global::PlayerIOClient.Internal.MPB.ControlMessage.GetTagSize(5) + global::PlayerIOClient.Internal.MPB.ControlMessage.GetMessageSize(i, sizeCacheId);
                    }
                }
                if (CaptchaKey != null)
                    size += global::PlayerIOClient.Internal.MPB.ControlMessage.GetTagSize(6) + global::PlayerIOClient.Internal.MPB.ControlMessage.GetStringSize(CaptchaKey);
                if (CaptchaValue != null)
                    size += global::PlayerIOClient.Internal.MPB.ControlMessage.GetTagSize(7) + global::PlayerIOClient.Internal.MPB.ControlMessage.GetStringSize(CaptchaValue);
                if (PartnerId != null)
                    size += global::PlayerIOClient.Internal.MPB.ControlMessage.GetTagSize(8) + global::PlayerIOClient.Internal.MPB.ControlMessage.GetStringSize(PartnerId);
                if (PlayerInsightSegments != null && PlayerInsightSegments.Count > 0) {
                    foreach (var i in PlayerInsightSegments) {
                        if (i == null) continue;
                        size += global::PlayerIOClient.Internal.MPB.ControlMessage.GetTagSize(9) + global::PlayerIOClient.Internal.MPB.ControlMessage.GetStringSize(i);
                    }
                }
                if (ClientAPI != null)
                    size += global::PlayerIOClient.Internal.MPB.ControlMessage.GetTagSize(10) + global::PlayerIOClient.Internal.MPB.ControlMessage.GetStringSize(ClientAPI);
                if (ClientInfo != null && ClientInfo.Count > 0) {
                    foreach (var i in ClientInfo) {
                        if (i == null) continue;
                        size += global::PlayerIOClient.Internal.MPB.ControlMessage.GetTagSize(11) + global::PlayerIOClient.Internal.MPB.ControlMessage.GetMessageSize(i, sizeCacheId);
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
    }
}
