/*
 * GetServerStatistics' key-value message, the request and reply of call 504, Caller's fields and
 * blocking Call, and the serialization of UsedResources.
 */
using pb = PlayerIOClient.Internal.MPB;

namespace PlayerIOClient.Internal {
    public abstract partial class GetServerStatistics {
        /// <summary>
        /// Key and value, the same message as identifier76.identifier87.
        /// </summary>
        public class RoomVisibilityData : identifier76.identifier87 { }

        /// <summary>
        /// Reply of call 504, the same message as identifier76.identifier621.
        /// </summary>
        public class Output : identifier76.identifier621 { }

        /// <summary>
        /// Request of call 504, the same message as identifier76.identifier606, under the names Caller uses.
        /// </summary>
        public class Message : identifier76.identifier606 {
            public string ClusterAccessKey { get { return identifier607; } set { identifier607 = value; } }
            public bool IsDevelopmentServer { get { return identifier608; } set { identifier608 = value; } }
            public System.Collections.Generic.List<int> Ports { get { return identifier609; } set { identifier609 = value; } }
            public string MachineName { get { return identifier610; } set { identifier610 = value; } }
            public string Version { get { return identifier611; } set { identifier611 = value; } }
            public string MachineId { get { return identifier612; } set { identifier612 = value; } }
            public string Os { get { return identifier613; } set { identifier613 = value; } }
            public string Cpu { get { return identifier614; } set { identifier614 = value; } }
            public uint CpuCores { get { return identifier615; } set { identifier615 = value; } }
            public uint CpuLogicalCores { get { return identifier616; } set { identifier616 = value; } }
            public uint CpuAddressWidth { get { return identifier617; } set { identifier617 = value; } }
            public uint CpuMaxClockSpeed { get { return identifier618; } set { identifier618 = value; } }
            public uint RamMegabytes { get { return identifier619; } set { identifier619 = value; } }
            public uint RamSpeed { get { return identifier620; } set { identifier620 = value; } }
        }

        public abstract partial class Caller<T> {
            public identifier76 Channel;
            private bool inUse;
            private Callback<T> onSuccess;
            public string ClusterAccessKey;
            public bool IsDevelopmentServer;
            public System.Collections.Generic.List<int> Ports;
            public string MachineName;
            public string Version;
            public string MachineId;
            public string os;
            public string cpu;
            public uint cpuCores;
            public uint cpuLogicalCores;
            public uint cpuAddressWidth;
            public uint cpuMaxClockSpeed;
            public uint ramMegabytes;
            public uint ramSpeed;
            public abstract T Convert(Output output);
            public T Call() {
                return Convert(Channel.Call<Message, Output, PlayerIOError>(504, new Message {
                    ClusterAccessKey = ClusterAccessKey,
                    IsDevelopmentServer = IsDevelopmentServer,
                    Ports = Ports,
                    MachineName = MachineName,
                    Version = Version,
                    MachineId = MachineId,
                    Os = os,
                    Cpu = cpu,
                    CpuCores = cpuCores,
                    CpuLogicalCores = cpuLogicalCores,
                    CpuAddressWidth = cpuAddressWidth,
                    CpuMaxClockSpeed = cpuMaxClockSpeed,
                    RamMegabytes = ramMegabytes,
                    RamSpeed = ramSpeed
                }));
            }
        }

        public partial class UsedResources {
            public void Serialize(pb::BufferWriter writer, object sizeCacheId) {
                if (Databases != 0) {
                    writer.WriteTag(1, pb::WireType.Varint);
                    writer.WriteUInt32(Databases);
                }
                if (AppStorage != 0) {
                    writer.WriteTag(2, pb::WireType.Varint);
                    writer.WriteInt64(AppStorage);
                }
                if (GameLogs != 0) {
                    writer.WriteTag(3, pb::WireType.Varint);
                    writer.WriteUInt32(GameLogs);
                }
                if (RoomLogEvents != 0) {
                    writer.WriteTag(4, pb::WireType.Varint);
                    writer.WriteUInt32(RoomLogEvents);
                }
                if (PayVaultLogEvents != 0) {
                    writer.WriteTag(5, pb::WireType.Varint);
                    writer.WriteUInt32(PayVaultLogEvents);
                }
                if (CustomObjectLogEvents != 0) {
                    writer.WriteTag(6, pb::WireType.Varint);
                    writer.WriteUInt32(CustomObjectLogEvents);
                }
                if (Bsons != 0) {
                    writer.WriteTag(7, pb::WireType.Varint);
                    writer.WriteUInt32(Bsons);
                }
                if (JSons != 0) {
                    writer.WriteTag(8, pb::WireType.Varint);
                    writer.WriteUInt32(JSons);
                }
                if (ErrorLogs != 0) {
                    writer.WriteTag(9, pb::WireType.Varint);
                    writer.WriteUInt32(ErrorLogs);
                }
                if (ServerLogs != 0) {
                    writer.WriteTag(10, pb::WireType.Varint);
                    writer.WriteUInt32(ServerLogs);
                }
            }
            public void Deserialize(pb::BufferReader reader) {
                int __tag;
                pb::WireType __wiretype;
                while (reader.ReadHeader(out __tag, out __wiretype)) {
                    switch (__tag) {
                        case 1:
                            if (__wiretype == pb::WireType.Varint)
                                Databases = reader.ReadUInt32();
                            else
                                throw new pb::SerializationErrors.UnexpectedWireTypeException(1, "Databases");
                            break;
                        case 2:
                            if (__wiretype == pb::WireType.Varint)
                                AppStorage = reader.ReadInt64();
                            else
                                throw new pb::SerializationErrors.UnexpectedWireTypeException(2, "AppStorage");
                            break;
                        case 3:
                            if (__wiretype == pb::WireType.Varint)
                                GameLogs = reader.ReadUInt32();
                            else
                                throw new pb::SerializationErrors.UnexpectedWireTypeException(3, "GameLogs");
                            break;
                        case 4:
                            if (__wiretype == pb::WireType.Varint)
                                RoomLogEvents = reader.ReadUInt32();
                            else
                                throw new pb::SerializationErrors.UnexpectedWireTypeException(4, "RoomLogEvents");
                            break;
                        case 5:
                            if (__wiretype == pb::WireType.Varint)
                                PayVaultLogEvents = reader.ReadUInt32();
                            else
                                throw new pb::SerializationErrors.UnexpectedWireTypeException(5, "PayVaultLogEvents");
                            break;
                        case 6:
                            if (__wiretype == pb::WireType.Varint)
                                CustomObjectLogEvents = reader.ReadUInt32();
                            else
                                throw new pb::SerializationErrors.UnexpectedWireTypeException(6, "CustomObjectLogEvents");
                            break;
                        case 7:
                            if (__wiretype == pb::WireType.Varint)
                                Bsons = reader.ReadUInt32();
                            else
                                throw new pb::SerializationErrors.UnexpectedWireTypeException(7, "Bsons");
                            break;
                        case 8:
                            if (__wiretype == pb::WireType.Varint)
                                JSons = reader.ReadUInt32();
                            else
                                throw new pb::SerializationErrors.UnexpectedWireTypeException(8, "JSons");
                            break;
                        case 9:
                            if (__wiretype == pb::WireType.Varint)
                                ErrorLogs = reader.ReadUInt32();
                            else
                                throw new pb::SerializationErrors.UnexpectedWireTypeException(9, "ErrorLogs");
                            break;
                        case 10:
                            if (__wiretype == pb::WireType.Varint)
                                ServerLogs = reader.ReadUInt32();
                            else
                                throw new pb::SerializationErrors.UnexpectedWireTypeException(10, "ServerLogs");
                            break;
                        default:
                            reader.Skip(__tag, __wiretype);
                            break;
                    }
                }
            }
            public int CalculateSize(object sizeCacheId) {
                if (_cachedSizeId == sizeCacheId)
                    return _cachedSize;
                int size = 0;
                if (Databases != 0)
                    size += pb::SizeCalculator.GetTagSize(1) + pb::SizeCalculator.GetUInt32Size(Databases);
                if (AppStorage != 0)
                    size += pb::SizeCalculator.GetTagSize(2) + pb::SizeCalculator.GetInt64Size(AppStorage);
                if (GameLogs != 0)
                    size += pb::SizeCalculator.GetTagSize(3) + pb::SizeCalculator.GetUInt32Size(GameLogs);
                if (RoomLogEvents != 0)
                    size += pb::SizeCalculator.GetTagSize(4) + pb::SizeCalculator.GetUInt32Size(RoomLogEvents);
                if (PayVaultLogEvents != 0)
                    size += pb::SizeCalculator.GetTagSize(5) + pb::SizeCalculator.GetUInt32Size(PayVaultLogEvents);
                if (CustomObjectLogEvents != 0)
                    size += pb::SizeCalculator.GetTagSize(6) + pb::SizeCalculator.GetUInt32Size(CustomObjectLogEvents);
                if (Bsons != 0)
                    size += pb::SizeCalculator.GetTagSize(7) + pb::SizeCalculator.GetUInt32Size(Bsons);
                if (JSons != 0)
                    size += pb::SizeCalculator.GetTagSize(8) + pb::SizeCalculator.GetUInt32Size(JSons);
                if (ErrorLogs != 0)
                    size += pb::SizeCalculator.GetTagSize(9) + pb::SizeCalculator.GetUInt32Size(ErrorLogs);
                if (ServerLogs != 0)
                    size += pb::SizeCalculator.GetTagSize(10) + pb::SizeCalculator.GetUInt32Size(ServerLogs);
                _cachedSizeId = sizeCacheId;
                _cachedSize = size;
                return size;
            }
        }
    }
}
