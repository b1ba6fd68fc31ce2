/*
 * A protobuf message with a list of EquipItemInfo sub-messages in field 1 (tag 10) and an int32
 * PlayType in field 2 (tag 16). Its public flags decide which of the two fields are written and
 * counted. A flag rises when the Equips getter is called or PlayType is assigned, and also when
 * the field is read during MergeFrom. Incoming equips are appended one per tag 10, and a later
 * PlayType replaces an earlier one.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace ProtoVO {
  /// <summary>
  /// 刷新使用过的临时背包
  /// </summary>
  public sealed class AckUpdateUsedTemporary : pb::IMessage {
    private static readonly pb::MessageParser<AckUpdateUsedTemporary> _parser = new pb::MessageParser<AckUpdateUsedTemporary>(() => new AckUpdateUsedTemporary());
    public static pb::MessageParser<AckUpdateUsedTemporary> Parser { get { return _parser; } }

    private readonly pbc::RepeatedField<global::ProtoVO.EquipItemInfo> equips_ = new pbc::RepeatedField<global::ProtoVO.EquipItemInfo>();
    private static readonly pb::FieldCodec<global::ProtoVO.EquipItemInfo> _repeated_equips_codec
        = pb::FieldCodec.ForMessage(10, global::ProtoVO.EquipItemInfo.Parser);
    public bool EquipsFlag_;
    public bool PlayTypeFlag_;
    private int playType_;

    public pbc::RepeatedField<global::ProtoVO.EquipItemInfo> Equips {
      // The flag is set on read as well as on modification, so merely inspecting Equips makes it
      // part of later output.
      get { EquipsFlag_ = true; return equips_; }
    }

    public int PlayType {
      get { return playType_; }
      set {
        playType_ = value;
        PlayTypeFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (EquipsFlag_) {
        // Written before PlayType to keep field-number order.
        equips_.WriteTo(output, _repeated_equips_codec);
      }
      if (PlayTypeFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(PlayType);
      }
    }

    public int CalculateSize() {
      int num = 0;
      if (EquipsFlag_) {
        // Each element adds its tag byte, its length varint and its encoded size. Two equips of 5
        // bytes each give 2 × (1 + 1 + 5) = 14.
        num += equips_.CalculateSize(_repeated_equips_codec);
      }
      if (PlayTypeFlag_) {
        num += 1 + pb::CodedOutputStream.ComputeInt32Size(PlayType);
      }
      return num;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags other than 10 and 16 are skipped.
            input.SkipLastField();
            break;
          case 10: {
            // Equips already in the list are kept, and parsed ones are appended after them.
            equips_.AddEntriesFrom(input, _repeated_equips_codec);
            EquipsFlag_ = true;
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
