/*
 * Data's key-value, vault and payload messages, the fields and serialization of
 * AddPowerupV2Message, and the serialization of GameFsPathMessage.
 */
using PlayerIOClient.Internal.MPB;

namespace PlayerIOClient.Internal {
    public abstract partial class Data {
        /// <summary>
        /// Key and value, the same message as identifier76.identifier87.
        /// </summary>
        public class ArgumentMessage : identifier76.identifier87 { }

        /// <summary>
        /// Vault contents, the same message as identifier76.identifier298.
        /// </summary>
        public class VaultMessage : identifier76.identifier298 { }

        /// <summary>
        /// A named payload value, the same message as identifier76.identifier198.
        /// </summary>
        public class PayloadMessage : identifier76.identifier198 { }

        public partial class AddPowerupV2Message {
            private object cachedSizeId;
            private int cachedSize;
            private System.Collections.Generic.List<ItemMessage> items;
            private bool storeItems = false;
            public System.Collections.Generic.List<ItemMessage> Items { get { return items; } set { items = value; } }
            public bool StoreItems { get { return storeItems; } set { storeItems = value; } }
            public void Serialize(MPBWriter writer, object sizeCacheId) {
                if (Items != null && Items.Count > 0) {
                    foreach (var i in Items) {
                        if (i == null) continue;
                        writer.WriteTag(1, WireType.LengthDelimited);
                        writer.WriteMessage(i, sizeCacheId);
                    }
                }
                if (StoreItems != false) {
                    writer.WriteTag(2, WireType.Varint);
                    writer.WriteBool(StoreItems);
                }
            }
            public void Deserialize(MPBReader reader) {
                int __tag;
                WireType __wiretype;
                while (reader.ReadHeader(out __tag, out __wiretype)) {
                    switch (__tag) {
                        case 1:
                            if (__wiretype == WireType.LengthDelimited) {
                                if (Items == null) Items = new System.Collections.Generic.List<ItemMessage>();
                                Items.Add(reader.ReadMessage(new ItemMessage()));
                            } else
                                throw new WireFormat.Error(1, "Items");
                            break;
                        case 2:
                            if (__wiretype == WireType.Varint)
                                StoreItems = reader.ReadBool();
                            else
                                throw new WireFormat.Error(2, "StoreItems");
                            break;
                        default:
                            reader.Skip(__tag, __wiretype);
                            break;
                    }
                }
            }
        }

        public partial class GameFsPathMessage {
            public void Serialize(MPBWriter writer, object sizeCacheId) {
                if (Path != null) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(Path);
                }
                if (Version != 0) {
                    writer.WriteTag(2, WireType.Varint);
                    writer.WriteUInt32(Version);
                }
            }
            public void Deserialize(MPBReader reader) {
                int __tag;
                WireType __wiretype;
                while (reader.ReadHeader(out __tag, out __wiretype)) {
                    switch (__tag) {
                        case 1:
                            if (__wiretype == WireType.LengthDelimited)
                                Path = reader.ReadString();
                            else
                                throw new WireFormat.Error(1, "Path");
                            break;
                        case 2:
                            if (__wiretype == WireType.Varint)
                                Version = reader.ReadUInt32();
                            else
                                throw new WireFormat.Error(2, "Version");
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
                if (Path != null)
                    size += MPBConvert.GetTagSize(1) + MPBConvert.GetStringSize(Path);
                if (Version != 0)
                    size += MPBConvert.GetTagSize(2) + MPBConvert.GetUInt32Size(Version);
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
    }
}
