/*
 * Carries the id of the character to delete as optional protobuf field 1. The id is written only
 * once Id has been assigned, and MergeFrom reads it back while skipping any other tag.
 */
using Google.Protobuf;

namespace ProtoVO
{
    public sealed class ReqDelPlayer : IMessage
    {
        /// <summary>
        /// 角色id
        /// </summary>

        public bool IdFlag_;
        private int id_;

        private static readonly MessageParser<ReqDelPlayer> _parser = new MessageParser<ReqDelPlayer>(() => new ReqDelPlayer());
        public static MessageParser<ReqDelPlayer> Parser { get { return _parser; } }

        /// <summary>
        /// 角色id
        /// </summary>
        public int Id
        {
            get { return id_; }
            set
            {
                id_ = value;
                // Assigning Id, even 0, marks it present so WriteTo includes it.
                IdFlag_ = true;
            }
        }

        public void WriteTo(CodedOutputStream output)
        {

            if (IdFlag_ == true)
            {
                output.WriteRawTag(8);
                output.WriteInt32(Id);
            }
        }

        public int CalculateSize()
        {
            int size = 0;

            if (IdFlag_ == true)
            {
                // The cost is one tag byte plus the varint. For example, Id = 1000 needs 2 bytes,
                // so 3 in total.
                size += 1 + CodedOutputStream.ComputeInt32Size(Id);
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
                        // Tags other than 8 are skipped, so extra fields in the input are
                        // tolerated.
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            Id = input.ReadInt32();
                            IdFlag_ = true;
                            break;
                        }
                }
            }
        }
    }
}
