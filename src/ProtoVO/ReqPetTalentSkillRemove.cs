/*
 * Encodes a request naming a pet id and a talent skill id as the optional varint fields 1 and 2,
 * the same layout as AckPetTalentSkillRemove. Setters raise presence flags that gate WriteTo and
 * CalculateSize. MergeFrom restores values and flags from a stream and skips unknown tags.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
  public sealed class ReqPetTalentSkillRemove : IMessage
  {
      /// <summary>
      /// This flag is public. A PetId of 0 is sent only when the flag is true, so 0 and unset stay
      /// distinguishable on the wire.
      /// </summary>
      public bool PetIdFlag_;
      private int petId_;
      public bool TalentSkillIdFlag_;
      private int talentSkillId_;

      public static MessageParser<ReqPetTalentSkillRemove> Parser { get { return _parser; } }

      private static readonly MessageParser<ReqPetTalentSkillRemove> _parser = new MessageParser<ReqPetTalentSkillRemove>(() => new ReqPetTalentSkillRemove());
      public int PetId
      {
          get { return petId_; }
          set
          {
              petId_ = value;
              PetIdFlag_ = true;
          }
      }

      public int TalentSkillId
      {
          get { return talentSkillId_; }
          set
          {
              talentSkillId_ = value;
              TalentSkillIdFlag_ = true;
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
              output.WriteRawTag(16);
              output.WriteInt32(TalentSkillId);
          }
      }

      public int CalculateSize()
      {
          int size = 0;
          if (PetIdFlag_)
          {
              size += 1 + CodedOutputStream.ComputeInt32Size(PetId);
          }

          if (TalentSkillIdFlag_)
          {
              // This is one tag byte plus a varint: TalentSkillId = 20001 gives 1 + 3 = 4 bytes.
              size += 1 + CodedOutputStream.ComputeInt32Size(TalentSkillId);
          }

          return size;
      }

      public void MergeFrom(CodedInputStream input)
      {
          uint tag;
          // The loop ends when ReadTag returns 0, and repeated tags overwrite earlier values.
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
                      // Unknown fields are skipped and not kept.
                      input.SkipLastField();
                      break;
                  }
              }
          }
      }
  }
}
