/*
 * The names the other message families use for the codec in MPB.cs, where a qualified name needs
 * a real type (the unqualified ones are aliases in GlobalUsings.cs). Each family's message
 * interface passes the writer and reader on as its own subclass, which they are, because the
 * channel always creates the last subclass of each chain (BufferWriter, BufferReader).
 */
namespace PlayerIOClient.Internal.MPB {
    public enum WireType {
        Varint = 0,
        Fixed64 = 1,
        LengthDelimited = 2,
        Fixed32 = 5
    }

    public class WireFormat {
        public enum WireType {
            Varint = 0,
            Fixed64 = 1,
            LengthDelimited = 2,
            Fixed32 = 5
        }
        public class Error : identifier973.identifier974 {
            public Error(int fieldNumber, string fieldName) : base(fieldNumber, fieldName) { }
        }
    }

    public partial class identifier973 {
        public class InvalidTypeException : identifier974 {
            public InvalidTypeException(int fieldNumber, string fieldName) : base(fieldNumber, fieldName) { }
        }
        public class InvalidWireTypeException : identifier974 {
            public InvalidWireTypeException(int fieldNumber, string fieldName) : base(fieldNumber, fieldName) { }
        }
        public class PBWireTypeException : identifier974 {
            public PBWireTypeException(int fieldNumber, string fieldName) : base(fieldNumber, fieldName) { }
        }
        public class ProtocolBufferException : identifier974 {
            public ProtocolBufferException(int fieldNumber, string fieldName) : base(fieldNumber, fieldName) { }
        }
        public class UnexpectedWireTypeException : identifier974 {
            public UnexpectedWireTypeException(int fieldNumber, string fieldName) : base(fieldNumber, fieldName) { }
        }
    }
    public class InvalidProtocolBufferException : identifier973 { }
    public class SerializationErrors : identifier973 { }

    public class ControlMessage : identifier979 { }
    public class WriteBuffer : identifier979 { }
    public class SizeCalculator : identifier979 { }

    public class MessageWriter : identifier980 { }
    public class OutputBuffer : MessageWriter { }
    public class BufferWriter : OutputBuffer { }

    public class MessageReader : identifier978 {
        public MessageReader(byte[] buffer) : base(buffer) { }
    }
    public class ReadBuffer : MessageReader {
        public ReadBuffer(byte[] buffer) : base(buffer) { }
    }
    public class BufferReader : ReadBuffer {
        public BufferReader(byte[] buffer) : base(buffer) { }
    }

    public interface IMessage : identifier954 {
        void Serialize(MessageWriter writer, object sizeCacheId);
        void Deserialize(MessageReader reader);
        void identifier954.Serialize(identifier980 writer, object sizeCacheId) => Serialize((MessageWriter)writer, sizeCacheId);
        void identifier954.Deserialize(identifier978 reader) => Deserialize((MessageReader)reader);
    }
    public interface BaseMessage : identifier954 {
        void Serialize(OutputBuffer writer, object sizeCacheId);
        void Deserialize(ReadBuffer reader);
        void identifier954.Serialize(identifier980 writer, object sizeCacheId) => Serialize((OutputBuffer)writer, sizeCacheId);
        void identifier954.Deserialize(identifier978 reader) => Deserialize((ReadBuffer)reader);
    }
    public interface IBufferSerializable : identifier954 {
        void Serialize(BufferWriter writer, object sizeCacheId);
        void Deserialize(BufferReader reader);
        void identifier954.Serialize(identifier980 writer, object sizeCacheId) => Serialize((BufferWriter)writer, sizeCacheId);
        void identifier954.Deserialize(identifier978 reader) => Deserialize((BufferReader)reader);
    }
}
