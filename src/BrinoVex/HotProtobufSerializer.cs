using Google.Protobuf;
using HiSocket.Common;

namespace BrinoVex
{
    /// <summary>
    /// Reads the protobuf message in a received ByteBuf. The reader index is left where it was, so
    /// every handler registered for a message type can read the same buffer.
    /// </summary>
    public static class HotProtobufSerializer
    {
        public static T Deserialize<T>(ByteBuf buffer) where T : IMessage, new()
        {
            T message = new T();
            message.MergeFrom(new CodedInputStream(buffer.Array, buffer.ReaderIndex, buffer.ReadableBytes));
            return message;
        }

        public static T HotDeserializer<T>(this ByteBuf buffer) where T : IMessage, new()
        {
            return Deserialize<T>(buffer);
        }
    }
}
