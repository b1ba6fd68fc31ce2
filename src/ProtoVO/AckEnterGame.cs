/*
 * Carries one optional boolean, NewCreate, as protobuf field 1. It is serialized only when its
 * flag is set, so false is sent explicitly once assigned, while an untouched instance serializes
 * to nothing.
 */
using Google.Protobuf;

namespace ProtoVO
{
    public sealed class AckEnterGame : IMessage
    {
        /// <summary>
        /// 用于creat player 进入场景创建
        /// </summary>
        public bool NewCreateFlag_ ;
        private bool newCreate_;

        private static readonly MessageParser<AckEnterGame> _parser = new MessageParser<AckEnterGame>(() => new AckEnterGame());
        public static MessageParser<AckEnterGame> Parser { get { return _parser; } }

        /// <summary>
        /// 用于creat player 进入场景创建
        /// </summary>
        public bool NewCreate
        {
            get { return newCreate_; }
            set
            {
                newCreate_ = value;
                NewCreateFlag_ = true;
            }
        }

        public void WriteTo(CodedOutputStream output)
        {

            if (NewCreateFlag_ == true)
            {
                output.WriteRawTag(8);
                // A bool is written as a one-byte varint, 0 or 1.
                output.WriteBool(NewCreate);
            }
        }

        public int CalculateSize()
        {
            int size = 0;

            if (NewCreateFlag_ == true)
            {
                // The cost is the tag byte plus the one-byte bool. No size call is needed because
                // the length never varies.
                size += 1 + 1;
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
                        // Tags other than 8 are skipped.
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            NewCreate = input.ReadBool();
                            NewCreateFlag_ = true;
                            break;
                        }
                }
            }
        }

    }
}
