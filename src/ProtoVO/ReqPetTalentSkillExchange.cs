/*
 * Encodes a request holding a pet id (field 1), a packed list of integer talent skill ids (field
 * 2) and a TakeOffLearnSkill boolean (field 3). Each part has a public presence flag, raised by
 * its setter or, for the list, by its getter. WriteTo and CalculateSize include only flagged
 * parts. MergeFrom accepts the list in packed or unpacked form, and Parser uses it to build new
 * instances.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
  public sealed class ReqPetTalentSkillExchange : IMessage
    {
        public bool PetIdFlag_;
        private int petId_;

        /// <summary>
        /// The list is owned by this instance and never replaced; MergeFrom appends to it.
        /// </summary>
        private readonly RepeatedField<int> talentSkillId_ = new RepeatedField<int>();

        public static MessageParser<ReqPetTalentSkillExchange> Parser { get { return _parser; } }

        private static readonly MessageParser<ReqPetTalentSkillExchange> _parser = new MessageParser<ReqPetTalentSkillExchange>(() => new ReqPetTalentSkillExchange());
        public int PetId
        {
            get { return petId_; }
            set
            {
                petId_ = value;
                PetIdFlag_ = true;
            }
        }
        public bool TakeOffLearnSkillFlag_;
        private bool takeOffLearnSkill_;

        /// <summary>
        /// 是否取消上阵
        /// </summary>
        public bool TakeOffLearnSkill
        {
            get { return takeOffLearnSkill_; }
            set
            {
                takeOffLearnSkill_ = value;
                TakeOffLearnSkillFlag_ = true;
            }
        }

        public bool TalentSkillIdFlag_;

        /// <summary>
        /// Reading this property raises TalentSkillIdFlag_ even if nothing is added, but an empty
        /// list still writes no bytes.
        /// </summary>
        public RepeatedField<int> TalentSkillId
        {
            get
            {
                TalentSkillIdFlag_ = true;
                return talentSkillId_;
            }
        }

        public void WriteTo(CodedOutputStream output)
        {
            if (PetIdFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(PetId);
            }

            if (TalentSkillIdFlag_)
            {
                talentSkillId_.WriteTo(output, _repeated_talentSkillId_codec);
            }

            // Field 3 is written after field 2 here, while CalculateSize adds it before. The total
            // is the same, since the order of the terms does not change the sum.
            if (TakeOffLearnSkillFlag_)
            {
                output.WriteRawTag(24);
                output.WriteBool(TakeOffLearnSkill);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (PetIdFlag_)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(PetId);
            }

            if (TakeOffLearnSkillFlag_)
            {
                // This is one byte for tag 24 plus one byte for the bool, which is encoded as
                // varint 0 or 1.
                size += 1 + 1;
            }

            if (TalentSkillIdFlag_)
            {
                // In packed form, ids 7 and 130 cost 1 tag + 1 length + 1 + 2 = 5 bytes.
                size += talentSkillId_.CalculateSize(_repeated_talentSkillId_codec);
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
                    // Tag 18 is the packed form and tag 16 the unpacked form of field 2, and
                    // AddEntriesFrom handles both.
                    case 18:
                    case 16:
                    {
                        talentSkillId_.AddEntriesFrom(input, _repeated_talentSkillId_codec);
                        TalentSkillIdFlag_ = true;
                        break;
                    }
                    case 24:
                    {
                        TakeOffLearnSkill = input.ReadBool();
                        TakeOffLearnSkillFlag_ = true;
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

        private static readonly FieldCodec<int> _repeated_talentSkillId_codec = FieldCodec.ForInt32(18);
  }
}
