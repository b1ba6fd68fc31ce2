// Stand-in for Google.Protobuf: FieldCodec, how the elements of a repeated field are read, written and sized.
using System;

namespace Google.Protobuf
{
    public static class FieldCodec
    {
        public static FieldCodec<int> ForInt32(uint tag)
        {
            return new FieldCodec<int>(tag, true, i => i.ReadInt32(), (o, v) => o.WriteInt32(v), CodedOutputStream.ComputeInt32Size);
        }

        public static FieldCodec<long> ForInt64(uint tag)
        {
            return new FieldCodec<long>(tag, true, i => i.ReadInt64(), (o, v) => o.WriteInt64(v), CodedOutputStream.ComputeInt64Size);
        }

        public static FieldCodec<string> ForString(uint tag)
        {
            return new FieldCodec<string>(tag, false, i => i.ReadString(), (o, v) => o.WriteString(v), CodedOutputStream.ComputeStringSize);
        }

        public static FieldCodec<T> ForMessage<T>(uint tag, MessageParser<T> parser) where T : IMessage
        {
            return new FieldCodec<T>(tag, false, i =>
            {
                T message = parser.CreateTemplate();
                i.ReadMessage(message);
                return message;
            }, (o, v) => o.WriteMessage(v), v => CodedOutputStream.ComputeMessageSize(v));
        }
    }

    public sealed class FieldCodec<T>
    {
        /// <summary>The field's tag; for a scalar field with wire type 2 the elements are packed.</summary>
        public uint Tag { get; private set; }
        /// <summary>Scalar elements, which may arrive packed (one length-delimited run) or one per tag.</summary>
        public bool Packable { get; private set; }
        public Func<CodedInputStream, T> ValueReader { get; private set; }
        public Action<CodedOutputStream, T> ValueWriter { get; private set; }
        public Func<T, int> ValueSizeCalculator { get; private set; }

        public FieldCodec(uint tag, bool packable, Func<CodedInputStream, T> reader, Action<CodedOutputStream, T> writer, Func<T, int> sizeCalculator)
        {
            Tag = tag;
            Packable = packable;
            ValueReader = reader;
            ValueWriter = writer;
            ValueSizeCalculator = sizeCalculator;
        }

        public bool IsPacked
        {
            get { return Packable && WireFormat.GetTagWireType(Tag) == WireFormat.WireType.LengthDelimited; }
        }
    }
}
