/*
 * Serializes a heartbeat that carries RecvSequenceNo as protobuf field 1. The field is written
 * only when its flag is set, so the value must be assigned, even when it is 0, to appear on the
 * wire.
 */
using Google.Protobuf;

namespace ProtoVO
{
    /// <summary>
    /// 心跳包请求信息
    /// </summary>
    public sealed class ReqHeart : IMessage
    {
        /// <summary>
        /// 用于断线续传的 sequence no(必填)
        /// </summary>

        public bool RecvSequenceNoFlag_;
        private int recvSequenceNo_;

        private static readonly MessageParser<ReqHeart> _parser = new MessageParser<ReqHeart>(() => new ReqHeart());
        public static MessageParser<ReqHeart> Parser { get { return _parser; } }

        /// <summary>
        /// 用于断线续传的 sequence no(必填)
        /// </summary>
        public int RecvSequenceNo
        {
            get { return recvSequenceNo_; }
            set
            {
                recvSequenceNo_ = value;
                RecvSequenceNoFlag_ = true;
            }
        }

        public void WriteTo(CodedOutputStream output)
        {

            // Without the flag, WriteTo emits nothing and the message is zero bytes long.
            if (RecvSequenceNoFlag_ == true)
            {
                output.WriteRawTag(8);
                output.WriteInt32(RecvSequenceNo);
            }
        }

        public int CalculateSize()
        {
            int size = 0;

            if (RecvSequenceNoFlag_ == true)
            {
                // For example, RecvSequenceNo = 127 fits in one varint byte, giving 2, while 128
                // needs two bytes, giving 3.
                size += 1 + CodedOutputStream.ComputeInt32Size(RecvSequenceNo);
            }
            return size;
        }

        public void MergeFrom(CodedInputStream input)
        {
            uint tag;
            // Reads tags until ReadTag returns 0. A repeated field 1 leaves the last value, and
            // other tags are skipped.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            RecvSequenceNo = input.ReadInt32();
                            RecvSequenceNoFlag_ = true;
                            break;
                        }
                }
            }
        }

    }
}
