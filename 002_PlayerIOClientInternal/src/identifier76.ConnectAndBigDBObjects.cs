namespace PlayerIOClient.Internal {
    public abstract partial class identifier76 {
        /// <summary>
        /// Request of call 10, filled by identifier103 from its public fields.
        /// </summary>
        public class identifier78 : MPB.identifier954 {
            private object cachedSizeId;
            private int cachedSize;
            private string gameId = null;
            private string connectionId = null;
            private string userId = null;
            private string auth = null;
            private string partnerId = null;
            private System.Collections.Generic.List<string> playerInsightSegments;
            private string clientAPI = null;
            private System.Collections.Generic.List<identifier76.identifier87> clientInfo;
            public string identifier79 { get { return gameId; } set { gameId = value; } }
            public string identifier80 { get { return connectionId; } set { connectionId = value; } }
            public string identifier81 { get { return userId; } set { userId = value; } }
            public string identifier82 { get { return auth; } set { auth = value; } }
            public string identifier83 { get { return partnerId; } set { partnerId = value; } }
            public System.Collections.Generic.List<string> identifier84 { get { return playerInsightSegments; } set { playerInsightSegments = value; } }
            public string identifier85 { get { return clientAPI; } set { clientAPI = value; } }
            public System.Collections.Generic.List<identifier76.identifier87> identifier86 { get { return clientInfo; } set { clientInfo = value; } }
            public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
                if (identifier79 != null) {
                    writer.WriteTag(1, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier79);
                }
                if (identifier80 != null) {
                    writer.WriteTag(2, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier80);
                }
                if (identifier81 != null) {
                    writer.WriteTag(3, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier81);
                }
                if (identifier82 != null) {
                    writer.WriteTag(4, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier82);
                }
                if (identifier83 != null) {
                    writer.WriteTag(5, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier83);
                }
                if (identifier84 != null && identifier84.Count > 0) {
                    foreach (var i in identifier84) {
                        if (i == null) continue;
                        writer.WriteTag(6, MPB.identifier958.LengthDelimited);
                        writer.WriteString(i);
                    }
                }
                if (identifier85 != null) {
                    writer.WriteTag(7, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier85);
                }
                if (identifier86 != null && identifier86.Count > 0) {
                    foreach (var i in identifier86) {
                        if (i == null) continue;
                        writer.WriteTag(8, MPB.identifier958.LengthDelimited);
                        writer.WriteMessage(i, sizeCacheId);
                    }
                }
            }
            public void Deserialize(MPB.identifier978 reader) {
                int __tag;
                MPB.identifier958 __wiretype;
                while (reader.ReadHeader(out __tag, out __wiretype)) {
                    switch (__tag) {
                        case 1:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier79 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(1, "GameId");
                            break;
                        case 2:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier80 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(2, "ConnectionId");
                            break;
                        case 3:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier81 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(3, "UserId");
                            break;
                        case 4:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier82 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(4, "Auth");
                            break;
                        case 5:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier83 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(5, "PartnerId");
                            break;
                        case 6:
                            if (__wiretype == MPB.identifier958.LengthDelimited) {
                                if (identifier84 == null) identifier84 = new System.Collections.Generic.List<string>();
                                identifier84.Add(reader.ReadString());
                            } else
                                throw new MPB.identifier973.identifier974(6, "PlayerInsightSegments");
                            break;
                        case 7:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier85 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(7, "ClientAPI");
                            break;
                        case 8:
                            if (__wiretype == MPB.identifier958.LengthDelimited) {
                                if (identifier86 == null) identifier86 = new System.Collections.Generic.List<identifier76.identifier87>();
                                identifier86.Add(reader.ReadMessage(new identifier76.identifier87()));
                            } else
                                throw new MPB.identifier973.identifier974(8, "ClientInfo");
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
                if (identifier79 != null)
                    size += MPB.identifier979.GetTagSize(1) + MPB.identifier979.GetStringSize(identifier79);
                if (identifier80 != null)
                    size += MPB.identifier979.GetTagSize(2) + MPB.identifier979.GetStringSize(identifier80);
                if (identifier81 != null)
                    size += MPB.identifier979.GetTagSize(3) + MPB.identifier979.GetStringSize(identifier81);
                if (identifier82 != null)
                    size += MPB.identifier979.GetTagSize(4) + MPB.identifier979.GetStringSize(identifier82);
                if (identifier83 != null)
                    size += MPB.identifier979.GetTagSize(5) + MPB.identifier979.GetStringSize(identifier83);
                if (identifier84 != null && identifier84.Count > 0) {
                    foreach (var i in identifier84) {
                        if (i == null) continue;
                        size += MPB.identifier979.GetTagSize(6) + MPB.identifier979.GetStringSize(i);
                    }
                }
                if (identifier85 != null)
                    size += MPB.identifier979.GetTagSize(7) + MPB.identifier979.GetStringSize(identifier85);
                if (identifier86 != null && identifier86.Count > 0) {
                    foreach (var i in identifier86) {
                        if (i == null) continue;
                        size += MPB.identifier979.GetTagSize(8) + MPB.identifier979.GetMessageSize(i, sizeCacheId);
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// One key and value, the list form identifier0.Convert gives a dictionary.
        /// </summary>
        public class identifier87 : MPB.identifier954 {
            private object cachedSizeId;
            private int cachedSize;
            private string key = null;
            private string value = null;
            public string identifier88 { get { return key; } set { key = value; } }
            public string identifier89 { get { return value; } set { this.value = value; } }
            public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
                if (identifier88 != null) {
                    writer.WriteTag(1, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier88);
                }
                if (identifier89 != null) {
                    writer.WriteTag(2, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier89);
                }
            }
            public void Deserialize(MPB.identifier978 reader) {
                int __tag;
                MPB.identifier958 __wiretype;
                while (reader.ReadHeader(out __tag, out __wiretype)) {
                    switch (__tag) {
                        case 1:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier88 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(1, "Key");
                            break;
                        case 2:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier89 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(2, "Value");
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
                if (identifier88 != null)
                    size += MPB.identifier979.GetTagSize(1) + MPB.identifier979.GetStringSize(identifier88);
                if (identifier89 != null)
                    size += MPB.identifier979.GetTagSize(2) + MPB.identifier979.GetStringSize(identifier89);
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Reply of call 10. identifier91 is the token later calls send, identifier92 the user it belongs to.
        /// </summary>
        public class identifier90 : MPB.identifier954 {
            private object cachedSizeId;
            private int cachedSize;
            private string token = null;
            private string userId = null;
            private bool showBranding = false;
            private string gameFSRedirectMap = null;
            private string partnerId = null;
            private identifier76.identifier97 playerInsightState;
            public string identifier91 { get { return token; } set { token = value; } }
            public string identifier92 { get { return userId; } set { userId = value; } }
            public bool identifier93 { get { return showBranding; } set { showBranding = value; } }
            public string identifier94 { get { return gameFSRedirectMap; } set { gameFSRedirectMap = value; } }
            public string identifier95 { get { return partnerId; } set { partnerId = value; } }
            public identifier76.identifier97 identifier96 { get { return playerInsightState; } set { playerInsightState = value; } }
            public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
                if (identifier91 != null) {
                    writer.WriteTag(1, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier91);
                }
                if (identifier92 != null) {
                    writer.WriteTag(2, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier92);
                }
                if (identifier93 != false) {
                    writer.WriteTag(3, MPB.identifier958.Varint);
                    writer.WriteBool(identifier93);
                }
                if (identifier94 != null) {
                    writer.WriteTag(4, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier94);
                }
                if (identifier95 != null) {
                    writer.WriteTag(5, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier95);
                }
                if (identifier96 != null) {
                    writer.WriteTag(6, MPB.identifier958.LengthDelimited);
                    writer.WriteMessage(identifier96, sizeCacheId);
                }
            }
            public void Deserialize(MPB.identifier978 reader) {
                int __tag;
                MPB.identifier958 __wiretype;
                while (reader.ReadHeader(out __tag, out __wiretype)) {
                    switch (__tag) {
                        case 1:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier91 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(1, "Token");
                            break;
                        case 2:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier92 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(2, "UserId");
                            break;
                        case 3:
                            if (__wiretype == MPB.identifier958.Varint)
                                identifier93 = reader.ReadBool();
                            else
                                throw new MPB.identifier973.identifier974(3, "ShowBranding");
                            break;
                        case 4:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier94 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(4, "GameFSRedirectMap");
                            break;
                        case 5:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier95 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(5, "PartnerId");
                            break;
                        case 6:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier96 = reader.ReadMessage(new identifier76.identifier97());
                            else
                                throw new MPB.identifier973.identifier974(6, "PlayerInsightState");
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
                if (identifier91 != null)
                    size += MPB.identifier979.GetTagSize(1) + MPB.identifier979.GetStringSize(identifier91);
                if (identifier92 != null)
                    size += MPB.identifier979.GetTagSize(2) + MPB.identifier979.GetStringSize(identifier92);
                if (identifier93 != false)
                    size += MPB.identifier979.GetTagSize(3) + MPB.identifier979.GetBoolSize(identifier93);
                if (identifier94 != null)
                    size += MPB.identifier979.GetTagSize(4) + MPB.identifier979.GetStringSize(identifier94);
                if (identifier95 != null)
                    size += MPB.identifier979.GetTagSize(5) + MPB.identifier979.GetStringSize(identifier95);
                if (identifier96 != null)
                    size += MPB.identifier979.GetTagSize(6) + MPB.identifier979.GetMessageSize(identifier96, sizeCacheId);
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Player insight state. No field of it is read or set anywhere in this library.
        /// </summary>
        public class identifier97 : MPB.identifier954 {
            private object cachedSizeId;
            private int cachedSize;
            public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
            }
            public void Deserialize(MPB.identifier978 reader) {
                int __tag;
                MPB.identifier958 __wiretype;
                while (reader.ReadHeader(out __tag, out __wiretype)) {
                    reader.Skip(__tag, __wiretype);
                }
            }
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId)
                    return cachedSize;
                int size = 0;
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// A named value: a property of an identifier219 object or of a vault item.
        /// </summary>
        public class identifier198 : MPB.identifier954 {
            private object cachedSizeId;
            private int cachedSize;
            private string name = null;
            private identifier76.identifier201 value;
            public string identifier199 { get { return name; } set { name = value; } }
            public identifier76.identifier201 identifier200 { get { return value; } set { this.value = value; } }
            public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
                if (identifier199 != null) {
                    writer.WriteTag(1, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier199);
                }
                if (identifier200 != null) {
                    writer.WriteTag(2, MPB.identifier958.LengthDelimited);
                    writer.WriteMessage(identifier200, sizeCacheId);
                }
            }
            public void Deserialize(MPB.identifier978 reader) {
                int __tag;
                MPB.identifier958 __wiretype;
                while (reader.ReadHeader(out __tag, out __wiretype)) {
                    switch (__tag) {
                        case 1:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier199 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(1, "Name");
                            break;
                        case 2:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier200 = reader.ReadMessage(new identifier76.identifier201());
                            else
                                throw new MPB.identifier973.identifier974(2, "Value");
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
                if (identifier199 != null)
                    size += MPB.identifier979.GetTagSize(1) + MPB.identifier979.GetStringSize(identifier199);
                if (identifier200 != null)
                    size += MPB.identifier979.GetTagSize(2) + MPB.identifier979.GetMessageSize(identifier200, sizeCacheId);
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// A typed database value. identifier202 says which field holds it: 0 string, 1 int, 2 uint, 3 long,
        /// 4 bool, 5 float, 6 double, 7 byte array, 8 datetime (identifier211, milliseconds since 1970 UTC),
        /// 9 array (identifier212), 10 object (identifier213).
        /// </summary>
        public class identifier201 : MPB.identifier954 {
            private object cachedSizeId;
            private int cachedSize;
            private int valueType = 0;
            private string stringValue = null;
            private int int32 = 0;
            private uint uInt32 = 0;
            private long longValue = 0;
            private bool boolValue = false;
            private float floatValue = 0;
            private double doubleValue = 0;
            private byte[] byteArray = null;
            private long dateTime = 0;
            private System.Collections.Generic.List<identifier76.identifier214> arrayProperties;
            private System.Collections.Generic.List<identifier76.identifier198> objectProperties;
            public int identifier202 { get { return valueType; } set { valueType = value; } }
            public string identifier203 { get { return stringValue; } set { stringValue = value; } }
            public int identifier204 { get { return int32; } set { int32 = value; } }
            public uint identifier205 { get { return uInt32; } set { uInt32 = value; } }
            public long identifier206 { get { return longValue; } set { longValue = value; } }
            public bool identifier207 { get { return boolValue; } set { boolValue = value; } }
            public float identifier208 { get { return floatValue; } set { floatValue = value; } }
            public double identifier209 { get { return doubleValue; } set { doubleValue = value; } }
            public byte[] identifier210 { get { return byteArray; } set { byteArray = value; } }
            public long identifier211 { get { return dateTime; } set { dateTime = value; } }
            public System.Collections.Generic.List<identifier76.identifier214> identifier212 { get { return arrayProperties; } set { arrayProperties = value; } }
            public System.Collections.Generic.List<identifier76.identifier198> identifier213 { get { return objectProperties; } set { objectProperties = value; } }
            public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
                if (identifier202 != 0) {
                    writer.WriteTag(1, MPB.identifier958.Varint);
                    writer.WriteInt32(identifier202);
                }
                if (identifier203 != null) {
                    writer.WriteTag(2, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier203);
                }
                if (identifier204 != 0) {
                    writer.WriteTag(3, MPB.identifier958.Varint);
                    writer.WriteInt32(identifier204);
                }
                if (identifier205 != 0) {
                    writer.WriteTag(4, MPB.identifier958.Varint);
                    writer.WriteUInt32(identifier205);
                }
                if (identifier206 != 0) {
                    writer.WriteTag(5, MPB.identifier958.Varint);
                    writer.WriteInt64(identifier206);
                }
                if (identifier207 != false) {
                    writer.WriteTag(6, MPB.identifier958.Varint);
                    writer.WriteBool(identifier207);
                }
                if (identifier208 != 0) {
                    writer.WriteTag(7, MPB.identifier958.Fixed32);
                    writer.WriteFloat(identifier208);
                }
                if (identifier209 != 0) {
                    writer.WriteTag(8, MPB.identifier958.Fixed64);
                    writer.WriteDouble(identifier209);
                }
                if (identifier210 != null) {
                    writer.WriteTag(9, MPB.identifier958.LengthDelimited);
                    writer.WriteBytes(identifier210);
                }
                if (identifier211 != 0) {
                    writer.WriteTag(10, MPB.identifier958.Varint);
                    writer.WriteInt64(identifier211);
                }
                if (identifier212 != null && identifier212.Count > 0) {
                    foreach (var i in identifier212) {
                        if (i == null) continue;
                        writer.WriteTag(11, MPB.identifier958.LengthDelimited);
                        writer.WriteMessage(i, sizeCacheId);
                    }
                }
                if (identifier213 != null && identifier213.Count > 0) {
                    foreach (var i in identifier213) {
                        if (i == null) continue;
                        writer.WriteTag(12, MPB.identifier958.LengthDelimited);
                        writer.WriteMessage(i, sizeCacheId);
                    }
                }
            }
            public void Deserialize(MPB.identifier978 reader) {
                int __tag;
                MPB.identifier958 __wiretype;
                while (reader.ReadHeader(out __tag, out __wiretype)) {
                    switch (__tag) {
                        case 1:
                            if (__wiretype == MPB.identifier958.Varint)
                                identifier202 = reader.ReadInt32();
                            else
                                throw new MPB.identifier973.identifier974(1, "ValueType");
                            break;
                        case 2:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier203 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(2, "String");
                            break;
                        case 3:
                            if (__wiretype == MPB.identifier958.Varint)
                                identifier204 = reader.ReadInt32();
                            else
                                throw new MPB.identifier973.identifier974(3, "Int32");
                            break;
                        case 4:
                            if (__wiretype == MPB.identifier958.Varint)
                                identifier205 = reader.ReadUInt32();
                            else
                                throw new MPB.identifier973.identifier974(4, "UInt32");
                            break;
                        case 5:
                            if (__wiretype == MPB.identifier958.Varint)
                                identifier206 = reader.ReadInt64();
                            else
                                throw new MPB.identifier973.identifier974(5, "Long");
                            break;
                        case 6:
                            if (__wiretype == MPB.identifier958.Varint)
                                identifier207 = reader.ReadBool();
                            else
                                throw new MPB.identifier973.identifier974(6, "Bool");
                            break;
                        case 7:
                            if (__wiretype == MPB.identifier958.Fixed32)
                                identifier208 = reader.ReadFloat();
                            else
                                throw new MPB.identifier973.identifier974(7, "Float");
                            break;
                        case 8:
                            if (__wiretype == MPB.identifier958.Fixed64)
                                identifier209 = reader.ReadDouble();
                            else
                                throw new MPB.identifier973.identifier974(8, "Double");
                            break;
                        case 9:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier210 = reader.ReadBytes();
                            else
                                throw new MPB.identifier973.identifier974(9, "ByteArray");
                            break;
                        case 10:
                            if (__wiretype == MPB.identifier958.Varint)
                                identifier211 = reader.ReadInt64();
                            else
                                throw new MPB.identifier973.identifier974(10, "DateTime");
                            break;
                        case 11:
                            if (__wiretype == MPB.identifier958.LengthDelimited) {
                                if (identifier212 == null) identifier212 = new System.Collections.Generic.List<identifier76.identifier214>();
                                identifier212.Add(reader.ReadMessage(new identifier76.identifier214()));
                            } else
                                throw new MPB.identifier973.identifier974(11, "ArrayProperties");
                            break;
                        case 12:
                            if (__wiretype == MPB.identifier958.LengthDelimited) {
                                if (identifier213 == null) identifier213 = new System.Collections.Generic.List<identifier76.identifier198>();
                                identifier213.Add(reader.ReadMessage(new identifier76.identifier198()));
                            } else
                                throw new MPB.identifier973.identifier974(12, "ObjectProperties");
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
                if (identifier202 != 0)
                    size += MPB.identifier979.GetTagSize(1) + MPB.identifier979.GetInt32Size(identifier202);
                if (identifier203 != null)
                    size += MPB.identifier979.GetTagSize(2) + MPB.identifier979.GetStringSize(identifier203);
                if (identifier204 != 0)
                    size += MPB.identifier979.GetTagSize(3) + MPB.identifier979.GetInt32Size(identifier204);
                if (identifier205 != 0)
                    size += MPB.identifier979.GetTagSize(4) + MPB.identifier979.GetUInt32Size(identifier205);
                if (identifier206 != 0)
                    size += MPB.identifier979.GetTagSize(5) + MPB.identifier979.GetInt64Size(identifier206);
                if (identifier207 != false)
                    size += MPB.identifier979.GetTagSize(6) + MPB.identifier979.GetBoolSize(identifier207);
                if (identifier208 != 0)
                    size += MPB.identifier979.GetTagSize(7) + MPB.identifier979.GetFloatSize(identifier208);
                if (identifier209 != 0)
                    size += MPB.identifier979.GetTagSize(8) + MPB.identifier979.GetDoubleSize(identifier209);
                if (identifier210 != null)
                    size += MPB.identifier979.GetTagSize(9) + MPB.identifier979.GetBytesSize(identifier210);
                if (identifier211 != 0)
                    size += MPB.identifier979.GetTagSize(10) + MPB.identifier979.GetInt64Size(identifier211);
                if (identifier212 != null && identifier212.Count > 0) {
                    foreach (var i in identifier212) {
                        if (i == null) continue;
                        size += MPB.identifier979.GetTagSize(11) + MPB.identifier979.GetMessageSize(i, sizeCacheId);
                    }
                }
                if (identifier213 != null && identifier213.Count > 0) {
                    foreach (var i in identifier213) {
                        if (i == null) continue;
                        size += MPB.identifier979.GetTagSize(12) + MPB.identifier979.GetMessageSize(i, sizeCacheId);
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// One entry of an array value: its index and value.
        /// </summary>
        public class identifier214 : MPB.identifier954 {
            private object cachedSizeId;
            private int cachedSize;
            private int index = 0;
            private identifier76.identifier201 value;
            public int identifier215 { get { return index; } set { index = value; } }
            public identifier76.identifier201 identifier216 { get { return value; } set { this.value = value; } }
            public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
                if (identifier215 != 0) {
                    writer.WriteTag(1, MPB.identifier958.Varint);
                    writer.WriteInt32(identifier215);
                }
                if (identifier216 != null) {
                    writer.WriteTag(2, MPB.identifier958.LengthDelimited);
                    writer.WriteMessage(identifier216, sizeCacheId);
                }
            }
            public void Deserialize(MPB.identifier978 reader) {
                int __tag;
                MPB.identifier958 __wiretype;
                while (reader.ReadHeader(out __tag, out __wiretype)) {
                    switch (__tag) {
                        case 1:
                            if (__wiretype == MPB.identifier958.Varint)
                                identifier215 = reader.ReadInt32();
                            else
                                throw new MPB.identifier973.identifier974(1, "Index");
                            break;
                        case 2:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier216 = reader.ReadMessage(new identifier76.identifier201());
                            else
                                throw new MPB.identifier973.identifier974(2, "Value");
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
                if (identifier215 != 0)
                    size += MPB.identifier979.GetTagSize(1) + MPB.identifier979.GetInt32Size(identifier215);
                if (identifier216 != null)
                    size += MPB.identifier979.GetTagSize(2) + MPB.identifier979.GetMessageSize(identifier216, sizeCacheId);
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// A database object: its table, key, version and properties.
        /// </summary>
        public class identifier219 : MPB.identifier954 {
            private object cachedSizeId;
            private int cachedSize;
            private string table = null;
            private string key = null;
            private string version = null;
            private System.Collections.Generic.List<identifier76.identifier198> properties;
            public string identifier220 { get { return table; } set { table = value; } }
            public string identifier221 { get { return key; } set { key = value; } }
            public string identifier222 { get { return version; } set { version = value; } }
            public System.Collections.Generic.List<identifier76.identifier198> identifier223 { get { return properties; } set { properties = value; } }
            public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
                if (identifier220 != null) {
                    writer.WriteTag(1, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier220);
                }
                if (identifier221 != null) {
                    writer.WriteTag(2, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier221);
                }
                if (identifier222 != null) {
                    writer.WriteTag(3, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier222);
                }
                if (identifier223 != null && identifier223.Count > 0) {
                    foreach (var i in identifier223) {
                        if (i == null) continue;
                        writer.WriteTag(4, MPB.identifier958.LengthDelimited);
                        writer.WriteMessage(i, sizeCacheId);
                    }
                }
            }
            public void Deserialize(MPB.identifier978 reader) {
                int __tag;
                MPB.identifier958 __wiretype;
                while (reader.ReadHeader(out __tag, out __wiretype)) {
                    switch (__tag) {
                        case 1:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier220 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(1, "Table");
                            break;
                        case 2:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier221 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(2, "Key");
                            break;
                        case 3:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier222 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(3, "Version");
                            break;
                        case 4:
                            if (__wiretype == MPB.identifier958.LengthDelimited) {
                                if (identifier223 == null) identifier223 = new System.Collections.Generic.List<identifier76.identifier198>();
                                identifier223.Add(reader.ReadMessage(new identifier76.identifier198()));
                            } else
                                throw new MPB.identifier973.identifier974(4, "Properties");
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
                if (identifier220 != null)
                    size += MPB.identifier979.GetTagSize(1) + MPB.identifier979.GetStringSize(identifier220);
                if (identifier221 != null)
                    size += MPB.identifier979.GetTagSize(2) + MPB.identifier979.GetStringSize(identifier221);
                if (identifier222 != null)
                    size += MPB.identifier979.GetTagSize(3) + MPB.identifier979.GetStringSize(identifier222);
                if (identifier223 != null && identifier223.Count > 0) {
                    foreach (var i in identifier223) {
                        if (i == null) continue;
                        size += MPB.identifier979.GetTagSize(4) + MPB.identifier979.GetMessageSize(i, sizeCacheId);
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Request of call 97, filled by identifier268.
        /// </summary>
        public class identifier260 : MPB.identifier954 {
            private object cachedSizeId;
            private int cachedSize;
            private string table = null;
            private string index = null;
            private System.Collections.Generic.List<identifier76.identifier201> startIndexValue;
            private System.Collections.Generic.List<identifier76.identifier201> stopIndexValue;
            private int limit = 0;
            public string identifier261 { get { return table; } set { table = value; } }
            public string identifier262 { get { return index; } set { index = value; } }
            public System.Collections.Generic.List<identifier76.identifier201> identifier263 { get { return startIndexValue; } set { startIndexValue = value; } }
            public System.Collections.Generic.List<identifier76.identifier201> identifier264 { get { return stopIndexValue; } set { stopIndexValue = value; } }
            public int identifier265 { get { return limit; } set { limit = value; } }
            public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
                if (identifier261 != null) {
                    writer.WriteTag(1, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier261);
                }
                if (identifier262 != null) {
                    writer.WriteTag(2, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier262);
                }
                if (identifier263 != null && identifier263.Count > 0) {
                    foreach (var i in identifier263) {
                        if (i == null) continue;
                        writer.WriteTag(3, MPB.identifier958.LengthDelimited);
                        writer.WriteMessage(i, sizeCacheId);
                    }
                }
                if (identifier264 != null && identifier264.Count > 0) {
                    foreach (var i in identifier264) {
                        if (i == null) continue;
                        writer.WriteTag(4, MPB.identifier958.LengthDelimited);
                        writer.WriteMessage(i, sizeCacheId);
                    }
                }
                if (identifier265 != 0) {
                    writer.WriteTag(5, MPB.identifier958.Varint);
                    writer.WriteInt32(identifier265);
                }
            }
            public void Deserialize(MPB.identifier978 reader) {
                int __tag;
                MPB.identifier958 __wiretype;
                while (reader.ReadHeader(out __tag, out __wiretype)) {
                    switch (__tag) {
                        case 1:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier261 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(1, "Table");
                            break;
                        case 2:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier262 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(2, "Index");
                            break;
                        case 3:
                            if (__wiretype == MPB.identifier958.LengthDelimited) {
                                if (identifier263 == null) identifier263 = new System.Collections.Generic.List<identifier76.identifier201>();
                                identifier263.Add(reader.ReadMessage(new identifier76.identifier201()));
                            } else
                                throw new MPB.identifier973.identifier974(3, "StartIndexValue");
                            break;
                        case 4:
                            if (__wiretype == MPB.identifier958.LengthDelimited) {
                                if (identifier264 == null) identifier264 = new System.Collections.Generic.List<identifier76.identifier201>();
                                identifier264.Add(reader.ReadMessage(new identifier76.identifier201()));
                            } else
                                throw new MPB.identifier973.identifier974(4, "StopIndexValue");
                            break;
                        case 5:
                            if (__wiretype == MPB.identifier958.Varint)
                                identifier265 = reader.ReadInt32();
                            else
                                throw new MPB.identifier973.identifier974(5, "Limit");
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
                if (identifier261 != null)
                    size += MPB.identifier979.GetTagSize(1) + MPB.identifier979.GetStringSize(identifier261);
                if (identifier262 != null)
                    size += MPB.identifier979.GetTagSize(2) + MPB.identifier979.GetStringSize(identifier262);
                if (identifier263 != null && identifier263.Count > 0) {
                    foreach (var i in identifier263) {
                        if (i == null) continue;
                        size += MPB.identifier979.GetTagSize(3) + MPB.identifier979.GetMessageSize(i, sizeCacheId);
                    }
                }
                if (identifier264 != null && identifier264.Count > 0) {
                    foreach (var i in identifier264) {
                        if (i == null) continue;
                        size += MPB.identifier979.GetTagSize(4) + MPB.identifier979.GetMessageSize(i, sizeCacheId);
                    }
                }
                if (identifier265 != 0)
                    size += MPB.identifier979.GetTagSize(5) + MPB.identifier979.GetInt32Size(identifier265);
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Reply of call 97: the objects found, in index order.
        /// </summary>
        public class identifier266 : MPB.identifier954 {
            private object cachedSizeId;
            private int cachedSize;
            private System.Collections.Generic.List<identifier76.identifier219> objects;
            public System.Collections.Generic.List<identifier76.identifier219> identifier267 { get { return objects; } set { objects = value; } }
            public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
                if (identifier267 != null && identifier267.Count > 0) {
                    foreach (var i in identifier267) {
                        if (i == null) continue;
                        writer.WriteTag(1, MPB.identifier958.LengthDelimited);
                        writer.WriteMessage(i, sizeCacheId);
                    }
                }
            }
            public void Deserialize(MPB.identifier978 reader) {
                int __tag;
                MPB.identifier958 __wiretype;
                while (reader.ReadHeader(out __tag, out __wiretype)) {
                    switch (__tag) {
                        case 1:
                            if (__wiretype == MPB.identifier958.LengthDelimited) {
                                if (identifier267 == null) identifier267 = new System.Collections.Generic.List<identifier76.identifier219>();
                                identifier267.Add(reader.ReadMessage(new identifier76.identifier219()));
                            } else
                                throw new MPB.identifier973.identifier974(1, "Objects");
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
                if (identifier267 != null && identifier267.Count > 0) {
                    foreach (var i in identifier267) {
                        if (i == null) continue;
                        size += MPB.identifier979.GetTagSize(1) + MPB.identifier979.GetMessageSize(i, sizeCacheId);
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
    }
}
