/*
 * Encodes a reply that is only a list of PBPetTestCommon messages in field 1. The list is written
 * when PetListFlag_ is set, which happens whenever PetList is read. MergeFrom appends one element
 * per tag-10 record.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
  public sealed class AckPetTestCommon : IMessage
      {
          /// <summary>
          /// The list is created once and handed to callers through PetList. MergeFrom adds to it
          /// rather than replacing it.
          /// </summary>
          private readonly RepeatedField<global::ProtoVO.PBPetTestCommon> petList_ = new RepeatedField<global::ProtoVO.PBPetTestCommon>();
          public bool PetListFlag_;
          public static MessageParser<AckPetTestCommon> Parser { get { return _parser; } }

          private static readonly MessageParser<AckPetTestCommon> _parser = new MessageParser<AckPetTestCommon>(() => new AckPetTestCommon());
          public RepeatedField<global::ProtoVO.PBPetTestCommon> PetList
          {
              get
              {
                  PetListFlag_ = true;
                  return petList_;
              }
          }

          public void WriteTo(CodedOutputStream output)
          {
              if (PetListFlag_)
              {
                  // Each element is written as tag 10 (field 1, length-delimited), then its
                  // encoded length, then its bytes.
                  petList_.WriteTo(output, _repeated_petList_codec);
              }
          }

          public int CalculateSize()
          {
              int size = 0;
              if (PetListFlag_)
              {
                  // An element of 3 bytes costs 1 tag byte + 1 length byte + 3 = 5 bytes, and the
                  // sum runs over all elements.
                  size += petList_.CalculateSize(_repeated_petList_codec);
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
                      case 10:
                      {
                          petList_.AddEntriesFrom(input, _repeated_petList_codec);
                          PetListFlag_ = true;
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

          private static readonly FieldCodec<global::ProtoVO.PBPetTestCommon> _repeated_petList_codec = FieldCodec.ForMessage(10, global::ProtoVO.PBPetTestCommon.Parser);
      }
}
