/*
 * Encodes a request holding one PetId as optional varint field 1, emitted only when PetIdFlag_ is
 * set. MergeFrom reads it back, and Parser uses MergeFrom to build instances.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
  public sealed class ReqPetTestLend : IMessage
    {
        /// <summary>
        /// This flag is raised by the PetId setter and by MergeFrom on tag 8. It is public, so it
        /// can be cleared to omit the field.
        /// </summary>
        public bool PetIdFlag_;
        private int petId_;

        public static MessageParser<ReqPetTestLend> Parser { get { return _parser; } }

        private static readonly MessageParser<ReqPetTestLend> _parser = new MessageParser<ReqPetTestLend>(() => new ReqPetTestLend());
        public int PetId
        {
            get { return petId_; }
            set
            {
                petId_ = value;
                PetIdFlag_ = true;
            }
        }

        public void WriteTo(CodedOutputStream output)
        {
            if (PetIdFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(PetId);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (PetIdFlag_)
            {
                // This is a tag byte plus a varint: PetId = 1 gives 2 bytes, and PetId = -5 gives
                // 11, since negatives take 10 varint bytes.
                size += 1 + CodedOutputStream.ComputeInt32Size(PetId);
            }

            return size;
        }

        public void MergeFrom(CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch(tag)
                {
                    case 8:
                    {
                        PetId = input.ReadInt32();
                        PetIdFlag_ = true;
                        break;
                    }
                    default:
                    {
                        // Other tags are skipped and not kept.
                        input.SkipLastField();
                        break;
                    }
                }
            }
        }
  }
}
