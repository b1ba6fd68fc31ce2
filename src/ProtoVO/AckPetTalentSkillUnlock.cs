/*
 * Encodes a reply carrying a pet id and a grid id as the optional varint fields 1 and 2, each
 * tracked by a public presence flag that its setter raises. WriteTo and CalculateSize test the
 * same flags in the same order, so the size matches the written bytes. MergeFrom reverses the
 * encoding and skips unknown tags.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
  public sealed class AckPetTalentSkillUnlock : IMessage
  {
      public bool PetIdFlag_;
      private int petId_;
      /// <summary>
      /// This is the presence flag for GridId, raised by its setter and by MergeFrom on tag 16.
      /// </summary>
      public bool GridIdFlag_;

      public static MessageParser<AckPetTalentSkillUnlock> Parser { get { return _parser; } }

      private static readonly MessageParser<AckPetTalentSkillUnlock> _parser = new MessageParser<AckPetTalentSkillUnlock>(() => new AckPetTalentSkillUnlock());
      public int PetId
      {
          get { return petId_; }
          set
          {
              petId_ = value;
              PetIdFlag_ = true;
          }
      }

      private int gridId_;

      /// <summary>
      /// 解锁的技能格子ID
      /// </summary>
      public int GridId
      {
          get { return gridId_; }
          set
          {
              gridId_ = value;
              GridIdFlag_ = true;
          }
      }

      public void WriteTo(CodedOutputStream output)
      {
          if (PetIdFlag_)
          {
              output.WriteRawTag(8);
              output.WriteInt32(PetId);
          }

          if (GridIdFlag_)
          {
              // Tag 16 is field 2 with varint wire type. A GridId of 0 is still written when
              // flagged, as the tag plus one zero byte.
              output.WriteRawTag(16);
              output.WriteInt32(GridId);
          }
      }

      public int CalculateSize()
      {
          int size = 0;
          if (PetIdFlag_)
          {
              size += 1 + CodedOutputStream.ComputeInt32Size(PetId);
          }

          if (GridIdFlag_)
          {
              size += 1 + CodedOutputStream.ComputeInt32Size(GridId);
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
                  case 16:
                  {
                      GridId = input.ReadInt32();
                      GridIdFlag_ = true;
                      break;
                  }
                  default:
                  {
                      // Skipping keeps parsing in step with the stream when unknown fields appear,
                      // and their data is discarded.
                      input.SkipLastField();
                      break;
                  }
              }
          }
      }

  }
}
