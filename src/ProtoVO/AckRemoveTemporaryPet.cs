/*
 * A protobuf message carrying a packed repeated int32 list of pet ids in field 1 and an int32
 * PlayType in field 2. Presence is tracked by public flags instead of default-value checks.
 * Reading PetIds or assigning PlayType raises the matching flag, and serialization emits only
 * flagged fields, in field-number order. MergeFrom appends pet ids from each field 1 it meets,
 * whether packed or not, overwrites PlayType, and skips all other tags.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace ProtoVO {
  /// <summary>
  /// 删除临时背包灵兽
  /// </summary>
  public sealed class AckRemoveTemporaryPet : pb::IMessage {
    private static readonly pb::MessageParser<AckRemoveTemporaryPet> _parser = new pb::MessageParser<AckRemoveTemporaryPet>(() => new AckRemoveTemporaryPet());
    public static pb::MessageParser<AckRemoveTemporaryPet> Parser { get { return _parser; } }

    private readonly pbc::RepeatedField<int> petIds_ = new pbc::RepeatedField<int>();
    private static readonly pb::FieldCodec<int> _repeated_petIds_codec
        = pb::FieldCodec.ForInt32(10);
    public bool PetIdsFlag_;
    public bool PlayTypeFlag_;
    private int playType_;

    public pbc::RepeatedField<int> PetIds {
      // This getter raises the flag even when the caller only reads, so a received message resent
      // later keeps the field.
      get { PetIdsFlag_ = true; return petIds_; }
    }

    public int PlayType {
      get { return playType_; }
      set {
        playType_ = value;
        PlayTypeFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (PetIdsFlag_) {
        petIds_.WriteTo(output, _repeated_petIds_codec);
      }
      if (PlayTypeFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(PlayType);
      }
    }

    public int CalculateSize() {
      int num = 0;
      if (PetIdsFlag_) {
        num += petIds_.CalculateSize(_repeated_petIds_codec);
      }
      if (PlayTypeFlag_) {
        // Tag 16 fits in one byte, which gives the leading 1. A value of 300 needs two varint
        // bytes, making 3 in total.
        num += 1 + pb::CodedOutputStream.ComputeInt32Size(PlayType);
      }
      return num;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8:
          case 10: {
            petIds_.AddEntriesFrom(input, _repeated_petIds_codec);
            PetIdsFlag_ = true;
            break;
          }
          case 16: {
            PlayType = input.ReadInt32();
            PlayTypeFlag_ = true;
            break;
          }
        }
      }
    }

  }

}
