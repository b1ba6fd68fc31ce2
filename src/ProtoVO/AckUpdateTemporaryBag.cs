/*
 * A protobuf message with two repeated sub-message lists and two scalars: PropItemInfo entries in
 * field 1, EquipItemInfo entries in field 2, a bool AllRefresh in field 3 and an int32 PlayType in
 * field 4. Each field has a public flag that its setter or getter raises. WriteTo and
 * CalculateSize consult only these flags. MergeFrom appends each incoming sub-message to its list
 * by parsing it with that type's Parser, and lets later scalar values replace earlier ones.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace ProtoVO {
  /// <summary>
  /// 刷新临时背包
  /// </summary>
  public sealed class AckUpdateTemporaryBag : pb::IMessage {
    private static readonly pb::MessageParser<AckUpdateTemporaryBag> _parser = new pb::MessageParser<AckUpdateTemporaryBag>(() => new AckUpdateTemporaryBag());
    public static pb::MessageParser<AckUpdateTemporaryBag> Parser { get { return _parser; } }

    private readonly pbc::RepeatedField<global::ProtoVO.PropItemInfo> props_ = new pbc::RepeatedField<global::ProtoVO.PropItemInfo>();
    private static readonly pb::FieldCodec<global::ProtoVO.PropItemInfo> _repeated_props_codec
        = pb::FieldCodec.ForMessage(10, global::ProtoVO.PropItemInfo.Parser);
    private readonly pbc::RepeatedField<global::ProtoVO.EquipItemInfo> equips_ = new pbc::RepeatedField<global::ProtoVO.EquipItemInfo>();
    private static readonly pb::FieldCodec<global::ProtoVO.EquipItemInfo> _repeated_equips_codec
        = pb::FieldCodec.ForMessage(18, global::ProtoVO.EquipItemInfo.Parser);
    /// <summary>
    /// Public presence flags. Setting one by hand includes the field in output even if its property
    /// was never set.
    /// </summary>
    public bool AllRefreshFlag_;
    private bool allRefresh_;
    public bool PropsFlag_;
    public bool EquipsFlag_;
    public bool PlayTypeFlag_;
    private int playType_;

    public bool AllRefresh {
      get { return allRefresh_; }
      set {
        allRefresh_ = value;
        AllRefreshFlag_ = true;
      }
    }

    public pbc::RepeatedField<global::ProtoVO.PropItemInfo> Props {
      // The getter raises the flag on any access, including a read.
      get { PropsFlag_ = true; return props_; }
    }

    public pbc::RepeatedField<global::ProtoVO.EquipItemInfo> Equips {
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
      // Fields are written in ascending field-number order: 1, 2, 3, then 4.
      if (PropsFlag_) {
        props_.WriteTo(output, _repeated_props_codec);
      }
      if (EquipsFlag_) {
        equips_.WriteTo(output, _repeated_equips_codec);
      }
      if (AllRefreshFlag_) {
        output.WriteRawTag(24);
        output.WriteBool(AllRefresh);
      }
      if (PlayTypeFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(PlayType);
      }
    }

    public int CalculateSize() {
      int num = 0;
      if (AllRefreshFlag_) {
        // The bool always costs 2 bytes: tag 24 takes one byte and the value takes one varint
        // byte, 0 or 1.
        num += 2;
      }
      if (PropsFlag_) {
        // The codec adds the tag, the length prefix and the body for each entry. An empty list
        // adds 0.
        num += props_.CalculateSize(_repeated_props_codec);
      }
      if (EquipsFlag_) {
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
            input.SkipLastField();
            break;
          case 10: {
            // Entries are appended, so repeated field 1 blocks in the input accumulate instead of
            // replacing one another.
            props_.AddEntriesFrom(input, _repeated_props_codec);
            PropsFlag_ = true;
            break;
          }
          case 18: {
            equips_.AddEntriesFrom(input, _repeated_equips_codec);
            EquipsFlag_ = true;
            break;
          }
          case 24: {
            // Tag 24 is field 3 as a varint. ReadBool treats any nonzero varint as true.
            AllRefresh = input.ReadBool();
            AllRefreshFlag_ = true;
            break;
          }
          case 32: {
            PlayType = input.ReadInt32();
            PlayTypeFlag_ = true;
            break;
          }
        }
      }
    }

  }

}
