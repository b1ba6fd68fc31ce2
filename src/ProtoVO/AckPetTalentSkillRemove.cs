/*
 * Encodes a reply with a pet id and a talent skill id as the optional varint fields 1 and 2.
 * Setters raise the presence flags, and WriteTo and CalculateSize include only flagged fields.
 * MergeFrom restores both values and flags from a stream and skips tags it does not know.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
  public sealed class AckPetTalentSkillRemove : IMessage
    {
        /// <summary>
        /// This flag is public. Clearing it after setting PetId drops field 1 from the output,
        /// while the value stays readable.
        /// </summary>
        public bool PetIdFlag_;
        private int petId_;
        public bool TalentSkillIdFlag_;
        private int talentSkillId_;

        public static MessageParser<AckPetTalentSkillRemove> Parser { get { return _parser; } }

        private static readonly MessageParser<AckPetTalentSkillRemove> _parser = new MessageParser<AckPetTalentSkillRemove>(() => new AckPetTalentSkillRemove());
        public int PetId
        {
            get { return petId_; }
            set
            {
                petId_ = value;
                PetIdFlag_ = true;
            }
        }

        /// <summary>
        /// 返回取下的那个技能格子的技能ID
        /// </summary>
        public int TalentSkillId
        {
            get { return talentSkillId_; }
            set
            {
                talentSkillId_ = value;
                TalentSkillIdFlag_ = true;
            }
        }

        /// <summary>
        /// Fields are written in field-number order. With neither flag set, the message encodes as
        /// zero bytes.
        /// </summary>
        public void WriteTo(CodedOutputStream output)
        {
            if (PetIdFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(PetId);
            }

            if (TalentSkillIdFlag_)
            {
                output.WriteRawTag(16);
                output.WriteInt32(TalentSkillId);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (PetIdFlag_)
            {
                // This is a tag byte plus a varint: PetId = 127 takes 1 + 1 = 2 bytes, and PetId =
                // 128 takes 1 + 2 = 3.
                size += 1 + CodedOutputStream.ComputeInt32Size(PetId);
            }

            if (TalentSkillIdFlag_)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(TalentSkillId);
            }

            return size;
        }

        public void MergeFrom(CodedInputStream input)
        {
            uint tag;
            // The loop ends when ReadTag returns 0 at the end of input. A repeated tag overwrites
            // the earlier value.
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
                    case 16:
                    {
                        TalentSkillId = input.ReadInt32();
                        TalentSkillIdFlag_ = true;
                        break;
                    }
                    default:
                    {
                        input.SkipLastField();
                        break;
                    }
                }
            }
        }
  }
}
