/*
 * Defines two message types and a request helper that exchange them over a channel. identifier606
 * carries the values that identifier639<T> copies from its public fields, and identifier621
 * carries the reply. Each message has Serialize, Deserialize and CalculateSize methods that agree
 * on field numbers and wire types in the protobuf wire format, and each writes a field only when
 * it differs from null, false or zero. CalculateSize keeps its last result in cachedSize, keyed by
 * the sizeCacheId object it was given, so a serialization pass that reuses one id object sizes
 * each message only once. identifier639<T>.Call builds an identifier606, sends it through
 * Channel.Call with code 504, and hands the identifier621 reply to the abstract Convert, whose
 * result it returns.
 */
namespace PlayerIOClient.Internal {
    public abstract partial class identifier76 {
        public partial class identifier606 : PlayerIOClient.Internal.MPB.identifier954 {
            /// <summary>
            /// Writes the message as a sequence of tag-and-value pairs in ascending field number
            /// order, using field numbers 1 to 5 and 10 to 18. A string is skipped only when null,
            /// the bool only when false and each uint only when zero, so a receiver reading into a
            /// new instance gets those same defaults back for fields that were not sent. Every
            /// condition here is repeated in CalculateSize. If a field or its test changes in one
            /// method it must change in the other, or the computed size will not match the bytes
            /// written.
            /// </summary>
            public void Serialize(PlayerIOClient.Internal.MPB.identifier980 writer, object sizeCacheId) {
                // An empty string is not null, so it is still written as the tag followed by a
                // zero length; only a null string leaves field 1 out.
                if (identifier607 != null) {
                    writer.WriteTag(1, PlayerIOClient.Internal.MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier607);
                }
                // Comparing with false means a true value is written as a single varint and a
                // false one is not written at all.
                if (identifier608 != false) {
                    writer.WriteTag(2, PlayerIOClient.Internal.MPB.identifier958.Varint);
                    writer.WriteBool(identifier608);
                }
                // Ports are written unpacked: each element gets its own field-3 tag followed by
                // its varint, so a list of three ports produces three tag-value pairs. A null list
                // and an empty list both write nothing, so after a round trip into a new instance
                // the receiver sees a null list in both cases.
                if (identifier609 != null && identifier609.Count > 0) {
                    foreach (var port in identifier609) {
                        writer.WriteTag(3, PlayerIOClient.Internal.MPB.identifier958.Varint);
                        // In the protobuf wire format an int32 from 0 to 127 takes one byte, while
                        // a negative value is sign-extended and takes ten.
                        writer.WriteInt32(port);
                    }
                }
                if (identifier610 != null) {
                    writer.WriteTag(4, PlayerIOClient.Internal.MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier610);
                }
                if (identifier611 != null) {
                    writer.WriteTag(5, PlayerIOClient.Internal.MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier611);
                }
                // Field numbers skip from 5 to 10; numbers 6 to 9 are never written by this method
                // and fall to the default case of Deserialize.
                if (identifier612 != null) {
                    writer.WriteTag(10, PlayerIOClient.Internal.MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier612);
                }
                if (identifier613 != null) {
                    writer.WriteTag(11, PlayerIOClient.Internal.MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier613);
                }
                if (identifier614 != null) {
                    writer.WriteTag(12, PlayerIOClient.Internal.MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier614);
                }
                // The six uint fields from 13 to 18 share one rule: zero means absent, so a value
                // of zero cannot be told apart from a field that was never set.
                if (identifier615 != 0) {
                    writer.WriteTag(13, PlayerIOClient.Internal.MPB.identifier958.Varint);
                    writer.WriteUInt32(identifier615);
                }
                if (identifier616 != 0) {
                    writer.WriteTag(14, PlayerIOClient.Internal.MPB.identifier958.Varint);
                    writer.WriteUInt32(identifier616);
                }
                if (identifier617 != 0) {
                    writer.WriteTag(15, PlayerIOClient.Internal.MPB.identifier958.Varint);
                    writer.WriteUInt32(identifier617);
                }
                // Field numbers of 16 and above no longer fit in a one-byte tag in the protobuf
                // wire format. The tag value is the field number shifted left by three bits and
                // combined with the wire type, so field 16 with Varint gives 16 × 8 + 0 = 128,
                // which needs two varint bytes, while field 15 gives 120 and fits in one.
                if (identifier618 != 0) {
                    writer.WriteTag(16, PlayerIOClient.Internal.MPB.identifier958.Varint);
                    writer.WriteUInt32(identifier618);
                }
                if (identifier619 != 0) {
                    writer.WriteTag(17, PlayerIOClient.Internal.MPB.identifier958.Varint);
                    writer.WriteUInt32(identifier619);
                }
                if (identifier620 != 0) {
                    writer.WriteTag(18, PlayerIOClient.Internal.MPB.identifier958.Varint);
                    writer.WriteUInt32(identifier620);
                }
            }

            public void Deserialize(PlayerIOClient.Internal.MPB.identifier978 reader) {
                int field_number;
                PlayerIOClient.Internal.MPB.identifier958 wire_type;
                // The loop runs for as long as ReadHeader returns true; where the input ends is
                // decided by the reader, not by this method.
                while (reader.ReadHeader(out field_number, out wire_type)) {
                    switch (field_number) {
                        case 1:
                            // Each known field number is accepted with exactly one wire type. Any
                            // other wire type throws identifier974 with the field number and a
                            // name. Fields assigned earlier in the loop stay assigned, so a failed
                            // read can leave the object partly filled.
                            if (wire_type == PlayerIOClient.Internal.MPB.identifier958.LengthDelimited) {
                                identifier607 = reader.ReadString();
                            }
                            else {
                                throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(1, "ClusterAccessKey");
                            }
                            break;

                        case 2:
                            if (wire_type == PlayerIOClient.Internal.MPB.identifier958.Varint) {
                                identifier608 = reader.ReadBool();
                            }
                            else {
                                throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(2, "IsDevelopmentServer");
                            }
                            break;

                        case 3:
                            // Only the Varint wire type is accepted for Ports, so a packed
                            // encoding that arrives as LengthDelimited under field 3 throws rather
                            // than being expanded into several ports.
                            if (wire_type == PlayerIOClient.Internal.MPB.identifier958.Varint) {
                                // The list is created only on the first port; if the instance
                                // already had a list, new ports are appended to it rather than
                                // replacing it.
                                if (identifier609 == null) {
                                    identifier609 = new System.Collections.Generic.List<int>();
                                }
                                identifier609.Add(reader.ReadInt32());
                            }
                            else {
                                throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(3, "Ports");
                            }
                            break;

                        case 4:
                            if (wire_type == PlayerIOClient.Internal.MPB.identifier958.LengthDelimited) {
                                identifier610 = reader.ReadString();
                            }
                            else {
                                throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(4, "MachineName");
                            }
                            break;

                        case 5:
                            if (wire_type == PlayerIOClient.Internal.MPB.identifier958.LengthDelimited) {
                                identifier611 = reader.ReadString();
                            }
                            else {
                                throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(5, "Version");
                            }
                            break;

                        case 10:
                            if (wire_type == PlayerIOClient.Internal.MPB.identifier958.LengthDelimited) {
                                identifier612 = reader.ReadString();
                            }
                            else {
                                throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(10, "MachineId");
                            }
                            break;

                        case 11:
                            if (wire_type == PlayerIOClient.Internal.MPB.identifier958.LengthDelimited) {
                                identifier613 = reader.ReadString();
                            }
                            else {
                                throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(11, "os");
                            }
                            break;

                        case 12:
                            if (wire_type == PlayerIOClient.Internal.MPB.identifier958.LengthDelimited) {
                                identifier614 = reader.ReadString();
                            }
                            else {
                                throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(12, "cpu");
                            }
                            break;

                        // Fields 13 to 18 are all read with ReadUInt32, the reading side of the
                        // WriteUInt32 calls in Serialize.
                        case 13:
                            if (wire_type == PlayerIOClient.Internal.MPB.identifier958.Varint) {
                                identifier615 = reader.ReadUInt32();
                            }
                            else {
                                throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(13, "cpuCores");
                            }
                            break;

                        case 14:
                            if (wire_type == PlayerIOClient.Internal.MPB.identifier958.Varint) {
                                identifier616 = reader.ReadUInt32();
                            }
                            else {
                                throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(14, "cpuLogicalCores");
                            }
                            break;

                        case 15:
                            if (wire_type == PlayerIOClient.Internal.MPB.identifier958.Varint) {
                                identifier617 = reader.ReadUInt32();
                            }
                            else {
                                throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(15, "cpuAddressWidth");
                            }
                            break;

                        // On the wire these fields carry a two-byte tag, but ReadHeader hands back
                        // the field number itself, so the cases match on plain 16, 17 and 18.
                        case 16:
                            if (wire_type == PlayerIOClient.Internal.MPB.identifier958.Varint) {
                                identifier618 = reader.ReadUInt32();
                            }
                            else {
                                throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(16, "cpuMaxClockSpeed");
                            }
                            break;

                        case 17:
                            if (wire_type == PlayerIOClient.Internal.MPB.identifier958.Varint) {
                                identifier619 = reader.ReadUInt32();
                            }
                            else {
                                throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(17, "ramMegabytes");
                            }
                            break;

                        case 18:
                            if (wire_type == PlayerIOClient.Internal.MPB.identifier958.Varint) {
                                identifier620 = reader.ReadUInt32();
                            }
                            else {
                                throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(18, "ramSpeed");
                            }
                            break;

                        // Unknown field numbers, including 6 to 9 and anything above 18, are
                        // passed to reader.Skip with their wire type so the reader can step past
                        // the value and the following fields still line up.
                        default:
                            reader.Skip(field_number, wire_type);
                            break;
                    }
                }
            }

            /// <summary>
            /// Returns the byte count Serialize would produce for the current field values. The
            /// cache check compares sizeCacheId by reference, since both sides are typed object.
            /// Passing the same id object again returns the stored size even if fields were changed
            /// in between, so a new id object is needed for each pass after the message is
            /// modified.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                // Each test below mirrors the matching test in Serialize, and each term adds the
                // tag size plus the encoded value size for the same field number.
                int size = 0;
                if (identifier607 != null) {
                    size += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(1) + PlayerIOClient.Internal.MPB.identifier979.GetStringSize(identifier607);
                }
                if (identifier608 != false) {
                    size += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(2) + PlayerIOClient.Internal.MPB.identifier979.GetBoolSize(identifier608);
                }
                if (identifier609 != null && identifier609.Count > 0) {
                    // Every port costs its own tag plus its varint, matching the unpacked form
                    // Serialize writes. In the protobuf wire format a port of 8080 is above 127
                    // and below 16384, so it takes two varint bytes. With the one-byte tag for
                    // field 3 it adds 3 to the size, and two such ports add 6.
                    foreach (var port in identifier609) {
                        size += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(3) + PlayerIOClient.Internal.MPB.identifier979.GetInt32Size(port);
                    }
                }
                if (identifier610 != null) {
                    size += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(4) + PlayerIOClient.Internal.MPB.identifier979.GetStringSize(identifier610);
                }
                if (identifier611 != null) {
                    size += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(5) + PlayerIOClient.Internal.MPB.identifier979.GetStringSize(identifier611);
                }
                if (identifier612 != null) {
                    size += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(10) + PlayerIOClient.Internal.MPB.identifier979.GetStringSize(identifier612);
                }
                if (identifier613 != null) {
                    size += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(11) + PlayerIOClient.Internal.MPB.identifier979.GetStringSize(identifier613);
                }
                if (identifier614 != null) {
                    size += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(12) + PlayerIOClient.Internal.MPB.identifier979.GetStringSize(identifier614);
                }
                // A zero uint adds nothing; in the protobuf wire format a value of 8 adds one tag
                // byte and one varint byte, 2 in all.
                if (identifier615 != 0) {
                    size += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(13) + PlayerIOClient.Internal.MPB.identifier979.GetUInt32Size(identifier615);
                }
                if (identifier616 != 0) {
                    size += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(14) + PlayerIOClient.Internal.MPB.identifier979.GetUInt32Size(identifier616);
                }
                if (identifier617 != 0) {
                    size += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(15) + PlayerIOClient.Internal.MPB.identifier979.GetUInt32Size(identifier617);
                }
                if (identifier618 != 0) {
                    size += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(16) + PlayerIOClient.Internal.MPB.identifier979.GetUInt32Size(identifier618);
                }
                if (identifier619 != 0) {
                    size += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(17) + PlayerIOClient.Internal.MPB.identifier979.GetUInt32Size(identifier619);
                }
                if (identifier620 != 0) {
                    size += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(18) + PlayerIOClient.Internal.MPB.identifier979.GetUInt32Size(identifier620);
                }
                // The id and size are stored only after the full sum, so a call that throws part
                // way leaves the previous cache entry in place.
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Reply message with seventeen fields, numbered 1 to 17, stored in private backing fields
        /// and reached through the public identifier622 to identifier638 properties. Besides
        /// strings, uints and a bool, it carries a byte array, a repeated nested identifier141
        /// message and a repeated string. Those three are where its Serialize and CalculateSize
        /// differ from identifier606.
        /// </summary>
        public class identifier621 : PlayerIOClient.Internal.MPB.identifier954 {
            /// <summary>
            /// Cache key and value for CalculateSize; they start as null and 0 and are written only
            /// at the end of a full size computation.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;
            private string instanceId;
            private string joinedClusterName;
            private uint maxPlayersPerRoom;
            private uint maxCpuWatchTime;
            private uint maxRoomMb;
            private bool codescanGameCode;
            /// <summary>
            /// Held by reference: the setter stores the caller's array and the getter hands the
            /// same array back, so changes made to it through either side show in the next
            /// Serialize.
            /// </summary>
            private byte[] encryptionKey;
            /// <summary>
            /// Field 8, repeated, with each element written as a nested message. Null elements may
            /// sit in the list; Serialize and CalculateSize both step over them.
            /// </summary>
            private System.Collections.Generic.List<identifier76.identifier141> validEndpoints;
            private string developmentServerRequiredVersion;
            private string developmentServerLatestVersion;
            private string developmentServerDownloadUrl;
            private string developmentServerReleaseNotes;
            /// <summary>
            /// Field 13, repeated, with each non-null string written as its own tag-value pair.
            /// </summary>
            private System.Collections.Generic.List<string> apiEndpoints;
            private uint maxRoomCloseApiRequests;
            private string apiServerName;
            private string apiServerVersion;
            private string activityLog;

            /// <summary>
            /// Each property reads and writes its backing field with no checks. Serialize,
            /// Deserialize and CalculateSize all go through these properties rather than the
            /// fields.
            /// </summary>
            public string identifier622 {
                get {
                    return instanceId ?? null;
                }
                set {
                    instanceId = value;
                }
            }
            public string identifier623 {
                get {
                    return joinedClusterName ?? null;
                }
                set {
                    joinedClusterName = value;
                }
            }
            public uint identifier624 {
                get {
                    return maxPlayersPerRoom;
                }
                set {
                    maxPlayersPerRoom = value;
                }
            }
            public uint identifier625 {
                get {
                    return maxCpuWatchTime;
                }
                set {
                    maxCpuWatchTime = value;
                }
            }
            public uint identifier626 {
                get {
                    return maxRoomMb;
                }
                set {
                    maxRoomMb = value;
                }
            }
            public bool identifier627 {
                get {
                    return codescanGameCode;
                }
                set {
                    codescanGameCode = value;
                }
            }
            public byte[] identifier628 {
                get {
                    return encryptionKey ?? null;
                }
                set {
                    encryptionKey = value;
                }
            }
            /// <summary>
            /// Returns the live list, not a copy. Adding endpoints after CalculateSize has run with
            /// a given id leaves the size cached for that id out of date.
            /// </summary>
            public System.Collections.Generic.List<identifier76.identifier141> identifier629 {
                get {
                    return validEndpoints;
                }
                set {
                    validEndpoints = value;
                }
            }
            public string identifier630 {
                get {
                    return developmentServerRequiredVersion ?? null;
                }
                set {
                    developmentServerRequiredVersion = value;
                }
            }
            public string identifier631 {
                get {
                    return developmentServerLatestVersion ?? null;
                }
                set {
                    developmentServerLatestVersion = value;
                }
            }
            public string identifier632 {
                get {
                    return developmentServerDownloadUrl ?? null;
                }
                set {
                    developmentServerDownloadUrl = value;
                }
            }
            public string identifier633 {
                get {
                    return developmentServerReleaseNotes ?? null;
                }
                set {
                    developmentServerReleaseNotes = value;
                }
            }
            public System.Collections.Generic.List<string> identifier634 {
                get {
                    return apiEndpoints;
                }
                set {
                    apiEndpoints = value;
                }
            }
            public uint identifier635 {
                get {
                    return maxRoomCloseApiRequests;
                }
                set {
                    maxRoomCloseApiRequests = value;
                }
            }
            public string identifier636 {
                get {
                    return apiServerName ?? null;
                }
                set {
                    apiServerName = value;
                }
            }
            public string identifier637 {
                get {
                    return apiServerVersion ?? null;
                }
                set {
                    apiServerVersion = value;
                }
            }
            public string identifier638 {
                get {
                    return activityLog ?? null;
                }
                set {
                    activityLog = value;
                }
            }

            /// <summary>
            /// Follows the same pattern as identifier606.Serialize, in ascending field order from 1
            /// to 17. The sizeCacheId is passed on to WriteMessage for every nested endpoint, the
            /// same id that CalculateSize passes to GetMessageSize, so both walks over the nested
            /// messages use one key.
            /// </summary>
            public void Serialize(PlayerIOClient.Internal.MPB.identifier980 writer, object sizeCacheId) {
                if (identifier622 != null) {
                    writer.WriteTag(1, PlayerIOClient.Internal.MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier622);
                }
                if (identifier623 != null) {
                    writer.WriteTag(2, PlayerIOClient.Internal.MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier623);
                }
                if (identifier624 != 0) {
                    writer.WriteTag(3, PlayerIOClient.Internal.MPB.identifier958.Varint);
                    writer.WriteUInt32(identifier624);
                }
                if (identifier625 != 0) {
                    writer.WriteTag(4, PlayerIOClient.Internal.MPB.identifier958.Varint);
                    writer.WriteUInt32(identifier625);
                }
                if (identifier626 != 0) {
                    writer.WriteTag(5, PlayerIOClient.Internal.MPB.identifier958.Varint);
                    writer.WriteUInt32(identifier626);
                }
                if (identifier627 != false) {
                    writer.WriteTag(6, PlayerIOClient.Internal.MPB.identifier958.Varint);
                    writer.WriteBool(identifier627);
                }
                // A null array is left out, but an empty array is written as the field-7 tag
                // followed by a zero length.
                if (identifier628 != null) {
                    writer.WriteTag(7, PlayerIOClient.Internal.MPB.identifier958.LengthDelimited);
                    writer.WriteBytes(identifier628);
                }
                // The count check and the null check on each element are repeated in
                // CalculateSize. A null endpoint is dropped from the output rather than causing a
                // failure, so the receiver gets fewer entries than the list holds.
                if (identifier629 != null && identifier629.Count > 0) {
                    foreach (var endpoint in identifier629) {
                        if (endpoint != null) {
                            writer.WriteTag(8, PlayerIOClient.Internal.MPB.identifier958.LengthDelimited);
                            writer.WriteMessage(endpoint, sizeCacheId);
                        }
                    }
                }
                if (identifier630 != null) {
                    writer.WriteTag(9, PlayerIOClient.Internal.MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier630);
                }
                if (identifier631 != null) {
                    writer.WriteTag(10, PlayerIOClient.Internal.MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier631);
                }
                if (identifier632 != null) {
                    writer.WriteTag(11, PlayerIOClient.Internal.MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier632);
                }
                if (identifier633 != null) {
                    writer.WriteTag(12, PlayerIOClient.Internal.MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier633);
                }
                // Null strings inside the list are skipped while empty strings are kept. A list of
                // "a", null and "" is sent as two entries: "a" and an empty string.
                if (identifier634 != null && identifier634.Count > 0) {
                    foreach (var apiEndpoint in identifier634) {
                        if (apiEndpoint != null) {
                            writer.WriteTag(13, PlayerIOClient.Internal.MPB.identifier958.LengthDelimited);
                            writer.WriteString(apiEndpoint);
                        }
                    }
                }
                if (identifier635 != 0) {
                    writer.WriteTag(14, PlayerIOClient.Internal.MPB.identifier958.Varint);
                    writer.WriteUInt32(identifier635);
                }
                if (identifier636 != null) {
                    writer.WriteTag(15, PlayerIOClient.Internal.MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier636);
                }
                if (identifier637 != null) {
                    writer.WriteTag(16, PlayerIOClient.Internal.MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier637);
                }
                if (identifier638 != null) {
                    writer.WriteTag(17, PlayerIOClient.Internal.MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier638);
                }
            }

            /// <summary>
            /// Works like identifier606.Deserialize. Fields are filled in place and the later of
            /// two scalar values wins. A wrong wire type throws identifier974 with the field number
            /// and a name, and unknown numbers are skipped.
            /// </summary>
            public void Deserialize(PlayerIOClient.Internal.MPB.identifier978 reader) {
                int field_number;
                PlayerIOClient.Internal.MPB.identifier958 wire_type;
                while (reader.ReadHeader(out field_number, out wire_type)) {
                    switch (field_number) {
                        case 1:
                            if (wire_type == PlayerIOClient.Internal.MPB.identifier958.LengthDelimited) {
                                identifier622 = reader.ReadString();
                            }
                            else {
                                throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(1, "InstanceId");
                            }
                            break;

                        case 2:
                            if (wire_type == PlayerIOClient.Internal.MPB.identifier958.LengthDelimited) {
                                identifier623 = reader.ReadString();
                            }
                            else {
                                throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(2, "JoinedClusterName");
                            }
                            break;

                        // The uint fields 3, 4, 5 and 14 must arrive as Varint. Serialize never
                        // sends a zero, so an absent field leaves the property at whatever value
                        // it already had.
                        case 3:
                            if (wire_type == PlayerIOClient.Internal.MPB.identifier958.Varint) {
                                identifier624 = reader.ReadUInt32();
                            }
                            else {
                                throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(3, "MaxPlayersPerRoom");
                            }
                            break;

                        case 4:
                            if (wire_type == PlayerIOClient.Internal.MPB.identifier958.Varint) {
                                identifier625 = reader.ReadUInt32();
                            }
                            else {
                                throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(4, "MaxCPUWatchTime");
                            }
                            break;

                        case 5:
                            if (wire_type == PlayerIOClient.Internal.MPB.identifier958.Varint) {
                                identifier626 = reader.ReadUInt32();
                            }
                            else {
                                throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(5, "MaxRoomMB");
                            }
                            break;

                        case 6:
                            if (wire_type == PlayerIOClient.Internal.MPB.identifier958.Varint) {
                                identifier627 = reader.ReadBool();
                            }
                            else {
                                throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(6, "CodescanGameCode");
                            }
                            break;

                        case 7:
                            if (wire_type == PlayerIOClient.Internal.MPB.identifier958.LengthDelimited) {
                                // ReadBytes replaces any earlier array rather than appending, so
                                // of two field-7 entries only the second is kept.
                                identifier628 = reader.ReadBytes();
                            }
                            else {
                                throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(7, "EncryptionKey");
                            }
                            break;

                        case 8:
                            // Each field-8 entry is read into a newly created identifier141 and
                            // appended, so the list keeps the order the entries arrived in. The
                            // list is created on the first entry only; an existing list is
                            // extended, not replaced.
                            if (wire_type == PlayerIOClient.Internal.MPB.identifier958.LengthDelimited) {
                                if (identifier629 == null) {
                                    identifier629 = new System.Collections.Generic.List<identifier76.identifier141>();
                                }
                                identifier629.Add(reader.ReadMessage<identifier76.identifier141>(new identifier76.identifier141()));
                            }
                            else {
                                throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(8, "ValidEndpoints");
                            }
                            break;

                        case 9:
                            if (wire_type == PlayerIOClient.Internal.MPB.identifier958.LengthDelimited) {
                                identifier630 = reader.ReadString();
                            }
                            else {
                                throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(9, "DevelopmentServerRequiredVersion");
                            }
                            break;

                        case 10:
                            if (wire_type == PlayerIOClient.Internal.MPB.identifier958.LengthDelimited) {
                                identifier631 = reader.ReadString();
                            }
                            else {
                                throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(10, "DevelopmentServerLatestVersion");
                            }
                            break;

                        case 11:
                            if (wire_type == PlayerIOClient.Internal.MPB.identifier958.LengthDelimited) {
                                identifier632 = reader.ReadString();
                            }
                            else {
                                throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(11, "DevelopmentServerDownloadUrl");
                            }
                            break;

                        case 12:
                            if (wire_type == PlayerIOClient.Internal.MPB.identifier958.LengthDelimited) {
                                identifier633 = reader.ReadString();
                            }
                            else {
                                throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(12, "DevelopmentServerReleaseNotes");
                            }
                            break;

                        case 13:
                            if (wire_type == PlayerIOClient.Internal.MPB.identifier958.LengthDelimited) {
                                // Uses the same lazy creation as the endpoint list. The first
                                // field-13 entry creates the list, and every entry, including an
                                // empty string, is appended in arrival order.
                                if (identifier634 == null) {
                                    identifier634 = new System.Collections.Generic.List<string>();
                                }
                                identifier634.Add(reader.ReadString());
                            }
                            else {
                                throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(13, "APIEndpoints");
                            }
                            break;

                        case 14:
                            if (wire_type == PlayerIOClient.Internal.MPB.identifier958.Varint) {
                                identifier635 = reader.ReadUInt32();
                            }
                            else {
                                throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(14, "MaxRoomCloseAPIRequests");
                            }
                            break;

                        case 15:
                            if (wire_type == PlayerIOClient.Internal.MPB.identifier958.LengthDelimited) {
                                identifier636 = reader.ReadString();
                            }
                            else {
                                throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(15, "ApiServerName");
                            }
                            break;

                        case 16:
                            if (wire_type == PlayerIOClient.Internal.MPB.identifier958.LengthDelimited) {
                                identifier637 = reader.ReadString();
                            }
                            else {
                                throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(16, "ApiServerVersion");
                            }
                            break;

                        case 17:
                            if (wire_type == PlayerIOClient.Internal.MPB.identifier958.LengthDelimited) {
                                identifier638 = reader.ReadString();
                            }
                            else {
                                throw new PlayerIOClient.Internal.MPB.identifier973.identifier974(17, "ActivityLog");
                            }
                            break;

                        // Any number outside 1 to 17 goes to reader.Skip, so unrecognised fields
                        // do not stop the rest of the message from being read.
                        default:
                            reader.Skip(field_number, wire_type);
                            break;
                    }
                }
            }

            /// <summary>
            /// Uses the same reference-keyed cache as identifier606.CalculateSize, and again each
            /// test must match the test in Serialize. The same sizeCacheId is handed down to
            /// GetMessageSize for each endpoint, so nested sizes are keyed by the same id as this
            /// one.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                int size = 0;
                // In the protobuf wire format a string field holding "abc" costs one tag byte, one
                // length byte and three UTF-8 bytes, 5 in all.
                if (identifier622 != null) {
                    size += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(1) + PlayerIOClient.Internal.MPB.identifier979.GetStringSize(identifier622);
                }
                if (identifier623 != null) {
                    size += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(2) + PlayerIOClient.Internal.MPB.identifier979.GetStringSize(identifier623);
                }
                if (identifier624 != 0) {
                    size += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(3) + PlayerIOClient.Internal.MPB.identifier979.GetUInt32Size(identifier624);
                }
                if (identifier625 != 0) {
                    size += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(4) + PlayerIOClient.Internal.MPB.identifier979.GetUInt32Size(identifier625);
                }
                if (identifier626 != 0) {
                    size += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(5) + PlayerIOClient.Internal.MPB.identifier979.GetUInt32Size(identifier626);
                }
                // Only a true value counts; in the protobuf wire format it costs one tag byte plus
                // one value byte.
                if (identifier627 != false) {
                    size += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(6) + PlayerIOClient.Internal.MPB.identifier979.GetBoolSize(identifier627);
                }
                if (identifier628 != null) {
                    size += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(7) + PlayerIOClient.Internal.MPB.identifier979.GetBytesSize(identifier628);
                }
                if (identifier629 != null && identifier629.Count > 0) {
                    foreach (var endpoint in identifier629) {
                        // Null endpoints are skipped here just as in Serialize, so the sum covers
                        // only the entries Serialize actually writes.
                        if (endpoint != null) {
                            size += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(8) + PlayerIOClient.Internal.MPB.identifier979.GetMessageSize(endpoint, sizeCacheId);
                        }
                    }
                }
                if (identifier630 != null) {
                    size += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(9) + PlayerIOClient.Internal.MPB.identifier979.GetStringSize(identifier630);
                }
                if (identifier631 != null) {
                    size += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(10) + PlayerIOClient.Internal.MPB.identifier979.GetStringSize(identifier631);
                }
                if (identifier632 != null) {
                    size += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(11) + PlayerIOClient.Internal.MPB.identifier979.GetStringSize(identifier632);
                }
                if (identifier633 != null) {
                    size += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(12) + PlayerIOClient.Internal.MPB.identifier979.GetStringSize(identifier633);
                }
                if (identifier634 != null && identifier634.Count > 0) {
                    foreach (var apiEndpoint in identifier634) {
                        if (apiEndpoint != null) {
                            size += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(13) + PlayerIOClient.Internal.MPB.identifier979.GetStringSize(apiEndpoint);
                        }
                    }
                }
                if (identifier635 != 0) {
                    size += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(14) + PlayerIOClient.Internal.MPB.identifier979.GetUInt32Size(identifier635);
                }
                if (identifier636 != null) {
                    size += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(15) + PlayerIOClient.Internal.MPB.identifier979.GetStringSize(identifier636);
                }
                if (identifier637 != null) {
                    size += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(16) + PlayerIOClient.Internal.MPB.identifier979.GetStringSize(identifier637);
                }
                if (identifier638 != null) {
                    size += PlayerIOClient.Internal.MPB.identifier979.GetTagSize(17) + PlayerIOClient.Internal.MPB.identifier979.GetStringSize(identifier638);
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        public abstract partial class identifier639<T> {
            /// <summary>
            /// Must be set before Call; Call dereferences it directly, so a null Channel throws
            /// NullReferenceException.
            /// </summary>
            public identifier76 Channel;
            private bool inUse;
            private Callback<T> onSuccess;
            /// <summary>
            /// These public fields map one to one onto identifier607 to identifier620 of the
            /// request. Any left at null, false or zero are not sent, because
            /// identifier606.Serialize omits those values.
            /// </summary>
            public string ClusterAccessKey;
            public bool IsDevelopmentServer;
            /// <summary>
            /// Call assigns this list reference into the request without copying, so the request
            /// and this object share one list while it is serialized.
            /// </summary>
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

            /// <summary>
            /// Implemented by each subclass to turn the reply into T; Call returns its result
            /// unchanged and adds no handling of its own.
            /// </summary>
            public abstract T Convert(PlayerIOClient.Internal.identifier76.identifier621 output);

            /// <summary>
            /// Builds a new identifier606 on each call from the current field values and sends it
            /// through Channel.Call with code 504 and the request, reply and error types. The reply
            /// is then passed to Convert. Nothing on this object is changed, so Call can be
            /// repeated and picks up any field edits made in between.
            /// </summary>
            public T Call() {
                return Convert(Channel.Call<PlayerIOClient.Internal.identifier76.identifier606, PlayerIOClient.Internal.identifier76.identifier621, PlayerIOError>(504, new PlayerIOClient.Internal.identifier76.identifier606 {
                    identifier607 = ClusterAccessKey,
                    identifier608 = IsDevelopmentServer,
                    identifier609 = Ports,
                    identifier610 = MachineName,
                    identifier611 = Version,
                    identifier612 = MachineId,
                    identifier613 = os,
                    identifier614 = cpu,
                    identifier615 = cpuCores,
                    identifier616 = cpuLogicalCores,
                    identifier617 = cpuAddressWidth,
                    identifier618 = cpuMaxClockSpeed,
                    identifier619 = ramMegabytes,
                    identifier620 = ramSpeed
                }));
            }
        }
    }
}
