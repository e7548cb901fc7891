namespace PlayerIOClient.Internal {
    public abstract partial class identifier76 {
        /// <summary>
        /// One of the endpoints identifier621 lists. No field of it is read or set here.
        /// </summary>
        public class identifier141 : MPB.identifier954 {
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
        /// One item to buy under call 175, the same message as Data.ItemMessage.
        /// </summary>
        public class identifier328 : Data.ItemMessage { }

        /// <summary>
        /// A notification endpoint, the same message as PlayerIOChannel.Endpoint.
        /// </summary>
        public class identifier367 : PlayerIOChannel.Endpoint { }

        /// <summary>
        /// Request of call 216.
        /// </summary>
        public class identifier373 : MPB.identifier954 {
            private object cachedSizeId;
            private int cachedSize;
            private string lastVersion = null;
            private System.Collections.Generic.List<identifier76.identifier367> endpoints;
            public string identifier374 { get { return lastVersion; } set { lastVersion = value; } }
            public System.Collections.Generic.List<identifier76.identifier367> identifier375 { get { return endpoints; } set { endpoints = value; } }
            public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
                if (identifier374 != null) {
                    writer.WriteTag(1, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier374);
                }
                if (identifier375 != null && identifier375.Count > 0) {
                    foreach (var i in identifier375) {
                        if (i == null) continue;
                        writer.WriteTag(2, MPB.identifier958.LengthDelimited);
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
                                identifier374 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(1, "LastVersion");
                            break;
                        case 2:
                            if (__wiretype == MPB.identifier958.LengthDelimited) {
                                if (identifier375 == null) identifier375 = new System.Collections.Generic.List<identifier76.identifier367>();
                                identifier375.Add(reader.ReadMessage(new identifier76.identifier367()));
                            } else
                                throw new MPB.identifier973.identifier974(2, "Endpoints");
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
                if (identifier374 != null)
                    size += MPB.identifier979.GetTagSize(1) + MPB.identifier979.GetStringSize(identifier374);
                if (identifier375 != null && identifier375.Count > 0) {
                    foreach (var i in identifier375) {
                        if (i == null) continue;
                        size += MPB.identifier979.GetTagSize(2) + MPB.identifier979.GetMessageSize(i, sizeCacheId);
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Reply of call 216, the same message as PlayerIOChannel.UpdatePartnerInfoOutput.
        /// </summary>
        public class identifier376 : PlayerIOChannel.UpdatePartnerInfoOutput { }

        /// <summary>
        /// Request of call 219.
        /// </summary>
        public class identifier380 : MPB.identifier954 {
            private object cachedSizeId;
            private int cachedSize;
            private System.Collections.Generic.List<identifier76.identifier382> notifications;
            public System.Collections.Generic.List<identifier76.identifier382> identifier381 { get { return notifications; } set { notifications = value; } }
            public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
                if (identifier381 != null && identifier381.Count > 0) {
                    foreach (var i in identifier381) {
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
                                if (identifier381 == null) identifier381 = new System.Collections.Generic.List<identifier76.identifier382>();
                                identifier381.Add(reader.ReadMessage(new identifier76.identifier382()));
                            } else
                                throw new MPB.identifier973.identifier974(1, "Notifications");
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
                if (identifier381 != null && identifier381.Count > 0) {
                    foreach (var i in identifier381) {
                        if (i == null) continue;
                        size += MPB.identifier979.GetTagSize(1) + MPB.identifier979.GetMessageSize(i, sizeCacheId);
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// One notification: its recipient, endpoint type and data.
        /// </summary>
        public class identifier382 : MPB.identifier954 {
            private object cachedSizeId;
            private int cachedSize;
            private string recipient = null;
            private string endpointType = null;
            private System.Collections.Generic.List<identifier76.identifier87> data;
            public string identifier383 { get { return recipient; } set { recipient = value; } }
            public string identifier384 { get { return endpointType; } set { endpointType = value; } }
            public System.Collections.Generic.List<identifier76.identifier87> identifier385 { get { return data; } set { data = value; } }
            public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
                if (identifier383 != null) {
                    writer.WriteTag(1, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier383);
                }
                if (identifier384 != null) {
                    writer.WriteTag(2, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier384);
                }
                if (identifier385 != null && identifier385.Count > 0) {
                    foreach (var i in identifier385) {
                        if (i == null) continue;
                        writer.WriteTag(3, MPB.identifier958.LengthDelimited);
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
                                identifier383 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(1, "Recipient");
                            break;
                        case 2:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier384 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(2, "EndpointType");
                            break;
                        case 3:
                            if (__wiretype == MPB.identifier958.LengthDelimited) {
                                if (identifier385 == null) identifier385 = new System.Collections.Generic.List<identifier76.identifier87>();
                                identifier385.Add(reader.ReadMessage(new identifier76.identifier87()));
                            } else
                                throw new MPB.identifier973.identifier974(3, "Data");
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
                if (identifier383 != null)
                    size += MPB.identifier979.GetTagSize(1) + MPB.identifier979.GetStringSize(identifier383);
                if (identifier384 != null)
                    size += MPB.identifier979.GetTagSize(2) + MPB.identifier979.GetStringSize(identifier384);
                if (identifier385 != null && identifier385.Count > 0) {
                    foreach (var i in identifier385) {
                        if (i == null) continue;
                        size += MPB.identifier979.GetTagSize(3) + MPB.identifier979.GetMessageSize(i, sizeCacheId);
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Reply of call 219, the same message as ConnectionIO.SendOut.
        /// </summary>
        public class identifier386 : ConnectionIO.SendOut { }

        /// <summary>
        /// Request of call 222.
        /// </summary>
        public class identifier388 : MPB.identifier954 {
            private object cachedSizeId;
            private int cachedSize;
            private string lastVersion = null;
            private System.Collections.Generic.List<identifier76.identifier392> endpoints;
            private bool enabled = false;
            public string identifier389 { get { return lastVersion; } set { lastVersion = value; } }
            public System.Collections.Generic.List<identifier76.identifier392> identifier390 { get { return endpoints; } set { endpoints = value; } }
            public bool identifier391 { get { return enabled; } set { enabled = value; } }
            public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
                if (identifier389 != null) {
                    writer.WriteTag(1, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier389);
                }
                if (identifier390 != null && identifier390.Count > 0) {
                    foreach (var i in identifier390) {
                        if (i == null) continue;
                        writer.WriteTag(2, MPB.identifier958.LengthDelimited);
                        writer.WriteMessage(i, sizeCacheId);
                    }
                }
                if (identifier391 != false) {
                    writer.WriteTag(3, MPB.identifier958.Varint);
                    writer.WriteBool(identifier391);
                }
            }
            public void Deserialize(MPB.identifier978 reader) {
                int __tag;
                MPB.identifier958 __wiretype;
                while (reader.ReadHeader(out __tag, out __wiretype)) {
                    switch (__tag) {
                        case 1:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier389 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(1, "LastVersion");
                            break;
                        case 2:
                            if (__wiretype == MPB.identifier958.LengthDelimited) {
                                if (identifier390 == null) identifier390 = new System.Collections.Generic.List<identifier76.identifier392>();
                                identifier390.Add(reader.ReadMessage(new identifier76.identifier392()));
                            } else
                                throw new MPB.identifier973.identifier974(2, "Endpoints");
                            break;
                        case 3:
                            if (__wiretype == MPB.identifier958.Varint)
                                identifier391 = reader.ReadBool();
                            else
                                throw new MPB.identifier973.identifier974(3, "Enabled");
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
                if (identifier389 != null)
                    size += MPB.identifier979.GetTagSize(1) + MPB.identifier979.GetStringSize(identifier389);
                if (identifier390 != null && identifier390.Count > 0) {
                    foreach (var i in identifier390) {
                        if (i == null) continue;
                        size += MPB.identifier979.GetTagSize(2) + MPB.identifier979.GetMessageSize(i, sizeCacheId);
                    }
                }
                if (identifier391 != false)
                    size += MPB.identifier979.GetTagSize(3) + MPB.identifier979.GetBoolSize(identifier391);
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Names one notification endpoint, the same message as ConnectionIO.Endpoint.
        /// </summary>
        public class identifier392 : ConnectionIO.Endpoint { }

        /// <summary>
        /// Reply of call 222, the same message as ConnectionIO.SubscribeOut.
        /// </summary>
        public class identifier395 : ConnectionIO.SubscribeOut { }

        /// <summary>
        /// Request of call 225.
        /// </summary>
        public class identifier399 : MPB.identifier954 {
            private object cachedSizeId;
            private int cachedSize;
            private string lastVersion = null;
            private System.Collections.Generic.List<identifier76.identifier392> endpoints;
            public string identifier400 { get { return lastVersion; } set { lastVersion = value; } }
            public System.Collections.Generic.List<identifier76.identifier392> identifier401 { get { return endpoints; } set { endpoints = value; } }
            public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
                if (identifier400 != null) {
                    writer.WriteTag(1, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier400);
                }
                if (identifier401 != null && identifier401.Count > 0) {
                    foreach (var i in identifier401) {
                        if (i == null) continue;
                        writer.WriteTag(2, MPB.identifier958.LengthDelimited);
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
                                identifier400 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(1, "LastVersion");
                            break;
                        case 2:
                            if (__wiretype == MPB.identifier958.LengthDelimited) {
                                if (identifier401 == null) identifier401 = new System.Collections.Generic.List<identifier76.identifier392>();
                                identifier401.Add(reader.ReadMessage(new identifier76.identifier392()));
                            } else
                                throw new MPB.identifier973.identifier974(2, "Endpoints");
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
                if (identifier400 != null)
                    size += MPB.identifier979.GetTagSize(1) + MPB.identifier979.GetStringSize(identifier400);
                if (identifier401 != null && identifier401.Count > 0) {
                    foreach (var i in identifier401) {
                        if (i == null) continue;
                        size += MPB.identifier979.GetTagSize(2) + MPB.identifier979.GetMessageSize(i, sizeCacheId);
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Reply of call 225, the same message as ConnectionIO.UpdateStateOut.
        /// </summary>
        public class identifier402 : ConnectionIO.UpdateStateOut { }

        /// <summary>
        /// Request of call 241.
        /// </summary>
        public class identifier406 : MPB.identifier954 {
            private object cachedSizeId;
            private int cachedSize;
            private string requestType = null;
            private System.Collections.Generic.List<identifier76.identifier87> requestData;
            private System.Collections.Generic.List<string> requestRecipients;
            public string identifier407 { get { return requestType; } set { requestType = value; } }
            public System.Collections.Generic.List<identifier76.identifier87> identifier408 { get { return requestData; } set { requestData = value; } }
            public System.Collections.Generic.List<string> identifier409 { get { return requestRecipients; } set { requestRecipients = value; } }
            public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
                if (identifier407 != null) {
                    writer.WriteTag(1, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier407);
                }
                if (identifier408 != null && identifier408.Count > 0) {
                    foreach (var i in identifier408) {
                        if (i == null) continue;
                        writer.WriteTag(2, MPB.identifier958.LengthDelimited);
                        writer.WriteMessage(i, sizeCacheId);
                    }
                }
                if (identifier409 != null && identifier409.Count > 0) {
                    foreach (var i in identifier409) {
                        if (i == null) continue;
                        writer.WriteTag(3, MPB.identifier958.LengthDelimited);
                        writer.WriteString(i);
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
                                identifier407 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(1, "RequestType");
                            break;
                        case 2:
                            if (__wiretype == MPB.identifier958.LengthDelimited) {
                                if (identifier408 == null) identifier408 = new System.Collections.Generic.List<identifier76.identifier87>();
                                identifier408.Add(reader.ReadMessage(new identifier76.identifier87()));
                            } else
                                throw new MPB.identifier973.identifier974(2, "RequestData");
                            break;
                        case 3:
                            if (__wiretype == MPB.identifier958.LengthDelimited) {
                                if (identifier409 == null) identifier409 = new System.Collections.Generic.List<string>();
                                identifier409.Add(reader.ReadString());
                            } else
                                throw new MPB.identifier973.identifier974(3, "RequestRecipients");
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
                if (identifier407 != null)
                    size += MPB.identifier979.GetTagSize(1) + MPB.identifier979.GetStringSize(identifier407);
                if (identifier408 != null && identifier408.Count > 0) {
                    foreach (var i in identifier408) {
                        if (i == null) continue;
                        size += MPB.identifier979.GetTagSize(2) + MPB.identifier979.GetMessageSize(i, sizeCacheId);
                    }
                }
                if (identifier409 != null && identifier409.Count > 0) {
                    foreach (var i in identifier409) {
                        if (i == null) continue;
                        size += MPB.identifier979.GetTagSize(3) + MPB.identifier979.GetStringSize(i);
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Reply of call 241, the same message as ConnectionIO.RequestOut.
        /// </summary>
        public class identifier410 : ConnectionIO.RequestOut { }

        /// <summary>
        /// Request of call 244.
        /// </summary>
        public class identifier412 : MPB.identifier954 {
            private object cachedSizeId;
            private int cachedSize;
            private System.Collections.Generic.List<string> playCodes;
            public System.Collections.Generic.List<string> identifier413 { get { return playCodes; } set { playCodes = value; } }
            public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
                if (identifier413 != null && identifier413.Count > 0) {
                    foreach (var i in identifier413) {
                        if (i == null) continue;
                        writer.WriteTag(1, MPB.identifier958.LengthDelimited);
                        writer.WriteString(i);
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
                                if (identifier413 == null) identifier413 = new System.Collections.Generic.List<string>();
                                identifier413.Add(reader.ReadString());
                            } else
                                throw new MPB.identifier973.identifier974(1, "PlayCodes");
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
                if (identifier413 != null && identifier413.Count > 0) {
                    foreach (var i in identifier413) {
                        if (i == null) continue;
                        size += MPB.identifier979.GetTagSize(1) + MPB.identifier979.GetStringSize(i);
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Reply of call 244, the same message as ApiInternal.Messages_GetSubscriptionsOutput.
        /// </summary>
        public class identifier414 : ApiInternal.Messages_GetSubscriptionsOutput { }

        /// <summary>
        /// Request of call 247.
        /// </summary>
        public class identifier425 : MPB.identifier954 {
            private object cachedSizeId;
            private int cachedSize;
            private System.Collections.Generic.List<string> requestIds;
            public System.Collections.Generic.List<string> identifier426 { get { return requestIds; } set { requestIds = value; } }
            public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
                if (identifier426 != null && identifier426.Count > 0) {
                    foreach (var i in identifier426) {
                        if (i == null) continue;
                        writer.WriteTag(1, MPB.identifier958.LengthDelimited);
                        writer.WriteString(i);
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
                                if (identifier426 == null) identifier426 = new System.Collections.Generic.List<string>();
                                identifier426.Add(reader.ReadString());
                            } else
                                throw new MPB.identifier973.identifier974(1, "RequestIds");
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
                if (identifier426 != null && identifier426.Count > 0) {
                    foreach (var i in identifier426) {
                        if (i == null) continue;
                        size += MPB.identifier979.GetTagSize(1) + MPB.identifier979.GetStringSize(i);
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Reply of call 247, the same message as ApiInternal.Messages_ConfirmRequestsOutput.
        /// </summary>
        public class identifier427 : ApiInternal.Messages_ConfirmRequestsOutput { }

        /// <summary>
        /// Request of call 271.
        /// </summary>
        public class identifier431 : MPB.identifier954 {
            private object cachedSizeId;
            private int cachedSize;
            private string lastVersion = null;
            public string identifier432 { get { return lastVersion; } set { lastVersion = value; } }
            public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
                if (identifier432 != null) {
                    writer.WriteTag(1, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier432);
                }
            }
            public void Deserialize(MPB.identifier978 reader) {
                int __tag;
                MPB.identifier958 __wiretype;
                while (reader.ReadHeader(out __tag, out __wiretype)) {
                    switch (__tag) {
                        case 1:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier432 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(1, "LastVersion");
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
                if (identifier432 != null)
                    size += MPB.identifier979.GetTagSize(1) + MPB.identifier979.GetStringSize(identifier432);
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Reply of call 271, the same message as ApiInternal.Messages_GetGameNewsOutput.
        /// </summary>
        public class identifier433 : ApiInternal.Messages_GetGameNewsOutput { }

        /// <summary>
        /// One achievement, the same message as BigDB.Achievement.
        /// </summary>
        public class identifier436 : BigDB.Achievement { }

        /// <summary>
        /// Request of call 274.
        /// </summary>
        public class identifier445 : MPB.identifier954 {
            private object cachedSizeId;
            private int cachedSize;
            private System.Collections.Generic.List<string> userIds;
            public System.Collections.Generic.List<string> identifier446 { get { return userIds; } set { userIds = value; } }
            public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
                if (identifier446 != null && identifier446.Count > 0) {
                    foreach (var i in identifier446) {
                        if (i == null) continue;
                        writer.WriteTag(1, MPB.identifier958.LengthDelimited);
                        writer.WriteString(i);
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
                                if (identifier446 == null) identifier446 = new System.Collections.Generic.List<string>();
                                identifier446.Add(reader.ReadString());
                            } else
                                throw new MPB.identifier973.identifier974(1, "UserIds");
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
                if (identifier446 != null && identifier446.Count > 0) {
                    foreach (var i in identifier446) {
                        if (i == null) continue;
                        size += MPB.identifier979.GetTagSize(1) + MPB.identifier979.GetStringSize(i);
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Reply of call 274.
        /// </summary>
        public class identifier447 : MPB.identifier954 {
            private object cachedSizeId;
            private int cachedSize;
            private System.Collections.Generic.List<identifier76.identifier449> userAchievements;
            public System.Collections.Generic.List<identifier76.identifier449> identifier448 { get { return userAchievements; } set { userAchievements = value; } }
            public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
                if (identifier448 != null && identifier448.Count > 0) {
                    foreach (var i in identifier448) {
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
                                if (identifier448 == null) identifier448 = new System.Collections.Generic.List<identifier76.identifier449>();
                                identifier448.Add(reader.ReadMessage(new identifier76.identifier449()));
                            } else
                                throw new MPB.identifier973.identifier974(1, "UserAchievements");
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
                if (identifier448 != null && identifier448.Count > 0) {
                    foreach (var i in identifier448) {
                        if (i == null) continue;
                        size += MPB.identifier979.GetTagSize(1) + MPB.identifier979.GetMessageSize(i, sizeCacheId);
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// The achievements of one user, the same message as BigDB.AchievementsForUser.
        /// </summary>
        public class identifier449 : BigDB.AchievementsForUser { }

        /// <summary>
        /// Request of call 277.
        /// </summary>
        public class identifier453 : MPB.identifier954 {
            private object cachedSizeId;
            private int cachedSize;
            private string achievementId = null;
            private int progress = 0;
            public string identifier454 { get { return achievementId; } set { achievementId = value; } }
            public int identifier455 { get { return progress; } set { progress = value; } }
            public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
                if (identifier454 != null) {
                    writer.WriteTag(1, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier454);
                }
                if (identifier455 != 0) {
                    writer.WriteTag(2, MPB.identifier958.Varint);
                    writer.WriteInt32(identifier455);
                }
            }
            public void Deserialize(MPB.identifier978 reader) {
                int __tag;
                MPB.identifier958 __wiretype;
                while (reader.ReadHeader(out __tag, out __wiretype)) {
                    switch (__tag) {
                        case 1:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier454 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(1, "AchievementId");
                            break;
                        case 2:
                            if (__wiretype == MPB.identifier958.Varint)
                                identifier455 = reader.ReadInt32();
                            else
                                throw new MPB.identifier973.identifier974(2, "Progress");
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
                if (identifier454 != null)
                    size += MPB.identifier979.GetTagSize(1) + MPB.identifier979.GetStringSize(identifier454);
                if (identifier455 != 0)
                    size += MPB.identifier979.GetTagSize(2) + MPB.identifier979.GetInt32Size(identifier455);
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Reply of call 277, the same message as BigDB.SetAchievementProgressOutput.
        /// </summary>
        public class identifier456 : BigDB.SetAchievementProgressOutput { }

        /// <summary>
        /// Request of call 280.
        /// </summary>
        public class identifier460 : MPB.identifier954 {
            private object cachedSizeId;
            private int cachedSize;
            private string achievementId = null;
            private int progressDelta = 0;
            public string identifier461 { get { return achievementId; } set { achievementId = value; } }
            public int identifier462 { get { return progressDelta; } set { progressDelta = value; } }
            public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
                if (identifier461 != null) {
                    writer.WriteTag(1, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier461);
                }
                if (identifier462 != 0) {
                    writer.WriteTag(2, MPB.identifier958.Varint);
                    writer.WriteInt32(identifier462);
                }
            }
            public void Deserialize(MPB.identifier978 reader) {
                int __tag;
                MPB.identifier958 __wiretype;
                while (reader.ReadHeader(out __tag, out __wiretype)) {
                    switch (__tag) {
                        case 1:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier461 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(1, "AchievementId");
                            break;
                        case 2:
                            if (__wiretype == MPB.identifier958.Varint)
                                identifier462 = reader.ReadInt32();
                            else
                                throw new MPB.identifier973.identifier974(2, "ProgressDelta");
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
                if (identifier461 != null)
                    size += MPB.identifier979.GetTagSize(1) + MPB.identifier979.GetStringSize(identifier461);
                if (identifier462 != 0)
                    size += MPB.identifier979.GetTagSize(2) + MPB.identifier979.GetInt32Size(identifier462);
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Reply of call 280, the same message as BigDB.SetAchievementProgressDeltaOutput.
        /// </summary>
        public class identifier463 : BigDB.SetAchievementProgressDeltaOutput { }

        /// <summary>
        /// Request of call 314.
        /// </summary>
        public class identifier501 : MPB.identifier954 {
            private object cachedSizeId;
            private int cachedSize;
            private string currency = null;
            private int amount = 0;
            public string identifier502 { get { return currency; } set { currency = value; } }
            public int identifier503 { get { return amount; } set { amount = value; } }
            public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
                if (identifier502 != null) {
                    writer.WriteTag(1, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier502);
                }
                if (identifier503 != 0) {
                    writer.WriteTag(2, MPB.identifier958.Varint);
                    writer.WriteInt32(identifier503);
                }
            }
            public void Deserialize(MPB.identifier978 reader) {
                int __tag;
                MPB.identifier958 __wiretype;
                while (reader.ReadHeader(out __tag, out __wiretype)) {
                    switch (__tag) {
                        case 1:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier502 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(1, "Currency");
                            break;
                        case 2:
                            if (__wiretype == MPB.identifier958.Varint)
                                identifier503 = reader.ReadInt32();
                            else
                                throw new MPB.identifier973.identifier974(2, "Amount");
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
                if (identifier502 != null)
                    size += MPB.identifier979.GetTagSize(1) + MPB.identifier979.GetStringSize(identifier502);
                if (identifier503 != 0)
                    size += MPB.identifier979.GetTagSize(2) + MPB.identifier979.GetInt32Size(identifier503);
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Reply of call 314, the same message as MessageModule.Proto1_Sizecache_Void.
        /// </summary>
        public class identifier504 : MessageModule.Proto1_Sizecache_Void { }

        /// <summary>
        /// Request of call 400.
        /// </summary>
        public class identifier506 : MPB.identifier954 {
            private object cachedSizeId;
            private int cachedSize;
            private string gameId = null;
            private string usernameOrEmail = null;
            private string password = null;
            private System.Collections.Generic.List<string> playerInsightSegments;
            private string clientAPI = null;
            private System.Collections.Generic.List<identifier76.identifier87> clientInfo;
            public string identifier507 { get { return gameId; } set { gameId = value; } }
            public string identifier508 { get { return usernameOrEmail; } set { usernameOrEmail = value; } }
            public string identifier509 { get { return password; } set { password = value; } }
            public System.Collections.Generic.List<string> identifier510 { get { return playerInsightSegments; } set { playerInsightSegments = value; } }
            public string identifier511 { get { return clientAPI; } set { clientAPI = value; } }
            public System.Collections.Generic.List<identifier76.identifier87> identifier512 { get { return clientInfo; } set { clientInfo = value; } }
            public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
                if (identifier507 != null) {
                    writer.WriteTag(1, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier507);
                }
                if (identifier508 != null) {
                    writer.WriteTag(2, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier508);
                }
                if (identifier509 != null) {
                    writer.WriteTag(3, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier509);
                }
                if (identifier510 != null && identifier510.Count > 0) {
                    foreach (var i in identifier510) {
                        if (i == null) continue;
                        writer.WriteTag(4, MPB.identifier958.LengthDelimited);
                        writer.WriteString(i);
                    }
                }
                if (identifier511 != null) {
                    writer.WriteTag(5, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier511);
                }
                if (identifier512 != null && identifier512.Count > 0) {
                    foreach (var i in identifier512) {
                        if (i == null) continue;
                        writer.WriteTag(6, MPB.identifier958.LengthDelimited);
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
                                identifier507 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(1, "GameId");
                            break;
                        case 2:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier508 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(2, "UsernameOrEmail");
                            break;
                        case 3:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier509 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(3, "Password");
                            break;
                        case 4:
                            if (__wiretype == MPB.identifier958.LengthDelimited) {
                                if (identifier510 == null) identifier510 = new System.Collections.Generic.List<string>();
                                identifier510.Add(reader.ReadString());
                            } else
                                throw new MPB.identifier973.identifier974(4, "PlayerInsightSegments");
                            break;
                        case 5:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier511 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(5, "ClientAPI");
                            break;
                        case 6:
                            if (__wiretype == MPB.identifier958.LengthDelimited) {
                                if (identifier512 == null) identifier512 = new System.Collections.Generic.List<identifier76.identifier87>();
                                identifier512.Add(reader.ReadMessage(new identifier76.identifier87()));
                            } else
                                throw new MPB.identifier973.identifier974(6, "ClientInfo");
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
                if (identifier507 != null)
                    size += MPB.identifier979.GetTagSize(1) + MPB.identifier979.GetStringSize(identifier507);
                if (identifier508 != null)
                    size += MPB.identifier979.GetTagSize(2) + MPB.identifier979.GetStringSize(identifier508);
                if (identifier509 != null)
                    size += MPB.identifier979.GetTagSize(3) + MPB.identifier979.GetStringSize(identifier509);
                if (identifier510 != null && identifier510.Count > 0) {
                    foreach (var i in identifier510) {
                        if (i == null) continue;
                        size += MPB.identifier979.GetTagSize(4) + MPB.identifier979.GetStringSize(i);
                    }
                }
                if (identifier511 != null)
                    size += MPB.identifier979.GetTagSize(5) + MPB.identifier979.GetStringSize(identifier511);
                if (identifier512 != null && identifier512.Count > 0) {
                    foreach (var i in identifier512) {
                        if (i == null) continue;
                        size += MPB.identifier979.GetTagSize(6) + MPB.identifier979.GetMessageSize(i, sizeCacheId);
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Reply of call 400, the same message as MessageModule.Proto1_Sizecache_AuthenticateResult.
        /// </summary>
        public class identifier513 : MessageModule.Proto1_Sizecache_AuthenticateResult { }

        /// <summary>
        /// Request of call 403.
        /// </summary>
        public class identifier521 : MPB.identifier954 {
            private object cachedSizeId;
            private int cachedSize;
            private string gameId = null;
            private string username = null;
            private string password = null;
            private string email = null;
            private string captchaKey = null;
            private string captchaValue = null;
            private System.Collections.Generic.List<identifier76.identifier87> extraData;
            private string partnerId = null;
            private System.Collections.Generic.List<string> playerInsightSegments;
            private string clientAPI = null;
            private System.Collections.Generic.List<identifier76.identifier87> clientInfo;
            public string identifier522 { get { return gameId; } set { gameId = value; } }
            public string identifier523 { get { return username; } set { username = value; } }
            public string identifier524 { get { return password; } set { password = value; } }
            public string identifier525 { get { return email; } set { email = value; } }
            public string identifier526 { get { return captchaKey; } set { captchaKey = value; } }
            public string identifier527 { get { return captchaValue; } set { captchaValue = value; } }
            public System.Collections.Generic.List<identifier76.identifier87> identifier528 { get { return extraData; } set { extraData = value; } }
            public string identifier529 { get { return partnerId; } set { partnerId = value; } }
            public System.Collections.Generic.List<string> identifier530 { get { return playerInsightSegments; } set { playerInsightSegments = value; } }
            public string identifier531 { get { return clientAPI; } set { clientAPI = value; } }
            public System.Collections.Generic.List<identifier76.identifier87> identifier532 { get { return clientInfo; } set { clientInfo = value; } }
            public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
                if (identifier522 != null) {
                    writer.WriteTag(1, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier522);
                }
                if (identifier523 != null) {
                    writer.WriteTag(2, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier523);
                }
                if (identifier524 != null) {
                    writer.WriteTag(3, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier524);
                }
                if (identifier525 != null) {
                    writer.WriteTag(4, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier525);
                }
                if (identifier526 != null) {
                    writer.WriteTag(5, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier526);
                }
                if (identifier527 != null) {
                    writer.WriteTag(6, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier527);
                }
                if (identifier528 != null && identifier528.Count > 0) {
                    foreach (var i in identifier528) {
                        if (i == null) continue;
                        writer.WriteTag(7, MPB.identifier958.LengthDelimited);
                        writer.WriteMessage(i, sizeCacheId);
                    }
                }
                if (identifier529 != null) {
                    writer.WriteTag(8, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier529);
                }
                if (identifier530 != null && identifier530.Count > 0) {
                    foreach (var i in identifier530) {
                        if (i == null) continue;
                        writer.WriteTag(9, MPB.identifier958.LengthDelimited);
                        writer.WriteString(i);
                    }
                }
                if (identifier531 != null) {
                    writer.WriteTag(10, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier531);
                }
                if (identifier532 != null && identifier532.Count > 0) {
                    foreach (var i in identifier532) {
                        if (i == null) continue;
                        writer.WriteTag(11, MPB.identifier958.LengthDelimited);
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
                                identifier522 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(1, "GameId");
                            break;
                        case 2:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier523 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(2, "Username");
                            break;
                        case 3:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier524 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(3, "Password");
                            break;
                        case 4:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier525 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(4, "Email");
                            break;
                        case 5:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier526 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(5, "CaptchaKey");
                            break;
                        case 6:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier527 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(6, "CaptchaValue");
                            break;
                        case 7:
                            if (__wiretype == MPB.identifier958.LengthDelimited) {
                                if (identifier528 == null) identifier528 = new System.Collections.Generic.List<identifier76.identifier87>();
                                identifier528.Add(reader.ReadMessage(new identifier76.identifier87()));
                            } else
                                throw new MPB.identifier973.identifier974(7, "ExtraData");
                            break;
                        case 8:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier529 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(8, "PartnerId");
                            break;
                        case 9:
                            if (__wiretype == MPB.identifier958.LengthDelimited) {
                                if (identifier530 == null) identifier530 = new System.Collections.Generic.List<string>();
                                identifier530.Add(reader.ReadString());
                            } else
                                throw new MPB.identifier973.identifier974(9, "PlayerInsightSegments");
                            break;
                        case 10:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier531 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(10, "ClientAPI");
                            break;
                        case 11:
                            if (__wiretype == MPB.identifier958.LengthDelimited) {
                                if (identifier532 == null) identifier532 = new System.Collections.Generic.List<identifier76.identifier87>();
                                identifier532.Add(reader.ReadMessage(new identifier76.identifier87()));
                            } else
                                throw new MPB.identifier973.identifier974(11, "ClientInfo");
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
                if (identifier522 != null)
                    size += MPB.identifier979.GetTagSize(1) + MPB.identifier979.GetStringSize(identifier522);
                if (identifier523 != null)
                    size += MPB.identifier979.GetTagSize(2) + MPB.identifier979.GetStringSize(identifier523);
                if (identifier524 != null)
                    size += MPB.identifier979.GetTagSize(3) + MPB.identifier979.GetStringSize(identifier524);
                if (identifier525 != null)
                    size += MPB.identifier979.GetTagSize(4) + MPB.identifier979.GetStringSize(identifier525);
                if (identifier526 != null)
                    size += MPB.identifier979.GetTagSize(5) + MPB.identifier979.GetStringSize(identifier526);
                if (identifier527 != null)
                    size += MPB.identifier979.GetTagSize(6) + MPB.identifier979.GetStringSize(identifier527);
                if (identifier528 != null && identifier528.Count > 0) {
                    foreach (var i in identifier528) {
                        if (i == null) continue;
                        size += MPB.identifier979.GetTagSize(7) + MPB.identifier979.GetMessageSize(i, sizeCacheId);
                    }
                }
                if (identifier529 != null)
                    size += MPB.identifier979.GetTagSize(8) + MPB.identifier979.GetStringSize(identifier529);
                if (identifier530 != null && identifier530.Count > 0) {
                    foreach (var i in identifier530) {
                        if (i == null) continue;
                        size += MPB.identifier979.GetTagSize(9) + MPB.identifier979.GetStringSize(i);
                    }
                }
                if (identifier531 != null)
                    size += MPB.identifier979.GetTagSize(10) + MPB.identifier979.GetStringSize(identifier531);
                if (identifier532 != null && identifier532.Count > 0) {
                    foreach (var i in identifier532) {
                        if (i == null) continue;
                        size += MPB.identifier979.GetTagSize(11) + MPB.identifier979.GetMessageSize(i, sizeCacheId);
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Reply of call 403, the same message as the connect reply identifier90.
        /// </summary>
        public class identifier533 : identifier76.identifier90 { }

        /// <summary>
        /// Request of call 406.
        /// </summary>
        public class identifier548 : MPB.identifier954 {
            private object cachedSizeId;
            private int cachedSize;
            private string gameId = null;
            private string usernameOrEmail = null;
            public string identifier549 { get { return gameId; } set { gameId = value; } }
            public string identifier550 { get { return usernameOrEmail; } set { usernameOrEmail = value; } }
            public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
                if (identifier549 != null) {
                    writer.WriteTag(1, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier549);
                }
                if (identifier550 != null) {
                    writer.WriteTag(2, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier550);
                }
            }
            public void Deserialize(MPB.identifier978 reader) {
                int __tag;
                MPB.identifier958 __wiretype;
                while (reader.ReadHeader(out __tag, out __wiretype)) {
                    switch (__tag) {
                        case 1:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier549 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(1, "GameId");
                            break;
                        case 2:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier550 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(2, "UsernameOrEmail");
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
                if (identifier549 != null)
                    size += MPB.identifier979.GetTagSize(1) + MPB.identifier979.GetStringSize(identifier549);
                if (identifier550 != null)
                    size += MPB.identifier979.GetTagSize(2) + MPB.identifier979.GetStringSize(identifier550);
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Reply of call 406, an empty message like identifier499.
        /// </summary>
        public class identifier551 : identifier76.identifier499 { }

        /// <summary>
        /// Request of call 412.
        /// </summary>
        public class identifier553 : MPB.identifier954 {
            private object cachedSizeId;
            private int cachedSize;
            private string gameId = null;
            private string userId = null;
            private string gameAuthToken = null;
            private System.Collections.Generic.List<string> playerInsightSegments;
            private string clientAPI = null;
            private System.Collections.Generic.List<identifier76.identifier87> clientInfo;
            public string identifier554 { get { return gameId; } set { gameId = value; } }
            public string identifier555 { get { return userId; } set { userId = value; } }
            public string identifier556 { get { return gameAuthToken; } set { gameAuthToken = value; } }
            public System.Collections.Generic.List<string> identifier557 { get { return playerInsightSegments; } set { playerInsightSegments = value; } }
            public string identifier558 { get { return clientAPI; } set { clientAPI = value; } }
            public System.Collections.Generic.List<identifier76.identifier87> identifier559 { get { return clientInfo; } set { clientInfo = value; } }
            public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
                if (identifier554 != null) {
                    writer.WriteTag(1, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier554);
                }
                if (identifier555 != null) {
                    writer.WriteTag(2, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier555);
                }
                if (identifier556 != null) {
                    writer.WriteTag(3, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier556);
                }
                if (identifier557 != null && identifier557.Count > 0) {
                    foreach (var i in identifier557) {
                        if (i == null) continue;
                        writer.WriteTag(4, MPB.identifier958.LengthDelimited);
                        writer.WriteString(i);
                    }
                }
                if (identifier558 != null) {
                    writer.WriteTag(5, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier558);
                }
                if (identifier559 != null && identifier559.Count > 0) {
                    foreach (var i in identifier559) {
                        if (i == null) continue;
                        writer.WriteTag(6, MPB.identifier958.LengthDelimited);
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
                                identifier554 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(1, "GameId");
                            break;
                        case 2:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier555 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(2, "UserId");
                            break;
                        case 3:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier556 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(3, "GameAuthToken");
                            break;
                        case 4:
                            if (__wiretype == MPB.identifier958.LengthDelimited) {
                                if (identifier557 == null) identifier557 = new System.Collections.Generic.List<string>();
                                identifier557.Add(reader.ReadString());
                            } else
                                throw new MPB.identifier973.identifier974(4, "PlayerInsightSegments");
                            break;
                        case 5:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier558 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(5, "ClientAPI");
                            break;
                        case 6:
                            if (__wiretype == MPB.identifier958.LengthDelimited) {
                                if (identifier559 == null) identifier559 = new System.Collections.Generic.List<identifier76.identifier87>();
                                identifier559.Add(reader.ReadMessage(new identifier76.identifier87()));
                            } else
                                throw new MPB.identifier973.identifier974(6, "ClientInfo");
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
                if (identifier554 != null)
                    size += MPB.identifier979.GetTagSize(1) + MPB.identifier979.GetStringSize(identifier554);
                if (identifier555 != null)
                    size += MPB.identifier979.GetTagSize(2) + MPB.identifier979.GetStringSize(identifier555);
                if (identifier556 != null)
                    size += MPB.identifier979.GetTagSize(3) + MPB.identifier979.GetStringSize(identifier556);
                if (identifier557 != null && identifier557.Count > 0) {
                    foreach (var i in identifier557) {
                        if (i == null) continue;
                        size += MPB.identifier979.GetTagSize(4) + MPB.identifier979.GetStringSize(i);
                    }
                }
                if (identifier558 != null)
                    size += MPB.identifier979.GetTagSize(5) + MPB.identifier979.GetStringSize(identifier558);
                if (identifier559 != null && identifier559.Count > 0) {
                    foreach (var i in identifier559) {
                        if (i == null) continue;
                        size += MPB.identifier979.GetTagSize(6) + MPB.identifier979.GetMessageSize(i, sizeCacheId);
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Reply of call 412, the same message as Message.APIAuthenticateResponse.
        /// </summary>
        public class identifier560 : Message.APIAuthenticateResponse { }

        /// <summary>
        /// Request of call 415.
        /// </summary>
        public class identifier567 : MPB.identifier954 {
            private object cachedSizeId;
            private int cachedSize;
            private string gameId = null;
            private int width = 0;
            private int height = 0;
            public string identifier568 { get { return gameId; } set { gameId = value; } }
            public int identifier569 { get { return width; } set { width = value; } }
            public int identifier570 { get { return height; } set { height = value; } }
            public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
                if (identifier568 != null) {
                    writer.WriteTag(1, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier568);
                }
                if (identifier569 != 0) {
                    writer.WriteTag(2, MPB.identifier958.Varint);
                    writer.WriteInt32(identifier569);
                }
                if (identifier570 != 0) {
                    writer.WriteTag(3, MPB.identifier958.Varint);
                    writer.WriteInt32(identifier570);
                }
            }
            public void Deserialize(MPB.identifier978 reader) {
                int __tag;
                MPB.identifier958 __wiretype;
                while (reader.ReadHeader(out __tag, out __wiretype)) {
                    switch (__tag) {
                        case 1:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier568 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(1, "GameId");
                            break;
                        case 2:
                            if (__wiretype == MPB.identifier958.Varint)
                                identifier569 = reader.ReadInt32();
                            else
                                throw new MPB.identifier973.identifier974(2, "Width");
                            break;
                        case 3:
                            if (__wiretype == MPB.identifier958.Varint)
                                identifier570 = reader.ReadInt32();
                            else
                                throw new MPB.identifier973.identifier974(3, "Height");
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
                if (identifier568 != null)
                    size += MPB.identifier979.GetTagSize(1) + MPB.identifier979.GetStringSize(identifier568);
                if (identifier569 != 0)
                    size += MPB.identifier979.GetTagSize(2) + MPB.identifier979.GetInt32Size(identifier569);
                if (identifier570 != 0)
                    size += MPB.identifier979.GetTagSize(3) + MPB.identifier979.GetInt32Size(identifier570);
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Reply of call 415, the same message as Message.APIGameLoadScreenResponse.
        /// </summary>
        public class identifier571 : Message.APIGameLoadScreenResponse { }

        /// <summary>
        /// Request of call 418.
        /// </summary>
        public class identifier575 : MPB.identifier954 {
            private object cachedSizeId;
            private int cachedSize;
            private string gameId = null;
            private string accessToken = null;
            private string partnerId = null;
            private System.Collections.Generic.List<string> playerInsightSegments;
            private string clientAPI = null;
            private System.Collections.Generic.List<identifier76.identifier87> clientInfo;
            public string identifier576 { get { return gameId; } set { gameId = value; } }
            public string identifier577 { get { return accessToken; } set { accessToken = value; } }
            public string identifier578 { get { return partnerId; } set { partnerId = value; } }
            public System.Collections.Generic.List<string> identifier579 { get { return playerInsightSegments; } set { playerInsightSegments = value; } }
            public string identifier580 { get { return clientAPI; } set { clientAPI = value; } }
            public System.Collections.Generic.List<identifier76.identifier87> identifier581 { get { return clientInfo; } set { clientInfo = value; } }
            public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
                if (identifier576 != null) {
                    writer.WriteTag(1, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier576);
                }
                if (identifier577 != null) {
                    writer.WriteTag(2, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier577);
                }
                if (identifier578 != null) {
                    writer.WriteTag(3, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier578);
                }
                if (identifier579 != null && identifier579.Count > 0) {
                    foreach (var i in identifier579) {
                        if (i == null) continue;
                        writer.WriteTag(4, MPB.identifier958.LengthDelimited);
                        writer.WriteString(i);
                    }
                }
                if (identifier580 != null) {
                    writer.WriteTag(5, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier580);
                }
                if (identifier581 != null && identifier581.Count > 0) {
                    foreach (var i in identifier581) {
                        if (i == null) continue;
                        writer.WriteTag(6, MPB.identifier958.LengthDelimited);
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
                                identifier576 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(1, "GameId");
                            break;
                        case 2:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier577 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(2, "AccessToken");
                            break;
                        case 3:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier578 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(3, "PartnerId");
                            break;
                        case 4:
                            if (__wiretype == MPB.identifier958.LengthDelimited) {
                                if (identifier579 == null) identifier579 = new System.Collections.Generic.List<string>();
                                identifier579.Add(reader.ReadString());
                            } else
                                throw new MPB.identifier973.identifier974(4, "PlayerInsightSegments");
                            break;
                        case 5:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier580 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(5, "ClientAPI");
                            break;
                        case 6:
                            if (__wiretype == MPB.identifier958.LengthDelimited) {
                                if (identifier581 == null) identifier581 = new System.Collections.Generic.List<identifier76.identifier87>();
                                identifier581.Add(reader.ReadMessage(new identifier76.identifier87()));
                            } else
                                throw new MPB.identifier973.identifier974(6, "ClientInfo");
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
                if (identifier576 != null)
                    size += MPB.identifier979.GetTagSize(1) + MPB.identifier979.GetStringSize(identifier576);
                if (identifier577 != null)
                    size += MPB.identifier979.GetTagSize(2) + MPB.identifier979.GetStringSize(identifier577);
                if (identifier578 != null)
                    size += MPB.identifier979.GetTagSize(3) + MPB.identifier979.GetStringSize(identifier578);
                if (identifier579 != null && identifier579.Count > 0) {
                    foreach (var i in identifier579) {
                        if (i == null) continue;
                        size += MPB.identifier979.GetTagSize(4) + MPB.identifier979.GetStringSize(i);
                    }
                }
                if (identifier580 != null)
                    size += MPB.identifier979.GetTagSize(5) + MPB.identifier979.GetStringSize(identifier580);
                if (identifier581 != null && identifier581.Count > 0) {
                    foreach (var i in identifier581) {
                        if (i == null) continue;
                        size += MPB.identifier979.GetTagSize(6) + MPB.identifier979.GetMessageSize(i, sizeCacheId);
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Request of call 510.
        /// </summary>
        public class identifier640 : MPB.identifier954 {
            private object cachedSizeId;
            private int cachedSize;
            private string serverId = null;
            private int appDomains = 0;
            private int serverTypes = 0;
            private int machineCPU = 0;
            private int processCPU = 0;
            private int memoryUsage = 0;
            private int avaliableMemory = 0;
            private int freeMemory = 0;
            private System.Collections.Generic.List<identifier76.identifier658> runningRooms;
            private System.Collections.Generic.List<identifier76.identifier664> usedResources;
            private uint aPIRequests = 0;
            private uint aPIRequestsError = 0;
            private uint aPIRequestsFailed = 0;
            private uint aPIRequestsExecuting = 0;
            private uint aPIRequestsQueued = 0;
            private uint aPIRequestsTime = 0;
            private long serverUnixTimeUtc = 0;
            public string identifier641 { get { return serverId; } set { serverId = value; } }
            public int identifier642 { get { return appDomains; } set { appDomains = value; } }
            public int identifier643 { get { return serverTypes; } set { serverTypes = value; } }
            public int identifier644 { get { return machineCPU; } set { machineCPU = value; } }
            public int identifier645 { get { return processCPU; } set { processCPU = value; } }
            public int identifier646 { get { return memoryUsage; } set { memoryUsage = value; } }
            public int identifier647 { get { return avaliableMemory; } set { avaliableMemory = value; } }
            public int identifier648 { get { return freeMemory; } set { freeMemory = value; } }
            public System.Collections.Generic.List<identifier76.identifier658> identifier649 { get { return runningRooms; } set { runningRooms = value; } }
            public System.Collections.Generic.List<identifier76.identifier664> identifier650 { get { return usedResources; } set { usedResources = value; } }
            public uint identifier651 { get { return aPIRequests; } set { aPIRequests = value; } }
            public uint identifier652 { get { return aPIRequestsError; } set { aPIRequestsError = value; } }
            public uint identifier653 { get { return aPIRequestsFailed; } set { aPIRequestsFailed = value; } }
            public uint identifier654 { get { return aPIRequestsExecuting; } set { aPIRequestsExecuting = value; } }
            public uint identifier655 { get { return aPIRequestsQueued; } set { aPIRequestsQueued = value; } }
            public uint identifier656 { get { return aPIRequestsTime; } set { aPIRequestsTime = value; } }
            public long identifier657 { get { return serverUnixTimeUtc; } set { serverUnixTimeUtc = value; } }
            public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
                if (identifier641 != null) {
                    writer.WriteTag(2, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier641);
                }
                if (identifier642 != 0) {
                    writer.WriteTag(3, MPB.identifier958.Varint);
                    writer.WriteInt32(identifier642);
                }
                if (identifier643 != 0) {
                    writer.WriteTag(4, MPB.identifier958.Varint);
                    writer.WriteInt32(identifier643);
                }
                if (identifier644 != 0) {
                    writer.WriteTag(5, MPB.identifier958.Varint);
                    writer.WriteInt32(identifier644);
                }
                if (identifier645 != 0) {
                    writer.WriteTag(6, MPB.identifier958.Varint);
                    writer.WriteInt32(identifier645);
                }
                if (identifier646 != 0) {
                    writer.WriteTag(7, MPB.identifier958.Varint);
                    writer.WriteInt32(identifier646);
                }
                if (identifier647 != 0) {
                    writer.WriteTag(8, MPB.identifier958.Varint);
                    writer.WriteInt32(identifier647);
                }
                if (identifier648 != 0) {
                    writer.WriteTag(9, MPB.identifier958.Varint);
                    writer.WriteInt32(identifier648);
                }
                if (identifier649 != null && identifier649.Count > 0) {
                    foreach (var i in identifier649) {
                        if (i == null) continue;
                        writer.WriteTag(11, MPB.identifier958.LengthDelimited);
                        writer.WriteMessage(i, sizeCacheId);
                    }
                }
                if (identifier650 != null && identifier650.Count > 0) {
                    foreach (var i in identifier650) {
                        if (i == null) continue;
                        writer.WriteTag(12, MPB.identifier958.LengthDelimited);
                        writer.WriteMessage(i, sizeCacheId);
                    }
                }
                if (identifier651 != 0) {
                    writer.WriteTag(13, MPB.identifier958.Varint);
                    writer.WriteUInt32(identifier651);
                }
                if (identifier652 != 0) {
                    writer.WriteTag(14, MPB.identifier958.Varint);
                    writer.WriteUInt32(identifier652);
                }
                if (identifier653 != 0) {
                    writer.WriteTag(15, MPB.identifier958.Varint);
                    writer.WriteUInt32(identifier653);
                }
                if (identifier654 != 0) {
                    writer.WriteTag(16, MPB.identifier958.Varint);
                    writer.WriteUInt32(identifier654);
                }
                if (identifier655 != 0) {
                    writer.WriteTag(17, MPB.identifier958.Varint);
                    writer.WriteUInt32(identifier655);
                }
                if (identifier656 != 0) {
                    writer.WriteTag(18, MPB.identifier958.Varint);
                    writer.WriteUInt32(identifier656);
                }
                if (identifier657 != 0) {
                    writer.WriteTag(19, MPB.identifier958.Varint);
                    writer.WriteInt64(identifier657);
                }
            }
            public void Deserialize(MPB.identifier978 reader) {
                int __tag;
                MPB.identifier958 __wiretype;
                while (reader.ReadHeader(out __tag, out __wiretype)) {
                    switch (__tag) {
                        case 2:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier641 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(2, "ServerId");
                            break;
                        case 3:
                            if (__wiretype == MPB.identifier958.Varint)
                                identifier642 = reader.ReadInt32();
                            else
                                throw new MPB.identifier973.identifier974(3, "AppDomains");
                            break;
                        case 4:
                            if (__wiretype == MPB.identifier958.Varint)
                                identifier643 = reader.ReadInt32();
                            else
                                throw new MPB.identifier973.identifier974(4, "ServerTypes");
                            break;
                        case 5:
                            if (__wiretype == MPB.identifier958.Varint)
                                identifier644 = reader.ReadInt32();
                            else
                                throw new MPB.identifier973.identifier974(5, "MachineCPU");
                            break;
                        case 6:
                            if (__wiretype == MPB.identifier958.Varint)
                                identifier645 = reader.ReadInt32();
                            else
                                throw new MPB.identifier973.identifier974(6, "ProcessCPU");
                            break;
                        case 7:
                            if (__wiretype == MPB.identifier958.Varint)
                                identifier646 = reader.ReadInt32();
                            else
                                throw new MPB.identifier973.identifier974(7, "MemoryUsage");
                            break;
                        case 8:
                            if (__wiretype == MPB.identifier958.Varint)
                                identifier647 = reader.ReadInt32();
                            else
                                throw new MPB.identifier973.identifier974(8, "AvaliableMemory");
                            break;
                        case 9:
                            if (__wiretype == MPB.identifier958.Varint)
                                identifier648 = reader.ReadInt32();
                            else
                                throw new MPB.identifier973.identifier974(9, "FreeMemory");
                            break;
                        case 11:
                            if (__wiretype == MPB.identifier958.LengthDelimited) {
                                if (identifier649 == null) identifier649 = new System.Collections.Generic.List<identifier76.identifier658>();
                                identifier649.Add(reader.ReadMessage(new identifier76.identifier658()));
                            } else
                                throw new MPB.identifier973.identifier974(11, "RunningRooms");
                            break;
                        case 12:
                            if (__wiretype == MPB.identifier958.LengthDelimited) {
                                if (identifier650 == null) identifier650 = new System.Collections.Generic.List<identifier76.identifier664>();
                                identifier650.Add(reader.ReadMessage(new identifier76.identifier664()));
                            } else
                                throw new MPB.identifier973.identifier974(12, "UsedResources");
                            break;
                        case 13:
                            if (__wiretype == MPB.identifier958.Varint)
                                identifier651 = reader.ReadUInt32();
                            else
                                throw new MPB.identifier973.identifier974(13, "APIRequests");
                            break;
                        case 14:
                            if (__wiretype == MPB.identifier958.Varint)
                                identifier652 = reader.ReadUInt32();
                            else
                                throw new MPB.identifier973.identifier974(14, "APIRequestsError");
                            break;
                        case 15:
                            if (__wiretype == MPB.identifier958.Varint)
                                identifier653 = reader.ReadUInt32();
                            else
                                throw new MPB.identifier973.identifier974(15, "APIRequestsFailed");
                            break;
                        case 16:
                            if (__wiretype == MPB.identifier958.Varint)
                                identifier654 = reader.ReadUInt32();
                            else
                                throw new MPB.identifier973.identifier974(16, "APIRequestsExecuting");
                            break;
                        case 17:
                            if (__wiretype == MPB.identifier958.Varint)
                                identifier655 = reader.ReadUInt32();
                            else
                                throw new MPB.identifier973.identifier974(17, "APIRequestsQueued");
                            break;
                        case 18:
                            if (__wiretype == MPB.identifier958.Varint)
                                identifier656 = reader.ReadUInt32();
                            else
                                throw new MPB.identifier973.identifier974(18, "APIRequestsTime");
                            break;
                        case 19:
                            if (__wiretype == MPB.identifier958.Varint)
                                identifier657 = reader.ReadInt64();
                            else
                                throw new MPB.identifier973.identifier974(19, "ServerUnixTimeUtc");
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
                if (identifier641 != null)
                    size += MPB.identifier979.GetTagSize(2) + MPB.identifier979.GetStringSize(identifier641);
                if (identifier642 != 0)
                    size += MPB.identifier979.GetTagSize(3) + MPB.identifier979.GetInt32Size(identifier642);
                if (identifier643 != 0)
                    size += MPB.identifier979.GetTagSize(4) + MPB.identifier979.GetInt32Size(identifier643);
                if (identifier644 != 0)
                    size += MPB.identifier979.GetTagSize(5) + MPB.identifier979.GetInt32Size(identifier644);
                if (identifier645 != 0)
                    size += MPB.identifier979.GetTagSize(6) + MPB.identifier979.GetInt32Size(identifier645);
                if (identifier646 != 0)
                    size += MPB.identifier979.GetTagSize(7) + MPB.identifier979.GetInt32Size(identifier646);
                if (identifier647 != 0)
                    size += MPB.identifier979.GetTagSize(8) + MPB.identifier979.GetInt32Size(identifier647);
                if (identifier648 != 0)
                    size += MPB.identifier979.GetTagSize(9) + MPB.identifier979.GetInt32Size(identifier648);
                if (identifier649 != null && identifier649.Count > 0) {
                    foreach (var i in identifier649) {
                        if (i == null) continue;
                        size += MPB.identifier979.GetTagSize(11) + MPB.identifier979.GetMessageSize(i, sizeCacheId);
                    }
                }
                if (identifier650 != null && identifier650.Count > 0) {
                    foreach (var i in identifier650) {
                        if (i == null) continue;
                        size += MPB.identifier979.GetTagSize(12) + MPB.identifier979.GetMessageSize(i, sizeCacheId);
                    }
                }
                if (identifier651 != 0)
                    size += MPB.identifier979.GetTagSize(13) + MPB.identifier979.GetUInt32Size(identifier651);
                if (identifier652 != 0)
                    size += MPB.identifier979.GetTagSize(14) + MPB.identifier979.GetUInt32Size(identifier652);
                if (identifier653 != 0)
                    size += MPB.identifier979.GetTagSize(15) + MPB.identifier979.GetUInt32Size(identifier653);
                if (identifier654 != 0)
                    size += MPB.identifier979.GetTagSize(16) + MPB.identifier979.GetUInt32Size(identifier654);
                if (identifier655 != 0)
                    size += MPB.identifier979.GetTagSize(17) + MPB.identifier979.GetUInt32Size(identifier655);
                if (identifier656 != 0)
                    size += MPB.identifier979.GetTagSize(18) + MPB.identifier979.GetUInt32Size(identifier656);
                if (identifier657 != 0)
                    size += MPB.identifier979.GetTagSize(19) + MPB.identifier979.GetInt64Size(identifier657);
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// One running room as call 510 reports it, the same message as GetServerStatistics.RoomsOnline.
        /// </summary>
        public class identifier658 : GetServerStatistics.RoomsOnline { }

        /// <summary>
        /// Resource use as call 510 reports it, the same message as GetServerStatistics.UsedResources.
        /// </summary>
        public class identifier664 : GetServerStatistics.UsedResources { }

        /// <summary>
        /// Reply of call 510, an empty message like identifier499: no field of it is read here.
        /// </summary>
        public class identifier681 : identifier76.identifier499 { }

        /// <summary>
        /// Request of call 513.
        /// </summary>
        public class identifier685 : MPB.identifier954 {
            private object cachedSizeId;
            private int cachedSize;
            private string clusterAccessKey = null;
            private string gameCodeId = null;
            private string machineId = null;
            public string identifier686 { get { return clusterAccessKey; } set { clusterAccessKey = value; } }
            public string identifier687 { get { return gameCodeId; } set { gameCodeId = value; } }
            public string identifier688 { get { return machineId; } set { machineId = value; } }
            public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
                if (identifier686 != null) {
                    writer.WriteTag(1, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier686);
                }
                if (identifier687 != null) {
                    writer.WriteTag(2, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier687);
                }
                if (identifier688 != null) {
                    writer.WriteTag(3, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier688);
                }
            }
            public void Deserialize(MPB.identifier978 reader) {
                int __tag;
                MPB.identifier958 __wiretype;
                while (reader.ReadHeader(out __tag, out __wiretype)) {
                    switch (__tag) {
                        case 1:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier686 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(1, "ClusterAccessKey");
                            break;
                        case 2:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier687 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(2, "GameCodeId");
                            break;
                        case 3:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier688 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(3, "MachineId");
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
                if (identifier686 != null)
                    size += MPB.identifier979.GetTagSize(1) + MPB.identifier979.GetStringSize(identifier686);
                if (identifier687 != null)
                    size += MPB.identifier979.GetTagSize(2) + MPB.identifier979.GetStringSize(identifier687);
                if (identifier688 != null)
                    size += MPB.identifier979.GetTagSize(3) + MPB.identifier979.GetStringSize(identifier688);
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Reply of call 513.
        /// </summary>
        public class identifier689 : MPB.identifier954 {
            private object cachedSizeId;
            private int cachedSize;
            private System.Collections.Generic.List<string> urls;
            public System.Collections.Generic.List<string> identifier690 { get { return urls; } set { urls = value; } }
            public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
                if (identifier690 != null && identifier690.Count > 0) {
                    foreach (var i in identifier690) {
                        if (i == null) continue;
                        writer.WriteTag(1, MPB.identifier958.LengthDelimited);
                        writer.WriteString(i);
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
                                if (identifier690 == null) identifier690 = new System.Collections.Generic.List<string>();
                                identifier690.Add(reader.ReadString());
                            } else
                                throw new MPB.identifier973.identifier974(1, "Urls");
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
                if (identifier690 != null && identifier690.Count > 0) {
                    foreach (var i in identifier690) {
                        if (i == null) continue;
                        size += MPB.identifier979.GetTagSize(1) + MPB.identifier979.GetStringSize(i);
                    }
                }
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
    }
}
