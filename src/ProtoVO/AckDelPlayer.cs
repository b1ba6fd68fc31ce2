/*
 * Carries the result code of a character-deletion request as optional protobuf field 1. The code
 * is written only after Code has been set, and MergeFrom reads it back while skipping any other
 * tag.
 */
using Google.Protobuf;

namespace ProtoVO
{
    public sealed class AckDelPlayer : IMessage
    {
        /// <summary>
        /// 返回码
        /// </summary>

        public bool CodeFlag_;
        private int code_;

        private static readonly MessageParser<AckDelPlayer> _parser = new MessageParser<AckDelPlayer>(() => new AckDelPlayer());
        public static MessageParser<AckDelPlayer> Parser { get { return _parser; } }

        /// <summary>
        /// 返回码
        /// </summary>
        public int Code
        {
            get { return code_; }
            set
            {
                code_ = value;
                // Setting Code, even to 0, makes WriteTo emit it. An instance whose Code was never
                // assigned serializes to zero bytes.
                CodeFlag_ = true;
            }
        }

        public void WriteTo(CodedOutputStream output)
        {

            if (CodeFlag_ == true)
            {
                output.WriteRawTag(8);
                output.WriteInt32(Code);
            }
        }

        public int CalculateSize()
        {
            int size = 0;

            if (CodeFlag_ == true)
            {
                // The cost is one tag byte plus the varint. For example, Code = 5 costs 2 bytes.
                size += 1 + CodedOutputStream.ComputeInt32Size(Code);
            }
            return size;
        }

        public void MergeFrom(CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        // Any tag other than 8 is skipped, so extra fields do not break parsing.
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            Code = input.ReadInt32();
                            CodeFlag_ = true;
                            break;
                        }
                }
            }
        }

    }
}
