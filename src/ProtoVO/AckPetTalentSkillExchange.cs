/*
 * Encodes a reply holding a pet id and a packed list of integer goods ids, writing only the fields
 * whose presence flag is set. MergeFrom fills both fields from a stream, and Parser uses it to
 * build new instances.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
  public sealed class AckPetTalentSkillExchange : IMessage
  {
      public bool PetIdFlag_;
      private int petId_;

      /// <summary>
      /// The list is never replaced. MergeFrom appends to it, so parsing into a non-empty instance
      /// adds to the existing ids.
      /// </summary>
      private readonly RepeatedField<int> bookGoodIds_ = new RepeatedField<int>();

      public static MessageParser<AckPetTalentSkillExchange> Parser { get { return _parser; } }

      private static readonly MessageParser<AckPetTalentSkillExchange> _parser = new MessageParser<AckPetTalentSkillExchange>(() => new AckPetTalentSkillExchange());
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
      /// 交换人的技能书GoodsIds
      /// </summary>
      public bool BookGoodIdsFlag_;

      /// <summary>
      /// Reading the list raises BookGoodIdsFlag_, but an empty list still writes nothing.
      /// </summary>
      public RepeatedField<int> BookGoodIds
      {
          get
          {
              BookGoodIdsFlag_ = true;
              return bookGoodIds_;
          }
      }

      public void WriteTo(CodedOutputStream output)
      {
          if (PetIdFlag_)
          {
              output.WriteRawTag(8);
              output.WriteInt32(PetId);
          }

          if (BookGoodIdsFlag_)
          {
              // The tag-18 codec writes the ids packed: one tag, one length, then each id as a
              // varint. For ids 5 and 300 that is 1 + 1 + (1 + 2) = 5 bytes.
              bookGoodIds_.WriteTo(output, _repeated_bookGoodIds_codec);
          }
      }

      public int CalculateSize()
      {
          int size = 0;
          if (PetIdFlag_)
          {
              size += 1 + CodedOutputStream.ComputeInt32Size(PetId);
          }

          if (BookGoodIdsFlag_)
          {
              size += bookGoodIds_.CalculateSize(_repeated_bookGoodIds_codec);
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
                  // Tag 18 is the packed form and tag 16 the unpacked varint form of field 2.
                  // AddEntriesFrom reads either, so both encodings are accepted.
                  case 18:
                  case 16:
                  {
                      bookGoodIds_.AddEntriesFrom(input, _repeated_bookGoodIds_codec);
                      BookGoodIdsFlag_ = true;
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

    private static readonly FieldCodec<int> _repeated_bookGoodIds_codec = FieldCodec.ForInt32(18);
  }
}
