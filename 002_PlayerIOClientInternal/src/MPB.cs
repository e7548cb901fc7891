/*
 * The message codec every family in this library is written against: protobuf-style tags
 * ((field << 3) | wire type), varints, UTF-8 length-prefixed strings and length-prefixed nested
 * messages. identifier980 writes into memory, identifier978 reads from a byte array, and
 * identifier979 gives the exact number of bytes each write produces.
 */
using System;
using System.IO;
using System.Text;

namespace PlayerIOClient.Internal.MPB {
    public enum identifier958 {
        Varint = 0,
        Fixed64 = 1,
        LengthDelimited = 2,
        Fixed32 = 5
    }

    public interface identifier954 {
        void Serialize(identifier980 writer, object sizeCacheId);
        void Deserialize(identifier978 reader);
        int CalculateSize(object sizeCacheId);
    }

    public partial class identifier973 {
        /// <summary>
        /// A known field arrived with a wire type other than the one its message expects.
        /// </summary>
        public class identifier974 : Exception {
            public identifier974(int fieldNumber, string fieldName) : base("Wrong wire type for field " + fieldNumber + " (" + fieldName + ")") {
            }
        }
    }

    /// <summary>
    /// Sizes in bytes of each value as identifier980 writes it. A negative int32 takes 10 bytes,
    /// as it is sign-extended to 64 bits.
    /// </summary>
    public class identifier979 {
        public static int GetTagSize(int fieldNumber) {
            return GetVarintSize((uint)fieldNumber << 3);
        }
        public static int GetStringSize(string value) {
            int length = Encoding.UTF8.GetByteCount(value);
            return GetVarintSize((uint)length) + length;
        }
        public static int GetBoolSize(bool value) {
            return 1;
        }
        public static int GetInt32Size(int value) {
            return GetVarintSize((ulong)(long)value);
        }
        public static int GetUInt32Size(uint value) {
            return GetVarintSize(value);
        }
        public static int GetInt64Size(long value) {
            return GetVarintSize((ulong)value);
        }
        public static int GetBytesSize(byte[] value) {
            return GetVarintSize((uint)value.Length) + value.Length;
        }
        public static int GetDoubleSize(double value) {
            return 8;
        }
        public static int GetFloatSize(float value) {
            return 4;
        }
        public static int GetMessageSize(identifier954 message, object sizeCacheId) {
            int length = message.CalculateSize(sizeCacheId);
            return GetVarintSize((uint)length) + length;
        }
        private static int GetVarintSize(ulong value) {
            int size = 1;
            while ((value >>= 7) != 0)
                size++;
            return size;
        }
    }

    public class identifier980 : identifier979 {
        private readonly MemoryStream stream = new MemoryStream();
        public byte[] ToArray() {
            return stream.ToArray();
        }
        public void WriteTag(int fieldNumber, identifier958 wireType) {
            WriteVarint(((uint)fieldNumber << 3) | (uint)wireType);
        }
        public void WriteTag(int fieldNumber, WireType wireType) {
            WriteTag(fieldNumber, (identifier958)wireType);
        }
        public void WriteTag(int fieldNumber, WireFormat.WireType wireType) {
            WriteTag(fieldNumber, (identifier958)wireType);
        }
        public void WriteString(string value) {
            WriteBytes(Encoding.UTF8.GetBytes(value));
        }
        public void WriteBool(bool value) {
            stream.WriteByte(value ? (byte)1 : (byte)0);
        }
        public void WriteInt32(int value) {
            WriteVarint((ulong)(long)value);
        }
        public void WriteUInt32(uint value) {
            WriteVarint(value);
        }
        public void WriteInt64(long value) {
            WriteVarint((ulong)value);
        }
        public void WriteBytes(byte[] value) {
            WriteVarint((uint)value.Length);
            stream.Write(value, 0, value.Length);
        }
        public void WriteDouble(double value) {
            stream.Write(BitConverter.GetBytes(BitConverter.DoubleToInt64Bits(value)), 0, 8);
        }
        public void WriteFloat(float value) {
            stream.Write(BitConverter.GetBytes(BitConverter.SingleToInt32Bits(value)), 0, 4);
        }
        /// <summary>
        /// Writes the length CalculateSize gives under the same token, then the body.
        /// </summary>
        public void WriteMessage(identifier954 message, object sizeCacheId) {
            WriteVarint((uint)message.CalculateSize(sizeCacheId));
            message.Serialize(this, sizeCacheId);
        }
        private void WriteVarint(ulong value) {
            while (value > 0x7F) {
                stream.WriteByte((byte)(value | 0x80));
                value >>= 7;
            }
            stream.WriteByte((byte)value);
        }
    }

    /// <summary>
    /// Reads one message from a byte array. A nested message is read in place by narrowing the
    /// limit to its length, so ReadHeader stops at its end.
    /// </summary>
    public class identifier978 {
        private readonly byte[] buffer;
        private int position;
        private int limit;
        public identifier978(byte[] buffer) {
            this.buffer = buffer;
            limit = buffer.Length;
        }
        public bool ReadHeader(out int tag, out identifier958 wireType) {
            if (position >= limit) {
                tag = 0;
                wireType = identifier958.Varint;
                return false;
            }
            ulong key = ReadVarint();
            tag = (int)(key >> 3);
            wireType = (identifier958)(key & 7);
            return true;
        }
        public bool ReadHeader(out int tag, out WireType wireType) {
            identifier958 type;
            bool more = ReadHeader(out tag, out type);
            wireType = (WireType)type;
            return more;
        }
        public bool ReadHeader(out int tag, out WireFormat.WireType wireType) {
            identifier958 type;
            bool more = ReadHeader(out tag, out type);
            wireType = (WireFormat.WireType)type;
            return more;
        }
        public string ReadString() {
            return Encoding.UTF8.GetString(ReadBytes());
        }
        public bool ReadBool() {
            return ReadVarint() != 0;
        }
        public int ReadInt32() {
            return (int)ReadVarint();
        }
        public uint ReadUInt32() {
            return (uint)ReadVarint();
        }
        public long ReadInt64() {
            return (long)ReadVarint();
        }
        public byte[] ReadBytes() {
            byte[] value = new byte[ReadLength()];
            Buffer.BlockCopy(buffer, position, value, 0, value.Length);
            position += value.Length;
            return value;
        }
        public double ReadDouble() {
            return BitConverter.Int64BitsToDouble(BitConverter.ToInt64(ReadFixed(8), 0));
        }
        public float ReadFloat() {
            return BitConverter.Int32BitsToSingle(BitConverter.ToInt32(ReadFixed(4), 0));
        }
        public T ReadMessage<T>(T message) where T : identifier954 {
            int length = ReadLength();
            int outerLimit = limit;
            limit = position + length;
            message.Deserialize(this);
            position = limit;
            limit = outerLimit;
            return message;
        }
        public void Skip(int tag, identifier958 wireType) {
            switch (wireType) {
                case identifier958.Varint:
                    ReadVarint();
                    break;
                case identifier958.Fixed64:
                    ReadFixed(8);
                    break;
                case identifier958.LengthDelimited:
                    ReadBytes();
                    break;
                case identifier958.Fixed32:
                    ReadFixed(4);
                    break;
                default:
                    throw new identifier973.identifier974(tag, "unknown");
            }
        }
        public void Skip(int tag, WireType wireType) {
            Skip(tag, (identifier958)wireType);
        }
        public void Skip(int tag, WireFormat.WireType wireType) {
            Skip(tag, (identifier958)wireType);
        }
        private int ReadLength() {
            uint length = ReadUInt32();
            if (length > limit - position)
                throw new EndOfStreamException();
            return (int)length;
        }
        private byte[] ReadFixed(int count) {
            if (count > limit - position)
                throw new EndOfStreamException();
            byte[] value = new byte[count];
            Buffer.BlockCopy(buffer, position, value, 0, count);
            position += count;
            return value;
        }
        private ulong ReadVarint() {
            ulong value = 0;
            for (int shift = 0; shift < 64; shift += 7) {
                if (position >= limit)
                    throw new EndOfStreamException();
                byte b = buffer[position++];
                value |= (ulong)(b & 0x7F) << shift;
                if (b < 0x80)
                    return value;
            }
            throw new InvalidDataException("Malformed varint");
        }
    }
}
