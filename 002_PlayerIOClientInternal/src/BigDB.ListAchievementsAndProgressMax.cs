/*
 * BigDB's request and reply of call 271, the fields of Achievement, and the reading and sizing of
 * SetAchievementProgressMaxInput.
 */
using PlayerIOClient.Internal.MPB;

namespace PlayerIOClient.Internal {
    public abstract partial class BigDB {
        /// <summary>
        /// Reply of call 271, the same message as identifier76.identifier433.
        /// </summary>
        public class ListAchievementsOutput : identifier76.identifier433 { }

        /// <summary>
        /// Request of call 271, sent by ListAchievementsCaller.
        /// </summary>
        public class ListAchievementsInput : MessageBase {
            private object cachedSizeId;
            private int cachedSize;
            private string lastVersion = null;
            public string LastVersion { get { return lastVersion; } set { lastVersion = value; } }
            public void Serialize(Writer writer, object sizeCacheId) {
                if (LastVersion != null) {
                    writer.WriteTag(1, WireType.LengthDelimited);
                    writer.WriteString(LastVersion);
                }
            }
            public void Deserialize(Reader reader) {
                int __tag;
                WireType __wiretype;
                while (reader.ReadHeader(out __tag, out __wiretype)) {
                    switch (__tag) {
                        case 1:
                            if (__wiretype == WireType.LengthDelimited)
                                LastVersion = reader.ReadString();
                            else
                                throw new ProtocolBuffer.ProtocolBufferException(1, "LastVersion");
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
                if (LastVersion != null)
                    size += Sizer.GetTagSize(1) + Sizer.GetStringSize(LastVersion);
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }

        public partial class Achievement {
            private object cachedSizeId;
            private int cachedSize;
            private string identifier = null;
            private string title = null;
            private string description = null;
            private string imageUrl = null;
            private uint progressGoal = 0;
            private uint progress = 0;
            private long lastUpdated = 0;
            public string Identifier { get { return identifier; } set { identifier = value; } }
            public string Title { get { return title; } set { title = value; } }
            public string Description { get { return description; } set { description = value; } }
            public string ImageUrl { get { return imageUrl; } set { imageUrl = value; } }
            public uint ProgressGoal { get { return progressGoal; } set { progressGoal = value; } }
            public uint Progress { get { return progress; } set { progress = value; } }
            public long LastUpdated { get { return lastUpdated; } set { lastUpdated = value; } }
        }

        public partial class SetAchievementProgressMaxInput {
            public void Deserialize(Reader reader) {
                int __tag;
                WireType __wiretype;
                while (reader.ReadHeader(out __tag, out __wiretype)) {
                    switch (__tag) {
                        case 1:
                            if (__wiretype == WireType.LengthDelimited)
                                AchievementId = reader.ReadString();
                            else
                                throw new ProtocolBuffer.ProtocolBufferException(1, "AchievementId");
                            break;
                        case 2:
                            if (__wiretype == WireType.Varint)
                                MaxProgress = reader.ReadInt32();
                            else
                                throw new ProtocolBuffer.ProtocolBufferException(2, "MaxProgress");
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
                if (AchievementId != null)
                    size += Sizer.GetTagSize(1) + Sizer.GetStringSize(AchievementId);
                if (MaxProgress != 0)
                    size += Sizer.GetTagSize(2) + Sizer.GetInt32Size(MaxProgress);
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
        }
    }
}
