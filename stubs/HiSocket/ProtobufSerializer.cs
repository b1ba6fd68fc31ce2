// Stand-in for HiSocket's ProtobufSerializer: wraps a protobuf message into a ByteBuf of a message type.
using System.Threading;
using Google.Protobuf;
using HiSocket.Common;

namespace HiSocket.Message
{
    public static class ProtobufSerializer
    {
        private static int s_sequence;

        /// <summary>
        /// needEnCode: the message is numbered (BufNo = next sequence number, from 1) so that the
        /// server can confirm it and it can be resent; otherwise BufNo is 0.
        /// </summary>
        public static ByteBuf Serialize<T>(int type, bool needEnCode, T message) where T : IMessage
        {
            int no = needEnCode ? Interlocked.Increment(ref s_sequence) : 0;
            return new ByteBuf(type, no, message.ToByteArray());
        }

        /// <summary>
        /// The same with the message type given as a protocol enum member (its int value).
        /// </summary>
        public static ByteBuf Serialize<TType, T>(TType type, bool needEnCode, T message) where TType : System.Enum where T : IMessage
        {
            return Serialize(System.Convert.ToInt32(type), needEnCode, message);
        }
    }
}
