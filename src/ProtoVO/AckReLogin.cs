/*
 * Holds the reply to a reconnect login: a result Code in field 1 and RecvSequenceNo in field 2,
 * both 32-bit varints with public presence flags. The setters raise the flags, and WriteTo and
 * CalculateSize agree on which fields count. MergeFrom overlays values from the input onto the
 * current instance.
 */
using Google.Protobuf;

namespace ProtoVO
{
    public sealed class AckReLogin : IMessage
    {
        /// <summary>
        /// 返回码
        /// </summary>
        public bool CodeFlag_ ;
        private int code_;
        /// <summary>
        /// 用于断线续传的 sequence no
        /// </summary>
        public bool RecvSequenceNoFlag_ ;
        private int recvSequenceNo_;

        private static readonly MessageParser<AckReLogin> _parser = new MessageParser<AckReLogin>(() => new AckReLogin());
        public static MessageParser<AckReLogin> Parser { get { return _parser; } }

        /// <summary>
        /// 返回码
        /// </summary>
        public int Code
        {
            get { return code_; }
            set
            {
                code_ = value;
                CodeFlag_ = true;
            }
        }
        /// <summary>
        /// 用于断线续传的 sequence no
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

            if (CodeFlag_ == true)
            {
                output.WriteRawTag(8);
                output.WriteInt32(Code);
            }

            if (RecvSequenceNoFlag_ == true)
            {
                // 16 is field 2 with wire type 0 (varint).
                output.WriteRawTag(16);
                output.WriteInt32(RecvSequenceNo);
            }
        }

        public int CalculateSize()
        {
            int size = 0;

            if (CodeFlag_ == true)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(Code);
            }

            if (RecvSequenceNoFlag_ == true)
            {
                // A negative sequence number is sign-extended by the Int32 encoding to 10 bytes,
                // so the field then costs 11.
                size += 1 + CodedOutputStream.ComputeInt32Size(RecvSequenceNo);
            }
            return size;
        }

        public void MergeFrom(CodedInputStream input)
        {
            uint tag;
            // Tags may come in any order. A repeated tag overwrites the earlier value, and ReadTag
            // returning 0 ends the loop.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            Code = input.ReadInt32();
                            CodeFlag_ = true;
                            break;
                        }
                    case 16:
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
