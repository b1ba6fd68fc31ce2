/*
 * Carries a list of EquipItemInfo records as protobuf field 1, with manual serialization, sizing
 * and parsing over Google.Protobuf streams. A public flag stands for presence of the list. The
 * Equips getter and MergeFrom set it, and only a flagged list is written or counted. The codec at
 * the bottom writes and reads each record as a length-prefixed nested message.
 */
using pbc = global::Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
using scg = global::System.Collections.Generic;
#region Designer generated code

namespace ProtoVO {
  /// <summary>表示 AckUpdateUsed。</summary>
  public sealed class AckUpdateUsed : pb::IMessage {
    private static readonly pb::MessageParser<AckUpdateUsed> _parser = new pb::MessageParser<AckUpdateUsed>(() => new AckUpdateUsed());


    /// <summary>获取解析器。</summary>
    public static pb::MessageParser<AckUpdateUsed> Parser { get { return _parser; } }

        /// <summary>指示是否存在字段 Equips 的值。</summary>
    public bool EquipsFlag_;
    private readonly pbc::RepeatedField<global::ProtoVO.EquipItemInfo> equips_ = new pbc::RepeatedField<global::ProtoVO.EquipItemInfo>();
    /// <summary>
    /// 装备
    /// </summary>
    public pbc::RepeatedField<global::ProtoVO.EquipItemInfo> Equips {
      get {
        // Reading the list also marks it present, but an empty list produces no output bytes.
        this.EquipsFlag_ = true;
        return equips_;
      }
    }

    /// <summary>
    /// 写入消息的字段。
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (this.EquipsFlag_) {
        equips_.WriteTo(output, _repeated_equips_codec);
      }
    }

    /// <summary>
    /// 计算字段的大小。
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (this.EquipsFlag_) {
        size += equips_.CalculateSize(_repeated_equips_codec);
      }
      return size;
    }

    /// <summary>
    /// 从输入流合并字段。
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // Each tag 10 brings one EquipItemInfo message, appended to whatever the list already
            // holds. Existing entries are kept.
            equips_.AddEntriesFrom(input, _repeated_equips_codec);
            this.EquipsFlag_ = true;
            break;
          }
        }
      }
    }
    /// <summary>
    /// Field 1 with the length-delimited wire type gives tag 10. EquipItemInfo.Parser builds each
    /// decoded record.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.EquipItemInfo> _repeated_equips_codec = pb::FieldCodec.ForMessage(10, global::ProtoVO.EquipItemInfo.Parser);
  }
}
#endregion
