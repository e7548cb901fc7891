/*
 * Members of identifier76's partial classes: the error message's fields and serialization, the
 * reading and sizing of identifier125 and identifier325, the fields of identifier467 and
 * identifier582, identifier639's CallAsync, and the obfuscated property names
 * identifier76.Operations.cs uses for the readable ones of the achievement and player insight
 * messages.
 */
namespace PlayerIOClient.Internal {
    public abstract partial class identifier76 {
        /// <summary>
        /// Fields, Serialize and Deserialize of the error message. The channel reads a failed
        /// call's error as this message: identifier101 a PlayerIOErrorCode, identifier102 its text.
        /// </summary>
        public partial class identifier100 {
            private object cachedSizeId;
            private int cachedSize;
            private int errorCode = 0;
            private string message = null;
            public int identifier101 { get { return errorCode; } set { errorCode = value; } }
            public string identifier102 { get { return message; } set { message = value; } }
            public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
                if (identifier101 != 0) {
                    writer.WriteTag(1, MPB.identifier958.Varint);
                    writer.WriteInt32(identifier101);
                }
                if (identifier102 != null) {
                    writer.WriteTag(2, MPB.identifier958.LengthDelimited);
                    writer.WriteString(identifier102);
                }
            }
            public void Deserialize(MPB.identifier978 reader) {
                int __tag;
                MPB.identifier958 __wiretype;
                while (reader.ReadHeader(out __tag, out __wiretype)) {
                    switch (__tag) {
                        case 1:
                            if (__wiretype == MPB.identifier958.Varint)
                                identifier101 = reader.ReadInt32();
                            else
                                throw new MPB.identifier973.identifier974(1, "ErrorCode");
                            break;
                        case 2:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier102 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(2, "Message");
                            break;
                        default:
                            reader.Skip(__tag, __wiretype);
                            break;
                    }
                }
            }
        }

        public partial class identifier125 {
            public void Deserialize(MPB.identifier978 reader) {
                int __tag;
                MPB.identifier958 __wiretype;
                while (reader.ReadHeader(out __tag, out __wiretype)) {
                    switch (__tag) {
                        case 1:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier126 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(1, "FirstString");
                            break;
                        case 2:
                            if (__wiretype == MPB.identifier958.LengthDelimited)
                                identifier127 = reader.ReadString();
                            else
                                throw new MPB.identifier973.identifier974(2, "SecondString");
                            break;
                        case 3:
                            if (__wiretype == MPB.identifier958.Varint)
                                identifier128 = reader.ReadBool();
                            else
                                throw new MPB.identifier973.identifier974(3, "FirstFlag");
                            break;
                        case 4:
                            if (__wiretype == MPB.identifier958.LengthDelimited) {
                                if (identifier129 == null) identifier129 = new System.Collections.Generic.List<identifier76.identifier87>();
                                identifier129.Add(reader.ReadMessage(new identifier76.identifier87()));
                            } else
                                throw new MPB.identifier973.identifier974(4, "Arguments");
                            break;
                        case 5:
                            if (__wiretype == MPB.identifier958.Varint)
                                identifier130 = reader.ReadBool();
                            else
                                throw new MPB.identifier973.identifier974(5, "SecondFlag");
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
                if (identifier126 != null)
                    size += MPB.identifier979.GetTagSize(1) + MPB.identifier979.GetStringSize(identifier126);
                if (identifier127 != null)
                    size += MPB.identifier979.GetTagSize(2) + MPB.identifier979.GetStringSize(identifier127);
                if (identifier128 != false)
                    size += MPB.identifier979.GetTagSize(3) + MPB.identifier979.GetBoolSize(identifier128);
                if (identifier129 != null && identifier129.Count > 0) {
                    foreach (var i in identifier129) {
                        if (i == null) continue;
                        size += MPB.identifier979.GetTagSize(4) + MPB.identifier979.GetMessageSize(i, sizeCacheId);
                    }
                }
                if (identifier130 != false)
                    size += MPB.identifier979.GetTagSize(5) + MPB.identifier979.GetBoolSize(identifier130);
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        public partial class identifier325 {
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId)
                    return cachedSize;
                int size = 0;
                if (identifier326 != null && identifier326.Count > 0) {
                    foreach (var i in identifier326) {
                        if (i == null) continue;
                        size += MPB.identifier979.GetTagSize(1) + MPB.identifier979.GetMessageSize(i, sizeCacheId);
                    }
                }
                if (identifier327 != false)
                    size += MPB.identifier979.GetTagSize(2) + MPB.identifier979.GetBoolSize(identifier327);
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        public partial class identifier467 {
            private object cachedSizeId;
            private int cachedSize;
            private string achievementId = null;
            private int progress = 0;
            public string AchievementId { get { return achievementId; } set { achievementId = value; } }
            public int Progress { get { return progress; } set { progress = value; } }
            public string identifier468 { get { return AchievementId; } set { AchievementId = value; } }
            public int identifier469 { get { return Progress; } set { Progress = value; } }
            public void Serialize(MPB.identifier980 writer, object sizeCacheId) {
                if (AchievementId != null) {
                    writer.WriteTag(1, MPB.identifier958.LengthDelimited);
                    writer.WriteString(AchievementId);
                }
                if (Progress != 0) {
                    writer.WriteTag(2, MPB.identifier958.Varint);
                    writer.WriteInt32(Progress);
                }
            }
        }

        public partial class identifier474 {
            public string identifier475 { get { return AchievementId; } set { AchievementId = value; } }
        }

        public partial class identifier481 {
            public identifier97 identifier482 { get { return State; } set { State = value; } }
        }

        public partial class identifier484 {
            public System.Collections.Generic.List<string> identifier485 { get { return Segments; } set { Segments = value; } }
        }

        public partial class identifier486 {
            public identifier97 identifier487 { get { return State; } set { State = value; } }
        }

        public partial class identifier489 {
            public string identifier490 { get { return InvitingUserId; } set { InvitingUserId = value; } }
            public string identifier491 { get { return InvitationChannel; } set { InvitationChannel = value; } }
        }

        public partial class identifier494 {
            public System.Collections.Generic.List<identifier496> identifier495 { get { return Events; } set { Events = value; } }
        }

        public partial class identifier582 {
            private object cachedSizeId;
            private int cachedSize;
            private string token = null;
            private string userId = null;
            private bool showBranding = false;
            private string gameFSRedirectMap = null;
            private string facebookUserId = null;
            private string pv = null;
            private identifier76.identifier97 pw;
            public string identifier583 { get { return token; } set { token = value; } }
            public string identifier584 { get { return userId; } set { userId = value; } }
            public bool identifier585 { get { return showBranding; } set { showBranding = value; } }
            public string identifier586 { get { return gameFSRedirectMap; } set { gameFSRedirectMap = value; } }
            public string identifier587 { get { return facebookUserId; } set { facebookUserId = value; } }
        }

        public abstract partial class identifier639<T> {
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
                if (!inUse) {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call<identifier76.identifier606, identifier76.identifier621, PlayerIOError>(504, new identifier76.identifier606 {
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
                    }, success, onError);
                } else {
                    throw new System.Exception("Caller already in use");
                }
            }
            private void success(identifier76.identifier621 output) {
                T ret = Convert(output);
                if (onSuccess != null) {
                    onSuccess(ret);
                }
            }
        }
    }
}
