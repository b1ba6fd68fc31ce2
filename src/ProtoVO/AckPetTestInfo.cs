/*
 * Encodes a reply with two integers (High, Layer), a list of PBPetTestArmy messages, a 64-bit Cd
 * value and a list of PBPetTestLayerInfo messages as protobuf fields 1 to 5. Scalar setters and
 * list getters raise public presence flags, and WriteTo and CalculateSize include only flagged
 * fields, in field-number order. MergeFrom reads tags until the end of input, overwriting scalars
 * and appending list elements, and Parser uses it to build fresh instances. The two static codecs
 * carry the list tags, which must agree with the case labels in MergeFrom.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
  public sealed class AckPetTestInfo : IMessage
      {
          public bool HighFlag_;
          private int high_;
          public bool LayerFlag_;
          private int layer_;

          /// <summary>
          /// The list is owned by this instance and never replaced, so parsing appends to it.
          /// </summary>
          private readonly RepeatedField<global::ProtoVO.PBPetTestArmy> army_ = new RepeatedField<global::ProtoVO.PBPetTestArmy>();
          public bool ArmyFlag_;
          public bool CdFlag_;
          private long cd_;

          private readonly RepeatedField<global::ProtoVO.PBPetTestLayerInfo> chapters_ = new RepeatedField<global::ProtoVO.PBPetTestLayerInfo>();
          public bool ChaptersFlag_;
          public static MessageParser<AckPetTestInfo> Parser { get { return _parser; } }

          private static readonly MessageParser<AckPetTestInfo> _parser = new MessageParser<AckPetTestInfo>(() => new AckPetTestInfo());
          public int High
          {
              get { return high_; }
              set
              {
                  high_ = value;
                  HighFlag_ = true;
              }
          }

          public int Layer
          {
              get { return layer_; }
              set
              {
                  layer_ = value;
                  LayerFlag_ = true;
              }
          }

          /// <summary>
          /// Any read of Army, even just to check Count, raises ArmyFlag_. An empty list still adds
          /// no bytes.
          /// </summary>
          public RepeatedField<global::ProtoVO.PBPetTestArmy> Army
          {
              get
              {
                  ArmyFlag_ = true;
                  return army_;
              }
          }

          /// <summary>
          /// Cd is stored as a 64-bit integer and written with WriteInt64 under tag 32 (field 4,
          /// varint).
          /// </summary>
          public long Cd
          {
              get { return cd_; }
              set
              {
                  cd_ = value;
                  CdFlag_ = true;
              }
          }

          public RepeatedField<global::ProtoVO.PBPetTestLayerInfo> Chapters
          {
              get
              {
                  ChaptersFlag_ = true;
                  return chapters_;
              }
          }

          public void WriteTo(CodedOutputStream output)
          {
              if (HighFlag_)
              {
                  output.WriteRawTag(8);
                  output.WriteInt32(High);
              }

              if (LayerFlag_)
              {
                  output.WriteRawTag(16);
                  output.WriteInt32(Layer);
              }

              if (ArmyFlag_)
              {
                  army_.WriteTo(output, _repeated_army_codec);
              }

              if (CdFlag_)
              {
                  output.WriteRawTag(32);
                  // Int64 varints use up to 10 bytes, and a negative value always takes the full
                  // 10.
                  output.WriteInt64(Cd);
              }

              if (ChaptersFlag_)
              {
                  chapters_.WriteTo(output, _repeated_chapters_codec);
              }
          }

          public int CalculateSize()
          {
              int size = 0;
              if (HighFlag_)
              {
                  // This is a tag byte plus the varint length, so a High of 0 still costs 2 bytes
                  // when flagged.
                  size += 1 + CodedOutputStream.ComputeInt32Size(High);
              }

              if (LayerFlag_)
              {
                  size += 1 + CodedOutputStream.ComputeInt32Size(Layer);
              }

              if (ArmyFlag_)
              {
                  size += army_.CalculateSize(_repeated_army_codec);
              }

              if (CdFlag_)
              {
                  // For Cd = 1000, ComputeInt64Size gives 2, so this field adds 1 + 2 = 3 bytes.
                  size += 1 + CodedOutputStream.ComputeInt64Size(Cd);
              }

              if (ChaptersFlag_)
              {
                  size += chapters_.CalculateSize(_repeated_chapters_codec);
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
                          High = input.ReadInt32();
                          HighFlag_ = true;
                          break;
                      }
                      case 16:
                      {
                          Layer = input.ReadInt32();
                          LayerFlag_ = true;
                          break;
                      }
                      // Tag 26 is field 3, length-delimited, and each record holds one
                      // PBPetTestArmy.
                      case 26:
                      {
                          army_.AddEntriesFrom(input, _repeated_army_codec);
                          ArmyFlag_ = true;
                          break;
                      }
                      case 32:
                      {
                          Cd = input.ReadInt64();
                          CdFlag_ = true;
                          break;
                      }
                      case 42:
                      {
                          // Tag 42 is field 5, length-delimited, and each record appends one
                          // PBPetTestLayerInfo to Chapters.
                          chapters_.AddEntriesFrom(input, _repeated_chapters_codec);
                          ChaptersFlag_ = true;
                          break;
                      }
                      default:
                      {
                          // Unknown fields are skipped and not kept for re-encoding.
                          input.SkipLastField();
                          break;
                      }
                  }
              }
          }

          /// <summary>
          /// Tag 26 here must match case 26 in MergeFrom so that written Army entries parse back.
          /// </summary>
          private static readonly FieldCodec<global::ProtoVO.PBPetTestArmy> _repeated_army_codec = FieldCodec.ForMessage(26, global::ProtoVO.PBPetTestArmy.Parser);

          /// <summary>
          /// Tag 42 must stay equal to case 42 in MergeFrom.
          /// </summary>
          private static readonly FieldCodec<global::ProtoVO.PBPetTestLayerInfo> _repeated_chapters_codec = FieldCodec.ForMessage(42, global::ProtoVO.PBPetTestLayerInfo.Parser);
      }
}
