/*
 * Carries a list of EquipItemInfo records as protobuf field 1, written, sized and parsed by hand
 * through Google.Protobuf streams. EquipsFlag_ records presence. The Equips getter or MergeFrom
 * sets it, and WriteTo and CalculateSize include the list only while it is set. Each record is
 * encoded as its own length-prefixed message by the codec at the end of the class.
 */
using pbc = global::Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
using scg = global::System.Collections.Generic;
#region Designer generated code

namespace ProtoVO {
  /// <summary>表示 AckUpdatePetEquip。</summary>
  public sealed class AckUpdatePetEquip : pb::IMessage {
    private static readonly pb::MessageParser<AckUpdatePetEquip> _parser = new pb::MessageParser<AckUpdatePetEquip>(() => new AckUpdatePetEquip());


    /// <summary>获取解析器。</summary>
    public static pb::MessageParser<AckUpdatePetEquip> Parser { get { return _parser; } }

        /// <summary>指示是否存在字段 Equips 的值。</summary>
    public bool EquipsFlag_;
    private readonly pbc::RepeatedField<global::ProtoVO.EquipItemInfo> equips_ = new pbc::RepeatedField<global::ProtoVO.EquipItemInfo>();
    /// <summary>
    /// 装备
    /// </summary>
    public pbc::RepeatedField<global::ProtoVO.EquipItemInfo> Equips {
      get {
        // Any use of the getter, read or write, marks the list present. An empty list still writes
        // nothing.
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
            // Every tag 10 holds one nested EquipItemInfo, which is appended after existing
            // entries. A merge never clears the list.
            equips_.AddEntriesFrom(input, _repeated_equips_codec);
            this.EquipsFlag_ = true;
            break;
          }
        }
      }
    }
    /// <summary>
    /// Tag 10 is field 1 with the length-delimited wire type, and the item type's Parser builds
    /// each decoded record.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.EquipItemInfo> _repeated_equips_codec = pb::FieldCodec.ForMessage(10, global::ProtoVO.EquipItemInfo.Parser);
  }
}
#endregion
