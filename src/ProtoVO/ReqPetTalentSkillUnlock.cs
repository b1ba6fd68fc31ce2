/*
 * Encodes a request carrying only PetId as optional varint field 1. Its setter raises PetIdFlag_,
 * which WriteTo and CalculateSize check, and MergeFrom reads the value back while skipping other
 * tags.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
  /// <summary>
  /// 英灵天赋技能
  /// </summary>
  public sealed class ReqPetTalentSkillUnlock : IMessage
  {
      /// <summary>
      /// This flag is public. If it is false, the message encodes to zero bytes even when petId_
      /// holds a value.
      /// </summary>
      public bool PetIdFlag_;
      private int petId_;
      public static MessageParser<ReqPetTalentSkillUnlock> Parser { get { return _parser; } }

      private static readonly MessageParser<ReqPetTalentSkillUnlock> _parser = new MessageParser<ReqPetTalentSkillUnlock>(() => new ReqPetTalentSkillUnlock());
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
              // PetId = 50 gives 1 tag byte + 1 varint byte = 2 bytes.
              size += 1 + CodedOutputStream.ComputeInt32Size(PetId);
          }

          return size;
      }

      public void MergeFrom(CodedInputStream input)
      {
          uint tag;
          // ReadTag returns 0 at the end of input, which ends the loop.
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
                      input.SkipLastField();
                      break;
                  }
              }
          }
      }

  }
}
