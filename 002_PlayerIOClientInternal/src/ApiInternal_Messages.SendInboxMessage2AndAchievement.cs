/*
 * ApiInternal's key-value message, the request and reply of call 241 and the fields of its caller
 * Messages_SendInboxMessage2, and the serialization of ApiAchievement.
 */
using PlayerIOClient.Internal.MPB;

namespace PlayerIOClient.Internal {
    public abstract partial class ApiInternal {
        /// <summary>
        /// Key and value, the same message as identifier76.identifier87.
        /// </summary>
        public class ApiKeyValuePair : identifier76.identifier87 { }

        /// <summary>
        /// Reply of call 241, the same message as identifier76.identifier410.
        /// </summary>
        public class Messages_SendInboxMessage2Output : identifier76.identifier410 { }

        /// <summary>
        /// Request of call 241, sent by Messages_SendInboxMessage2.
        /// </summary>
        public class Messages_SendInboxMessage2CallData : IMessage {
            private object cachedSizeId;
            private int cachedSize;
            private string type = null;
            private System.Collections.Generic.List<Message.KeyValuePair> data;
            private System.Collections.Generic.List<string> recipients;
            public string Type { get { return type; } set { type = value; } }
            public System.Collections.Generic.List<Message.KeyValuePair> Data { get { return data; } set { data = value; } }
            public System.Collections.Generic.List<string> Recipients { get { return recipients; } set { recipients = value; } }
            public void Serialize(XOutput writer, object sizeCacheId) {
                if (Type != null) {
                    writer.WriteTag(1, XWireType.LengthDelimited);
                    writer.WriteString(Type);
                }
                if (Data != null && Data.Count > 0) {
                    foreach (var i in Data) {
                        if (i == null) continue;
                        writer.WriteTag(2, XWireType.LengthDelimited);
                        writer.WriteMessage(i, sizeCacheId);
                    }
                }
                if (Recipients != null && Recipients.Count > 0) {
                    foreach (var i in Recipients) {
                        if (i == null) continue;
                        writer.WriteTag(3, XWireType.LengthDelimited);
                        writer.WriteString(i);
                    }
                }
            }
            public void Deserialize(XInput reader) {
                int __tag;
                XWireType __wiretype;
                while (reader.ReadHeader(out __tag, out __wiretype)) {
                    switch (__tag) {
                        case 1:
                            if (__wiretype == XWireType.LengthDelimited)
                                Type = reader.ReadString();
                            else
                                throw new XExceptions.InvalidWireTypeException(1, "Type");
                            break;
                        case 2:
                            if (__wiretype == XWireType.LengthDelimited) {
                                if (Data == null) Data = new System.Collections.Generic.List<Message.KeyValuePair>();
                                Data.Add(reader.ReadMessage(new Message.KeyValuePair()));
                            } else
                                throw new XExceptions.InvalidWireTypeException(2, "Data");
                            break;
                        case 3:
                            if (__wiretype == XWireType.LengthDelimited) {
                                if (Recipients == null) Recipients = new System.Collections.Generic.List<string>();
                                Recipients.Add(reader.ReadString());
                            } else
                                throw new XExceptions.InvalidWireTypeException(3, "Recipients");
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
                if (Type != null)
                    size += XSize.GetTagSize(1) + XSize.GetStringSize(Type);
                if (Data != null && Data.Count > 0) {
                    foreach (var i in Data) {
                        if (i == null) continue;
                        size += XSize.GetTagSize(2) + XSize.GetMessageSize(i, sizeCacheId);
                    }
                }
                if (Recipients != null && Recipients.Count > 0) {
                    foreach (var i in Recipients) {
                        if (i == null) continue;
                        size += XSize.GetTagSize(3) + XSize.GetStringSize(i);
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        public partial class Messages_SendInboxMessage2 {
            public ApiInternal Channel;
            private bool inUse;
            private Callback onSuccess;
            public string RequestType;
            public System.Collections.Generic.Dictionary<string, string> RequestData;
            public System.Collections.Generic.List<string> RequestRecipients;
        }

        public partial class ApiAchievement {
            public void Serialize(XOutput writer, object sizeCacheId) {
                if (Identifier != null) {
                    writer.WriteTag(1, XWireType.LengthDelimited);
                    writer.WriteString(Identifier);
                }
                if (Title != null) {
                    writer.WriteTag(2, XWireType.LengthDelimited);
                    writer.WriteString(Title);
                }
                if (Description != null) {
                    writer.WriteTag(3, XWireType.LengthDelimited);
                    writer.WriteString(Description);
                }
                if (ImageUrl != null) {
                    writer.WriteTag(4, XWireType.LengthDelimited);
                    writer.WriteString(ImageUrl);
                }
                if (ProgressGoal != 0) {
                    writer.WriteTag(5, XWireType.Varint);
                    writer.WriteUInt32(ProgressGoal);
                }
                if (Progress != 0) {
                    writer.WriteTag(6, XWireType.Varint);
                    writer.WriteUInt32(Progress);
                }
                if (LastUpdated != 0) {
                    writer.WriteTag(7, XWireType.Varint);
                    writer.WriteInt64(LastUpdated);
                }
            }
            public void Deserialize(XInput reader) {
                int __tag;
                XWireType __wiretype;
                while (reader.ReadHeader(out __tag, out __wiretype)) {
                    switch (__tag) {
                        case 1:
                            if (__wiretype == XWireType.LengthDelimited)
                                Identifier = reader.ReadString();
                            else
                                throw new XExceptions.InvalidWireTypeException(1, "Identifier");
                            break;
                        case 2:
                            if (__wiretype == XWireType.LengthDelimited)
                                Title = reader.ReadString();
                            else
                                throw new XExceptions.InvalidWireTypeException(2, "Title");
                            break;
                        case 3:
                            if (__wiretype == XWireType.LengthDelimited)
                                Description = reader.ReadString();
                            else
                                throw new XExceptions.InvalidWireTypeException(3, "Description");
                            break;
                        case 4:
                            if (__wiretype == XWireType.LengthDelimited)
                                ImageUrl = reader.ReadString();
                            else
                                throw new XExceptions.InvalidWireTypeException(4, "ImageUrl");
                            break;
                        case 5:
                            if (__wiretype == XWireType.Varint)
                                ProgressGoal = reader.ReadUInt32();
                            else
                                throw new XExceptions.InvalidWireTypeException(5, "ProgressGoal");
                            break;
                        case 6:
                            if (__wiretype == XWireType.Varint)
                                Progress = reader.ReadUInt32();
                            else
                                throw new XExceptions.InvalidWireTypeException(6, "Progress");
                            break;
                        case 7:
                            if (__wiretype == XWireType.Varint)
                                LastUpdated = reader.ReadInt64();
                            else
                                throw new XExceptions.InvalidWireTypeException(7, "LastUpdated");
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
                if (Identifier != null)
                    size += XSize.GetTagSize(1) + XSize.GetStringSize(Identifier);
                if (Title != null)
                    size += XSize.GetTagSize(2) + XSize.GetStringSize(Title);
                if (Description != null)
                    size += XSize.GetTagSize(3) + XSize.GetStringSize(Description);
                if (ImageUrl != null)
                    size += XSize.GetTagSize(4) + XSize.GetStringSize(ImageUrl);
                if (ProgressGoal != 0)
                    size += XSize.GetTagSize(5) + XSize.GetUInt32Size(ProgressGoal);
                if (Progress != 0)
                    size += XSize.GetTagSize(6) + XSize.GetUInt32Size(Progress);
                if (LastUpdated != 0)
                    size += XSize.GetTagSize(7) + XSize.GetInt64Size(LastUpdated);
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
    }
}
