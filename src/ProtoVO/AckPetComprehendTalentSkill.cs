/*
 * Carries a reply with a result code, a pet id, a goods id, a list of PBPetTalentSkill messages
 * and EatenPetId, encoded in the protobuf wire format. Each scalar field has a public presence
 * flag that its setter raises. WriteTo and CalculateSize emit only flagged fields, so an unset
 * field is absent on the wire rather than written as zero. Parser builds an empty instance and
 * fills it through MergeFrom, which reads tags until the stream returns 0 and raises the matching
 * flags. CalculateSize checks the same flags as WriteTo, so the reported length matches the bytes
 * written.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
  /// <summary>
  /// 顿悟
  /// </summary>
  public sealed class AckPetComprehendTalentSkill : IMessage
  {
      public bool CodeFlag_;
      private int code_;
      public bool PetIdFlag_;
      private int petId_;
      public bool GoodIdFlag_;
      private int goodId_;

      /// <summary>
      /// The list is created once and never replaced. MergeFrom appends to it, so parsing into a
      /// filled instance adds to the existing skills.
      /// </summary>
      private readonly RepeatedField<global::ProtoVO.PBPetTalentSkill> talentSkills_ = new RepeatedField<global::ProtoVO.PBPetTalentSkill>();
      public bool TalentSkillsFlag_;
      public bool EatenPetIdFlag_;
      private int eatenPetId_;

      public static MessageParser<AckPetComprehendTalentSkill> Parser { get { return _parser; } }

      private static readonly MessageParser<AckPetComprehendTalentSkill> _parser = new MessageParser<AckPetComprehendTalentSkill>(() => new AckPetComprehendTalentSkill());
      public int Code
      {
          get { return code_; }
          set
          {
              code_ = value;
              CodeFlag_ = true;
          }
      }

      public int PetId
      {
          get { return petId_; }
          set
          {
              petId_ = value;
              PetIdFlag_ = true;
          }
      }

      public int GoodId
      {
          get { return goodId_; }
          set
          {
              goodId_ = value;
              GoodIdFlag_ = true;
          }
      }

      /// <summary>
      /// Reading this property raises TalentSkillsFlag_ even if nothing is added. An empty list
      /// still writes no bytes, so the flag alone does not change the output.
      /// </summary>
      public RepeatedField<global::ProtoVO.PBPetTalentSkill> TalentSkills
      {
          get
          {
              TalentSkillsFlag_ = true;
              return talentSkills_;
          }
      }

      public int EatenPetId
      {
          get { return eatenPetId_; }
          set
          {
              eatenPetId_ = value;
              EatenPetIdFlag_ = true;
          }
      }

      public void WriteTo(CodedOutputStream output)
      {
          if (CodeFlag_)
          {
              // Tag 8 is field 1 with varint wire type (1 << 3 | 0). Tags 16, 24 and 40 follow the
              // same rule for fields 2, 3 and 5.
              output.WriteRawTag(8);
              output.WriteInt32(Code);
          }

          if (PetIdFlag_)
          {
              output.WriteRawTag(16);
              output.WriteInt32(PetId);
          }

          if (GoodIdFlag_)
          {
              output.WriteRawTag(24);
              output.WriteInt32(GoodId);
          }

          if (TalentSkillsFlag_)
          {
              // The codec writes one tag-34 record (field 4, length-delimited) per element, each
              // prefixed by that element's encoded length.
              talentSkills_.WriteTo(output, _repeated_talentSkills_codec);
          }

          if (EatenPetIdFlag_)
          {
              output.WriteRawTag(40);
              output.WriteInt32(EatenPetId);
          }
      }

      public int CalculateSize()
      {
          int size = 0;
          if (CodeFlag_)
          {
              // This is one tag byte, since every field number here is below 16, plus the varint
              // length. Code = 300 gives 1 + 2 = 3 bytes, and a negative value is sign-extended to
              // 10 varint bytes, giving 11.
              size += 1 + CodedOutputStream.ComputeInt32Size(Code);
          }

          if (PetIdFlag_)
          {
              size += 1 + CodedOutputStream.ComputeInt32Size(PetId);
          }

          if (GoodIdFlag_)
          {
              size += 1 + CodedOutputStream.ComputeInt32Size(GoodId);
          }

          if (TalentSkillsFlag_)
          {
              size += talentSkills_.CalculateSize(_repeated_talentSkills_codec);
          }

          if (EatenPetIdFlag_)
          {
              size += 1 + CodedOutputStream.ComputeInt32Size(EatenPetId);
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
                  case 8:
                  {
                      Code = input.ReadInt32();
                      CodeFlag_ = true;
                      break;
                  }
                  case 16:
                  {
                      PetId = input.ReadInt32();
                      PetIdFlag_ = true;
                      break;
                  }
                  case 24:
                  {
                      GoodId = input.ReadInt32();
                      GoodIdFlag_ = true;
                      break;
                  }
                  case 34:
                  {
                      talentSkills_.AddEntriesFrom(input, _repeated_talentSkills_codec);
                      TalentSkillsFlag_ = true;
                      break;
                  }
                  case 40:
                  {
                      EatenPetId = input.ReadInt32();
                      EatenPetIdFlag_ = true;
                      break;
                  }
                  default:
                  {
                      // Unknown tags are skipped and their data is dropped, so they are not
                      // carried into a later WriteTo.
                      input.SkipLastField();
                      break;
                  }
              }
          }
      }

      /// <summary>
      /// Tag 34 must match case 34 in MergeFrom, or written lists will not parse back into
      /// TalentSkills.
      /// </summary>
      private static readonly FieldCodec<global::ProtoVO.PBPetTalentSkill> _repeated_talentSkills_codec = FieldCodec.ForMessage(34, global::ProtoVO.PBPetTalentSkill.Parser);
  }
}
