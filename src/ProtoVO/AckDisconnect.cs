/*
 * Holds a disconnect reply: a numeric Code as field 1 and a text Msg as field 2, each with a
 * public presence flag raised by its setter. WriteTo and CalculateSize include only the flagged
 * fields, in the same order. MergeFrom reads tags until the input ends and skips any tag it does
 * not match.
 */
using Google.Protobuf;
using System;

namespace ProtoVO
{
    public sealed class AckDisconnect : IMessage
    {
        /// <summary>
        /// 返回码
        /// </summary>

        public bool CodeFlag_;
        private int code_;
        /// <summary>
        /// 返回信息
        /// </summary>
        public bool MsgFlag_ ;
        private string msg_ = "";

        private static readonly MessageParser<AckDisconnect> _parser = new MessageParser<AckDisconnect>(() => new AckDisconnect());
        public static MessageParser<AckDisconnect> Parser { get { return _parser; } }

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
        /// 返回信息
        /// </summary>
        public String Msg
        {
            get { return msg_; }
            set
            {
                // CheckNotNull rejects null with an exception before the flag is raised, so Msg is
                // never null.
                msg_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
                MsgFlag_ = true;
            }
        }

        public void WriteTo(CodedOutputStream output)
        {

            if (CodeFlag_ == true)
            {
                output.WriteRawTag(8);
                output.WriteInt32(Code);
            }

            if (MsgFlag_ == true)
            {
                // 18 is field 2 with wire type 2: a length prefix followed by the UTF-8 text.
                output.WriteRawTag(18);
                output.WriteString(Msg);
            }
        }

        public int CalculateSize()
        {
            int size = 0;

            if (CodeFlag_ == true)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(Code);
            }

            if (MsgFlag_ == true)
            {
                // An empty Msg that was set still costs 2 bytes: the tag byte and a zero length
                // byte.
                size += 1 + CodedOutputStream.ComputeStringSize(Msg);
            }
            return size;
        }

        public void MergeFrom(CodedInputStream input)
        {
            uint tag;
            // Fields may arrive in any order. Each match overwrites the current value, so the last
            // occurrence wins.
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
                    case 18:
                        {
                            Msg = input.ReadString();
                            MsgFlag_ = true;
                            break;
                        }
                }
            }
        }

    }
}
