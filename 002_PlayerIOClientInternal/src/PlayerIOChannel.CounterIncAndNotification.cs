/*
 * PlayerIOChannel's key-value message, the fields of CounterIncFields, and the serialization of
 * Notification.
 */
using PlayerIOClient.Internal.MPB;

namespace PlayerIOClient.Internal {
    public abstract partial class PlayerIOChannel {
        /// <summary>
        /// Key and value, the same message as identifier76.identifier87.
        /// </summary>
        public class KeyValuePair : identifier76.identifier87 { }

        public partial class CounterIncFields {
            private object cachedSizeId;
            private int cachedSize;
            private string key = null;
            private uint count = 0;
            public string Key { get { return key; } set { key = value; } }
            public uint Count { get { return count; } set { count = value; } }
        }

        public partial class Notification {
            private object cachedSizeId;
            private int cachedSize;
            public void Serialize(MessageWriter writer, object sizeCacheId) {
                if (Identifier != null) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Identifier);
                }
                if (Buffer != null) {
                    writer.WriteTag(2, WireType.LengthDelimited);
                    writer.WriteString(Buffer);
                }
                if (Parameters != null && Parameters.Count > 0) {
                    foreach (var i in Parameters) {
                        if (i == null) continue;
                        writer.WriteTag(3, WireType.LengthDelimited);
                        writer.WriteMessage(i, sizeCacheId);
                    }
                }
            }
            public void Deserialize(MessageReader reader) {
                int __tag;
                WireType __wiretype;
                while (reader.ReadHeader(out __tag, out __wiretype)) {
                    switch (__tag) {
                        case 1:
                            if (__wiretype == WireType.LengthDelimited)
                                Identifier = reader.ReadString();
                            else
                                throw new ProtocolBufferException.InvalidWireTypeException(1, "Identifier");
                            break;
                        case 2:
                            if (__wiretype == WireType.LengthDelimited)
                                Buffer = reader.ReadString();
                            else
                                throw new ProtocolBufferException.InvalidWireTypeException(2, "Buffer");
                            break;
                        case 3:
                            if (__wiretype == WireType.LengthDelimited) {
                                if (Parameters == null) Parameters = new System.Collections.Generic.List<PlayerIOClient.Internal.PlayerIOChannel.KeyValuePair>();
                                Parameters.Add(reader.ReadMessage(new PlayerIOClient.Internal.PlayerIOChannel.KeyValuePair()));
                            } else
                                throw new ProtocolBufferException.InvalidWireTypeException(3, "Parameters");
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
                    size += MessageSizeCalculator.GetTagSize(1) + MessageSizeCalculator.GetStringSize(Identifier);
                if (Buffer != null)
                    size += MessageSizeCalculator.GetTagSize(2) + MessageSizeCalculator.GetStringSize(Buffer);
                if (Parameters != null && Parameters.Count > 0) {
                    foreach (var i in Parameters) {
                        if (i == null) continue;
                        size += MessageSizeCalculator.GetTagSize(3) + MessageSizeCalculator.GetMessageSize(i, sizeCacheId);
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
    }
}
