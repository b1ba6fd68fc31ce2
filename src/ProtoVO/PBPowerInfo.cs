/*
 * Message pairing a belong value (field 1, int32) with a repeated list of PBBasePowerInfo entries
 * (field 2). Belong is flagged by its setter. The list is flagged when its property is read or
 * when MergeFrom receives tag 18.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

  /// <summary>
  /// //战力结构
  /// </summary>
  public sealed partial class PBPowerInfo : pb::IMessage {
    private static readonly pb::MessageParser<PBPowerInfo> _parser = new pb::MessageParser<PBPowerInfo>(() => new PBPowerInfo());
    #region Constructors
    public PBPowerInfo() {
    }
    #endregion
    public static pb::MessageParser<PBPowerInfo> Parser { get { return _parser; } }

    public bool BelongFlag_;
    private int belong_;
    public int Belong {
      get { return belong_; }
      set {
        belong_ = value;
        BelongFlag_ = true;
      }
    }

    public bool BaseInfoFlag_;
    private readonly pbc::RepeatedField<global::ProtoVO.PBBasePowerInfo> baseInfo_ = new pbc::RepeatedField<global::ProtoVO.PBBasePowerInfo>();
    /// <summary>
    /// 属性集
    /// </summary>
    public pbc::RepeatedField<global::ProtoVO.PBBasePowerInfo> BaseInfo {
      get { BaseInfoFlag_ = true; return baseInfo_; }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (BelongFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Belong);
      }
      if (BaseInfoFlag_) {
        // Each entry is written as tag 18, then a length varint, then the entry's own bytes.
        baseInfo_.WriteTo(output, _repeated_baseInfo_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (BelongFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Belong);
      }
      if (BaseInfoFlag_) {
        // Example: one entry with AttrId 1 and AttrLv 2 has a 4-byte body, so it costs 1 + 1 + 4 =
        // 6 bytes.
        size += baseInfo_.CalculateSize(_repeated_baseInfo_codec);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Belong = input.ReadInt32();
            break;
          }
          case 18: {
            // Entries are appended to the existing list instead of replacing it.
            baseInfo_.AddEntriesFrom(input, _repeated_baseInfo_codec);
            BaseInfoFlag_ = true;
            break;
          }
        }
      }
    }
    /// <summary>
    /// The codec's tag 18 must agree with the case label in MergeFrom.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PBBasePowerInfo> _repeated_baseInfo_codec
        = pb::FieldCodec.ForMessage(18, global::ProtoVO.PBBasePowerInfo.Parser);
  }

}
