/*
 * Sends one server-statistics request over a Channel, and defines message classes that encode and
 * decode themselves as protocol-buffer style tag, wire-type and value records. Caller<T>.CallAsync
 * packs the caller's machine and server details into a Message and passes it to Channel.Call
 * together with its success handler. That handler runs the reply through Convert before invoking
 * the user's callback. ServerStatistics holds lists of RoomsOnline and UsedResources entries, and
 * RoomsOnline holds RoomVisibilityData entries. Each class writes its non-default fields with
 * Serialize, reads them back with Deserialize and measures its encoded length with CalculateSize.
 * CalculateSize caches its result per sizeCacheId object and passes the same id down to nested
 * messages, so one encoding pass shares a single cache key throughout.
 */
namespace PlayerIOClient.Internal
{
    using pb = PlayerIOClient.Internal.MPB;
    using pbc = global::System.Collections.Generic;

    public abstract partial class GetServerStatistics
    {
        #region GetServerStatistics Sub-Classes

        #region Caller

        public abstract partial class Caller<T>
        {
            #region Public methods

            /// <summary>
            /// Starts one asynchronous request. onError goes straight to Channel.Call, while
            /// onSuccess is kept on the instance and only reached through success. The request body
            /// is built from the caller's member values as they stand at the moment this method
            /// runs.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                // This guard makes each Caller instance single-use for as long as inUse stays set.
                // A second CallAsync on the same instance throws before any request is built, and
                // the callback stored by the first call is left untouched.
                if (inUse)
                {
                    throw new System.Exception("Caller already in use");
                }

                // inUse is set before the request goes out, so a reentrant CallAsync raised from
                // inside Channel.Call also hits the guard above.
                inUse = true;

                // The callback is stored before the call is issued so that success, which reads
                // this field, finds it no matter how soon the channel invokes success.
                this.onSuccess = onSuccess;

                // The numeric first argument is forwarded to Channel.Call as is. The generic
                // arguments fix the request type as Message, the reply type as Output and the
                // error type as PlayerIOError. Replies reach the user only through success and its
                // conversion step, while errors reach the user through onError with no step in
                // this class.
                Channel.Call<Message, Output, PlayerIOError>(
                    504,
                    new Message
                    {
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
                    },
                    success,
                    onError
                );
            }

            #endregion

            #region Private methods

            /// <summary>
            /// This is the completion handler given to Channel.Call. It converts the raw Output
            /// into the caller's result type T first, so an exception thrown by Convert propagates
            /// out of this method and onSuccess is not invoked.
            /// </summary>
            void success(Output output)
            {
                T convertedResult = Convert(output);
                
                // A null onSuccess is allowed: the reply is still converted, but the result is
                // dropped.
                if (onSuccess != null)
                {
                    onSuccess(convertedResult);
                }
            }

            #endregion
        }

        #endregion

        #region ServerStatistics

        /// <summary>
        /// Field numbers run from 2 to 9 and from 11 to 19. Numbers 1 and 10 have no case in
        /// Deserialize, so either one arriving on the wire falls to the default branch and is
        /// skipped.
        /// </summary>
        public class ServerStatistics : pb::IBufferSerializable
        {
            #region Public properties

            /// <summary>
            /// Null means absent: Serialize writes field 2 only when this is non-null, so an empty
            /// string is written while null is not.
            /// </summary>
            public string ServerId
            {
                get { return _ServerId; }
                set { _ServerId = value; }
            }

            /// <summary>
            /// The int properties from here through FreeMemory are left out of the output when
            /// zero. A decoded object therefore cannot tell an explicit 0 apart from a field that
            /// was never sent.
            /// </summary>
            public int AppDomains
            {
                get { return _AppDomains; }
                set { _AppDomains = value; }
            }

            public int ServerTypes
            {
                get { return _ServerTypes; }
                set { _ServerTypes = value; }
            }

            public int MachineCPU
            {
                get { return _MachineCPU; }
                set { _MachineCPU = value; }
            }

            public int ProcessCPU
            {
                get { return _ProcessCPU; }
                set { _ProcessCPU = value; }
            }

            public int MemoryUsage
            {
                get { return _MemoryUsage; }
                set { _MemoryUsage = value; }
            }

            public int AvaliableMemory
            {
                get { return _AvaliableMemory; }
                set { _AvaliableMemory = value; }
            }

            public int FreeMemory
            {
                get { return _FreeMemory; }
                set { _FreeMemory = value; }
            }

            /// <summary>
            /// A null list and an empty list encode the same way, with nothing written. Null
            /// entries inside the list are skipped both when writing and when sizing.
            /// </summary>
            public System.Collections.Generic.List<RoomsOnline> RunningRooms
            {
                get { return _RunningRooms; }
                set { _RunningRooms = value; }
            }

            /// <summary>
            /// Follows the same encoding and decoding rules as RunningRooms, under field 12.
            /// </summary>
            public System.Collections.Generic.List<UsedResources> UsedResources
            {
                get { return _UsedResources; }
                set { _UsedResources = value; }
            }

            /// <summary>
            /// The uint counters from here through APIRequestsTime use fields 13 to 18 and are
            /// written as unsigned varints only when nonzero.
            /// </summary>
            public uint APIRequests
            {
                get { return _APIRequests; }
                set { _APIRequests = value; }
            }

            public uint APIRequestsError
            {
                get { return _APIRequestsError; }
                set { _APIRequestsError = value; }
            }

            public uint APIRequestsFailed
            {
                get { return _APIRequestsFailed; }
                set { _APIRequestsFailed = value; }
            }

            public uint APIRequestsExecuting
            {
                get { return _APIRequestsExecuting; }
                set { _APIRequestsExecuting = value; }
            }

            public uint APIRequestsQueued
            {
                get { return _APIRequestsQueued; }
                set { _APIRequestsQueued = value; }
            }

            public uint APIRequestsTime
            {
                get { return _APIRequestsTime; }
                set { _APIRequestsTime = value; }
            }

            /// <summary>
            /// Zero is treated as unset and never written. Decoding into a fresh object still
            /// yields 0 for it, because that is the field's starting value.
            /// </summary>
            public long ServerUnixTimeUtc
            {
                get { return _ServerUnixTimeUtc; }
                set { _ServerUnixTimeUtc = value; }
            }
            #endregion

            #region IBufferSerializable Members

            /// <summary>
            /// Writes fields in ascending field-number order, each as a tag followed by its value,
            /// and skips every field at its default, so a fresh object produces zero bytes. The
            /// skip conditions here mirror CalculateSize field for field. A change to one method
            /// has to be repeated in the other, or the reported size will disagree with the bytes
            /// written.
            /// </summary>
            public void Serialize(pb::BufferWriter writer, object sizeCacheId)
            {
                if (_ServerId != null)
                {
                    // LengthDelimited is the wire type used for strings and nested messages. The
                    // tag for field 2 is (2 << 3) | 2 = 18, which fits in one byte.
                    writer.WriteTag(2, pb::WireType.LengthDelimited);
                    writer.WriteString(ServerId);
                }

                if (_AppDomains != 0)
                {
                    // For a Varint field the tag is (3 << 3) | 0 = 24 here, followed by the varint
                    // form of the value.
                    writer.WriteTag(3, pb::WireType.Varint);
                    writer.WriteInt32(AppDomains);
                }

                if (_ServerTypes != 0)
                {
                    writer.WriteTag(4, pb::WireType.Varint);
                    writer.WriteInt32(ServerTypes);
                }

                if (_MachineCPU != 0)
                {
                    writer.WriteTag(5, pb::WireType.Varint);
                    writer.WriteInt32(MachineCPU);
                }

                if (_ProcessCPU != 0)
                {
                    writer.WriteTag(6, pb::WireType.Varint);
                    writer.WriteInt32(ProcessCPU);
                }

                if (_MemoryUsage != 0)
                {
                    writer.WriteTag(7, pb::WireType.Varint);
                    writer.WriteInt32(MemoryUsage);
                }

                if (_AvaliableMemory != 0)
                {
                    writer.WriteTag(8, pb::WireType.Varint);
                    writer.WriteInt32(AvaliableMemory);
                }

                if (_FreeMemory != 0)
                {
                    writer.WriteTag(9, pb::WireType.Varint);
                    writer.WriteInt32(FreeMemory);
                }

                // Each non-null element gets its own field-11 tag followed by the nested message.
                // A list of three rooms therefore yields three separate field-11 entries rather
                // than one block.
                if (_RunningRooms != null && _RunningRooms.Count > 0)
                {
                    foreach (GetServerStatistics.RoomsOnline element in _RunningRooms)
                    {
                        if (element != null)
                        {
                            writer.WriteTag(11, pb::WireType.LengthDelimited);
                            // The sizeCacheId is passed on unchanged, matching the id that
                            // CalculateSize hands to GetMessageSize for the same element.
                            writer.WriteMessage(element, sizeCacheId);
                        }
                    }
                }

                if (_UsedResources != null && _UsedResources.Count > 0)
                {
                    foreach (GetServerStatistics.UsedResources element in _UsedResources)
                    {
                        if (element != null)
                        {
                            writer.WriteTag(12, pb::WireType.LengthDelimited);
                            writer.WriteMessage(element, sizeCacheId);
                        }
                    }
                }

                // Unsigned fields use WriteUInt32 rather than WriteInt32, matching the ReadUInt32
                // calls in Deserialize.
                if (_APIRequests != 0)
                {
                    writer.WriteTag(13, pb::WireType.Varint);
                    writer.WriteUInt32(APIRequests);
                }

                if (_APIRequestsError != 0)
                {
                    writer.WriteTag(14, pb::WireType.Varint);
                    writer.WriteUInt32(APIRequestsError);
                }

                if (_APIRequestsFailed != 0)
                {
                    writer.WriteTag(15, pb::WireType.Varint);
                    writer.WriteUInt32(APIRequestsFailed);
                }

                if (_APIRequestsExecuting != 0)
                {
                    // Field 16 is the first one whose tag needs two bytes: (16 << 3) | 0 = 128,
                    // which no longer fits in the seven payload bits of a single varint byte.
                    writer.WriteTag(16, pb::WireType.Varint);
                    writer.WriteUInt32(APIRequestsExecuting);
                }

                if (_APIRequestsQueued != 0)
                {
                    writer.WriteTag(17, pb::WireType.Varint);
                    writer.WriteUInt32(APIRequestsQueued);
                }

                if (_APIRequestsTime != 0)
                {
                    writer.WriteTag(18, pb::WireType.Varint);
                    writer.WriteUInt32(APIRequestsTime);
                }

                // 0L is the default for this long, so any nonzero value, negatives included, is
                // written.
                if (_ServerUnixTimeUtc != 0L)
                {
                    writer.WriteTag(19, pb::WireType.Varint);
                    writer.WriteInt64(ServerUnixTimeUtc);
                }
            }

            /// <summary>
            /// Reads one header after another and assigns each known field as it appears. Fields
            /// missing from the input keep the values the object already held, and a scalar that
            /// appears twice ends with its last value. A known field number arriving with the wrong
            /// wire type throws UnexpectedWireTypeException naming that field. This stops decoding
            /// partway, and fields read before the error stay assigned.
            /// </summary>
            public void Deserialize(pb::BufferReader reader)
            {
                int tag;
                pb::WireType type;

                // ReadHeader fills tag and type for the next field and returns false once no field
                // remains. An empty input therefore leaves the object unchanged.
                while (reader.ReadHeader(out tag, out type))
                {
                    switch (tag)
                    {
                        case 2:
                            {
                                // The wire type is checked before reading, because reading a
                                // varint where a length-delimited value sits would misread the
                                // bytes that follow.
                                if (type == pb::WireType.LengthDelimited)
                                {
                                    ServerId = reader.ReadString();
                                }
                                else
                                {
                                    throw new pb::SerializationErrors.UnexpectedWireTypeException(2, "ServerId");
                                }
                            }

                            break;
                        case 3:
                            {
                                if (type == pb::WireType.Varint)
                                {
                                    AppDomains = reader.ReadInt32();
                                }
                                else
                                {
                                    throw new pb::SerializationErrors.UnexpectedWireTypeException(3, "AppDomains");
                                }
                            }

                            break;
                        case 4:
                            {
                                if (type == pb::WireType.Varint)
                                {
                                    ServerTypes = reader.ReadInt32();
                                }
                                else
                                {
                                    throw new pb::SerializationErrors.UnexpectedWireTypeException(4, "ServerTypes");
                                }
                            }

                            break;
                        case 5:
                            {
                                if (type == pb::WireType.Varint)
                                {
                                    MachineCPU = reader.ReadInt32();
                                }
                                else
                                {
                                    throw new pb::SerializationErrors.UnexpectedWireTypeException(5, "MachineCPU");
                                }
                            }

                            break;
                        case 6:
                            {
                                if (type == pb::WireType.Varint)
                                {
                                    ProcessCPU = reader.ReadInt32();
                                }
                                else
                                {
                                    throw new pb::SerializationErrors.UnexpectedWireTypeException(6, "ProcessCPU");
                                }
                            }

                            break;
                        case 7:
                            {
                                if (type == pb::WireType.Varint)
                                {
                                    MemoryUsage = reader.ReadInt32();
                                }
                                else
                                {
                                    throw new pb::SerializationErrors.UnexpectedWireTypeException(7, "MemoryUsage");
                                }
                            }

                            break;
                        case 8:
                            {
                                if (type == pb::WireType.Varint)
                                {
                                    AvaliableMemory = reader.ReadInt32();
                                }
                                else
                                {
                                    throw new pb::SerializationErrors.UnexpectedWireTypeException(8, "AvaliableMemory");
                                }
                            }

                            break;
                        case 9:
                            {
                                if (type == pb::WireType.Varint)
                                {
                                    FreeMemory = reader.ReadInt32();
                                }
                                else
                                {
                                    throw new pb::SerializationErrors.UnexpectedWireTypeException(9, "FreeMemory");
                                }
                            }

                            break;
                        case 11:
                            {
                                if (type == pb::WireType.LengthDelimited)
                                {
                                    // The list is created on the first element, so an input
                                    // without field 11 leaves RunningRooms null rather than empty.
                                    // Entries are appended, so decoding into an object that
                                    // already has rooms adds to them.
                                    if (RunningRooms == null)
                                    {
                                        RunningRooms = new global::System.Collections.Generic.List<GetServerStatistics.RoomsOnline>();
                                    }

                                    // Each element is read into a new RoomsOnline passed to
                                    // ReadMessage, and the returned value is what gets appended.
                                    RunningRooms.Add(reader.ReadMessage<GetServerStatistics.RoomsOnline>(new GetServerStatistics.RoomsOnline()));
                                }
                                else
                                {
                                    throw new pb::SerializationErrors.UnexpectedWireTypeException(11, "RunningRooms");
                                }
                            }

                            break;
                        case 12:
                            {
                                if (type == pb::WireType.LengthDelimited)
                                {
                                    // The same create-on-first-use and append rule as RunningRooms
                                    // applies here, for field 12.
                                    if (UsedResources == null)
                                    {
                                        UsedResources = new global::System.Collections.Generic.List<GetServerStatistics.UsedResources>();
                                    }

                                    UsedResources.Add(reader.ReadMessage<GetServerStatistics.UsedResources>(new GetServerStatistics.UsedResources()));
                                }
                                else
                                {
                                    throw new pb::SerializationErrors.UnexpectedWireTypeException(12, "UsedResources");
                                }
                            }

                            break;
                        case 13:
                            {
                                if (type == pb::WireType.Varint)
                                {
                                    APIRequests = reader.ReadUInt32();
                                }
                                else
                                {
                                    throw new pb::SerializationErrors.UnexpectedWireTypeException(13, "APIRequests");
                                }
                            }

                            break;
                        case 14:
                            {
                                if (type == pb::WireType.Varint)
                                {
                                    APIRequestsError = reader.ReadUInt32();
                                }
                                else
                                {
                                    throw new pb::SerializationErrors.UnexpectedWireTypeException(14, "APIRequestsError");
                                }
                            }

                            break;
                        case 15:
                            {
                                if (type == pb::WireType.Varint)
                                {
                                    APIRequestsFailed = reader.ReadUInt32();
                                }
                                else
                                {
                                    throw new pb::SerializationErrors.UnexpectedWireTypeException(15, "APIRequestsFailed");
                                }
                            }

                            break;
                        case 16:
                            {
                                if (type == pb::WireType.Varint)
                                {
                                    APIRequestsExecuting = reader.ReadUInt32();
                                }
                                else
                                {
                                    throw new pb::SerializationErrors.UnexpectedWireTypeException(16, "APIRequestsExecuting");
                                }
                            }

                            break;
                        case 17:
                            {
                                if (type == pb::WireType.Varint)
                                {
                                    APIRequestsQueued = reader.ReadUInt32();
                                }
                                else
                                {
                                    throw new pb::SerializationErrors.UnexpectedWireTypeException(17, "APIRequestsQueued");
                                }
                            }

                            break;
                        case 18:
                            {
                                if (type == pb::WireType.Varint)
                                {
                                    APIRequestsTime = reader.ReadUInt32();
                                }
                                else
                                {
                                    throw new pb::SerializationErrors.UnexpectedWireTypeException(18, "APIRequestsTime");
                                }
                            }

                            break;
                        case 19:
                            {
                                if (type == pb::WireType.Varint)
                                {
                                    ServerUnixTimeUtc = reader.ReadInt64();
                                }
                                else
                                {
                                    throw new pb::SerializationErrors.UnexpectedWireTypeException(19, "ServerUnixTimeUtc");
                                }
                            }

                            break;
                        // Unknown field numbers, such as 1, 10 or anything above 19, are handed to
                        // Skip instead of failing, so input carrying extra fields still decodes.
                        default:
                            reader.Skip(tag, type);
                            break;
                    }
                }
            }

            /// <summary>
            /// Returns the encoded byte length of this message by summing tag size plus value size
            /// for each non-default field, using the same conditions as Serialize. The result is
            /// cached against the sizeCacheId object. A repeat call with the same object returns
            /// the stored number without looking at the fields, so a caller who changes the message
            /// after sizing needs a new id to get a fresh size.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                // == on two object references compares identity, not contents, so any distinct
                // object works as a new cache key.
                if (_cachedSizeId == sizeCacheId)
                {
                    return _cachedSize;
                }

                int size = 0;

                if (_ServerId != null)
                {
                    // The leading 1 is the single tag byte. Field numbers up to 15 always fit in
                    // one byte; for example, field 2 gives (2 << 3) | 2 = 18.
                    size += 1 + pb::SizeCalculator.GetStringSize(ServerId);
                }

                if (_AppDomains != 0)
                {
                    size += 1 + pb::SizeCalculator.GetInt32Size(AppDomains);
                }

                if (_ServerTypes != 0)
                {
                    size += 1 + pb::SizeCalculator.GetInt32Size(ServerTypes);
                }

                if (_MachineCPU != 0)
                {
                    size += 1 + pb::SizeCalculator.GetInt32Size(MachineCPU);
                }

                if (_ProcessCPU != 0)
                {
                    size += 1 + pb::SizeCalculator.GetInt32Size(ProcessCPU);
                }

                if (_MemoryUsage != 0)
                {
                    size += 1 + pb::SizeCalculator.GetInt32Size(MemoryUsage);
                }

                if (_AvaliableMemory != 0)
                {
                    size += 1 + pb::SizeCalculator.GetInt32Size(AvaliableMemory);
                }

                if (_FreeMemory != 0)
                {
                    size += 1 + pb::SizeCalculator.GetInt32Size(FreeMemory);
                }

                // Adds one tag byte per non-null room plus that room's size under the same cache
                // id, so nested messages are cached during the same pass.
                if (_RunningRooms != null && _RunningRooms.Count > 0)
                {
                    foreach (GetServerStatistics.RoomsOnline element in _RunningRooms)
                    {
                        if (element != null)
                        {
                            size += 1 + pb::SizeCalculator.GetMessageSize(element, sizeCacheId);
                        }
                    }
                }

                if (_UsedResources != null && _UsedResources.Count > 0)
                {
                    foreach (GetServerStatistics.UsedResources element in _UsedResources)
                    {
                        if (element != null)
                        {
                            size += 1 + pb::SizeCalculator.GetMessageSize(element, sizeCacheId);
                        }
                    }
                }

                // Fields 13 to 15 still fit a one-byte tag, since (15 << 3) | 0 = 120, which is
                // below 128.
                if (_APIRequests != 0)
                {
                    size += 1 + pb::SizeCalculator.GetUInt32Size(APIRequests);
                }

                if (_APIRequestsError != 0)
                {
                    size += 1 + pb::SizeCalculator.GetUInt32Size(APIRequestsError);
                }

                if (_APIRequestsFailed != 0)
                {
                    size += 1 + pb::SizeCalculator.GetUInt32Size(APIRequestsFailed);
                }

                if (_APIRequestsExecuting != 0)
                {
                    // From field 16 on, GetTagSize supplies the tag length instead of the constant
                    // 1, because these tags take two varint bytes.
                    size += pb::SizeCalculator.GetTagSize(16) + pb::SizeCalculator.GetUInt32Size(APIRequestsExecuting);
                }

                if (_APIRequestsQueued != 0)
                {
                    size += pb::SizeCalculator.GetTagSize(17) + pb::SizeCalculator.GetUInt32Size(APIRequestsQueued);
                }

                if (_APIRequestsTime != 0)
                {
                    size += pb::SizeCalculator.GetTagSize(18) + pb::SizeCalculator.GetUInt32Size(APIRequestsTime);
                }

                if (_ServerUnixTimeUtc != 0L)
                {
                    // The 64-bit timestamp follows the same pattern, with GetInt64Size measuring
                    // the varint of the full long.
                    size += pb::SizeCalculator.GetTagSize(19) + pb::SizeCalculator.GetInt64Size(ServerUnixTimeUtc);
                }

                // The cache is stored only after the full sum is done, so an exception thrown
                // partway leaves the previous cache entry in place.
                _cachedSizeId = sizeCacheId;
                _cachedSize = size;
                return size;
            }

            #endregion

            #region Implementation details

            /// <summary>
            /// _cachedSizeId and _cachedSize form a one-entry cache: the id object from the last
            /// CalculateSize call and the size computed for it. CalculateSize is the only method
            /// here that reads or writes them.
            /// </summary>
            private object _cachedSizeId;
            private int _cachedSize;
            private string _ServerId;
            private int _AppDomains;
            private int _ServerTypes;
            private int _MachineCPU;
            private int _ProcessCPU;
            private int _MemoryUsage;
            private int _AvaliableMemory;
            private int _FreeMemory;
            /// <summary>
            /// These lists stay null until they are assigned or until Deserialize sees their first
            /// element.
            /// </summary>
            private pbc::List<RoomsOnline> _RunningRooms;
            private pbc::List<UsedResources> _UsedResources;
            private uint _APIRequests;
            private uint _APIRequestsError;
            private uint _APIRequestsFailed;
            private uint _APIRequestsExecuting;
            private uint _APIRequestsQueued;
            private uint _APIRequestsTime;
            private long _ServerUnixTimeUtc;
            #endregion
        }

        #endregion

        #region RoomsOnline

        /// <summary>
        /// Uses fields 1 to 5 with the same encode, decode and size rules as ServerStatistics. All
        /// of its field numbers fit a one-byte tag, so CalculateSize adds a constant 1 for every
        /// tag.
        /// </summary>
        public class RoomsOnline : pb::IBufferSerializable
        {
            #region Public properties

            /// <summary>
            /// Written under field 1 only when non-null, so an empty string is still sent.
            /// </summary>
            public string ExtendedRoomId
            {
                get { return _ExtendedRoomId; }
                set { _ExtendedRoomId = value; }
            }

            public int OnlineCount
            {
                get { return _OnlineCount; }
                set { _OnlineCount = value; }
            }

            public System.Collections.Generic.List<RoomVisibilityData> RoomData
            {
                get { return _RoomData; }
                set { _RoomData = value; }
            }

            /// <summary>
            /// Repeated unsigned ints are stored with one tag per value, not packed. Deserialize
            /// accepts only the Varint form, so a packed, length-delimited field 4 throws instead
            /// of being read.
            /// </summary>
            public System.Collections.Generic.List<uint> OnlineUserIds
            {
                get { return _OnlineUserIds; }
                set { _OnlineUserIds = value; }
            }

            /// <summary>
            /// Null entries are skipped both when writing and when sizing, so the decoded list can
            /// be shorter than the one serialized.
            /// </summary>
            public System.Collections.Generic.List<string> OnlinePlayerTokens
            {
                get { return _OnlinePlayerTokens; }
                set { _OnlinePlayerTokens = value; }
            }
            #endregion

            #region IBufferSerializable Members

            public void Serialize(pb::BufferWriter writer, object sizeCacheId)
            {
                if (_ExtendedRoomId != null)
                {
                    writer.WriteTag(1, pb::WireType.LengthDelimited);
                    writer.WriteString(ExtendedRoomId);
                }

                if (_OnlineCount != 0)
                {
                    writer.WriteTag(2, pb::WireType.Varint);
                    writer.WriteInt32(OnlineCount);
                }

                if (_RoomData != null && _RoomData.Count > 0)
                {
                    foreach (GetServerStatistics.RoomVisibilityData element in _RoomData)
                    {
                        if (element != null)
                        {
                            writer.WriteTag(3, pb::WireType.LengthDelimited);
                            writer.WriteMessage(element, sizeCacheId);
                        }
                    }
                }

                // uint elements cannot be null, so every value is written, including 0. Unlike the
                // scalar fields, zeros inside this list are kept.
                if (_OnlineUserIds != null && _OnlineUserIds.Count > 0)
                {
                    foreach (uint element in _OnlineUserIds)
                    {
                        writer.WriteTag(4, pb::WireType.Varint);
                        writer.WriteUInt32(element);
                    }
                }

                if (_OnlinePlayerTokens != null && _OnlinePlayerTokens.Count > 0)
                {
                    foreach (string element in _OnlinePlayerTokens)
                    {
                        if (element != null)
                        {
                            writer.WriteTag(5, pb::WireType.LengthDelimited);
                            writer.WriteString(element);
                        }
                    }
                }
            }

            /// <summary>
            /// Follows the same loop as ServerStatistics.Deserialize. Known fields 1 to 5 are
            /// checked for wire type and read, other fields are skipped, and repeated fields append
            /// to lists created on first use.
            /// </summary>
            public void Deserialize(pb::BufferReader reader)
            {
                int tag;
                pb::WireType type;

                while (reader.ReadHeader(out tag, out type))
                {
                    switch (tag)
                    {
                        case 1:
                            {
                                if (type == pb::WireType.LengthDelimited)
                                {
                                    ExtendedRoomId = reader.ReadString();
                                }
                                else
                                {
                                    throw new pb::SerializationErrors.UnexpectedWireTypeException(1, "ExtendedRoomId");
                                }
                            }

                            break;
                        case 2:
                            {
                                if (type == pb::WireType.Varint)
                                {
                                    OnlineCount = reader.ReadInt32();
                                }
                                else
                                {
                                    throw new pb::SerializationErrors.UnexpectedWireTypeException(2, "OnlineCount");
                                }
                            }

                            break;
                        case 3:
                            {
                                if (type == pb::WireType.LengthDelimited)
                                {
                                    if (RoomData == null)
                                    {
                                        RoomData = new global::System.Collections.Generic.List<GetServerStatistics.RoomVisibilityData>();
                                    }

                                    RoomData.Add(reader.ReadMessage<GetServerStatistics.RoomVisibilityData>(new GetServerStatistics.RoomVisibilityData()));
                                }
                                else
                                {
                                    throw new pb::SerializationErrors.UnexpectedWireTypeException(3, "RoomData");
                                }
                            }

                            break;
                        case 4:
                            {
                                if (type == pb::WireType.Varint)
                                {
                                    if (OnlineUserIds == null)
                                    {
                                        OnlineUserIds = new global::System.Collections.Generic.List<uint>();
                                    }

                                    // Each Varint field-4 entry appends one id, so ids arrive in
                                    // wire order and duplicates are kept.
                                    OnlineUserIds.Add(reader.ReadUInt32());
                                }
                                else
                                {
                                    throw new pb::SerializationErrors.UnexpectedWireTypeException(4, "OnlineUserIds");
                                }
                            }

                            break;
                        case 5:
                            {
                                if (type == pb::WireType.LengthDelimited)
                                {
                                    if (OnlinePlayerTokens == null)
                                    {
                                        OnlinePlayerTokens = new global::System.Collections.Generic.List<string>();
                                    }

                                    // Strings are appended in wire order. Because nulls were
                                    // dropped when writing, every decoded token is non-null.
                                    OnlinePlayerTokens.Add(reader.ReadString());
                                }
                                else
                                {
                                    throw new pb::SerializationErrors.UnexpectedWireTypeException(5, "OnlinePlayerTokens");
                                }
                            }

                            break;
                        default:
                            reader.Skip(tag, type);
                            break;
                    }
                }
            }

            /// <summary>
            /// Worked example: with ExtendedRoomId absent, OnlineCount 5 and OnlineUserIds [0,
            /// 300], the size is (1 + 1) + (1 + 1) + (1 + 2) = 7 bytes. The values 5 and 0 each fit
            /// one varint byte, while 300 needs two.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (_cachedSizeId == sizeCacheId)
                {
                    return _cachedSize;
                }

                int size = 0;

                if (_ExtendedRoomId != null)
                {
                    size += 1 + pb::SizeCalculator.GetStringSize(ExtendedRoomId);
                }

                if (_OnlineCount != 0)
                {
                    size += 1 + pb::SizeCalculator.GetInt32Size(OnlineCount);
                }

                if (_RoomData != null && _RoomData.Count > 0)
                {
                    foreach (GetServerStatistics.RoomVisibilityData element in _RoomData)
                    {
                        if (element != null)
                        {
                            size += 1 + pb::SizeCalculator.GetMessageSize(element, sizeCacheId);
                        }
                    }
                }

                if (_OnlineUserIds != null && _OnlineUserIds.Count > 0)
                {
                    foreach (uint element in _OnlineUserIds)
                    {
                        // Each zero id still costs two bytes here, one for the tag and one for the
                        // value, matching the unconditional writes in Serialize.
                        size += 1 + pb::SizeCalculator.GetUInt32Size(element);
                    }
                }

                if (_OnlinePlayerTokens != null && _OnlinePlayerTokens.Count > 0)
                {
                    foreach (string element in _OnlinePlayerTokens)
                    {
                        if (element != null)
                        {
                            size += 1 + pb::SizeCalculator.GetStringSize(element);
                        }
                    }
                }

                _cachedSizeId = sizeCacheId;
                _cachedSize = size;
                return size;
            }

            #endregion

            #region Implementation details

            /// <summary>
            /// Per-instance size cache, playing the same role as the pair in ServerStatistics.
            /// </summary>
            private object _cachedSizeId;
            private int _cachedSize;
            private string _ExtendedRoomId;
            private int _OnlineCount;
            private pbc::List<RoomVisibilityData> _RoomData;
            private pbc::List<uint> _OnlineUserIds;
            private pbc::List<string> _OnlinePlayerTokens;
            #endregion
        }

        #endregion

        #region UsedResources

        public partial class UsedResources : pb::IBufferSerializable
        {
            #region Public properties

            /// <summary>
            /// Each property in this class is a plain pass-through to its backing field with no
            /// range check, so a uint counter accepts any value from 0 to 4294967295.
            /// </summary>
            public uint Databases
            {
                get { return _Databases; }
                set { _Databases = value; }
            }

            /// <summary>
            /// AppStorage is the only signed 64-bit property in this class; every other property is
            /// an unsigned 32-bit value.
            /// </summary>
            public long AppStorage
            {
                get { return _AppStorage; }
                set { _AppStorage = value; }
            }

            public uint GameLogs
            {
                get { return _GameLogs; }
                set { _GameLogs = value; }
            }

            public uint RoomLogEvents
            {
                get { return _RoomLogEvents; }
                set { _RoomLogEvents = value; }
            }

            public uint PayVaultLogEvents
            {
                get { return _PayVaultLogEvents; }
                set { _PayVaultLogEvents = value; }
            }

            public uint CustomObjectLogEvents
            {
                get { return _CustomObjectLogEvents; }
                set { _CustomObjectLogEvents = value; }
            }

            public uint Bsons
            {
                get { return _Bsons; }
                set { _Bsons = value; }
            }

            public uint JSons
            {
                get { return _JSons; }
                set { _JSons = value; }
            }

            public uint ErrorLogs
            {
                get { return _ErrorLogs; }
                set { _ErrorLogs = value; }
            }

            public uint ServerLogs
            {
                get { return _ServerLogs; }
                set { _ServerLogs = value; }
            }
            #endregion

            #region Implementation details

            /// <summary>
            /// The same one-entry size cache fields as in ServerStatistics and RoomsOnline.
            /// </summary>
            private object _cachedSizeId;
            private int _cachedSize;
            private uint _Databases;
            private long _AppStorage;
            private uint _GameLogs;
            private uint _RoomLogEvents;
            private uint _PayVaultLogEvents;
            private uint _CustomObjectLogEvents;
            private uint _Bsons;
            private uint _JSons;
            private uint _ErrorLogs;
            private uint _ServerLogs;
            private uint _Field11;
            private uint _Field12;
            private uint _Field13;
            private uint _Field14;
            private uint _Field15;
            private uint _Field16;
            #endregion
        }

        #endregion

        #endregion
    }
}
