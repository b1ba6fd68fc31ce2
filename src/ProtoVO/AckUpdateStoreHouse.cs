using pbc = global::Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
using scg = global::System.Collections.Generic;
#region Designer generated code

namespace ProtoVO {
  /// <summary>表示 AckUpdateStoreHouse。</summary>
  public sealed class AckUpdateStoreHouse : pb::IMessage {
    /// <summary>
    /// The factory creates a fresh AckUpdateStoreHouse for each parse.
    /// </summary>
    private static readonly pb::MessageParser<AckUpdateStoreHouse> _parser = new pb::MessageParser<AckUpdateStoreHouse>(() => new AckUpdateStoreHouse());


    /// <summary>获取解析器。</summary>
    public static pb::MessageParser<AckUpdateStoreHouse> Parser { get { return _parser; } }

        /// <summary>指示是否存在字段 AllRefresh 的值。</summary>
    public bool AllRefreshFlag_;
    /// <summary>
    /// 是否全量刷新
    /// </summary>
    private bool allRefresh_;

    /// <summary>
    /// 是否全量刷新
    /// </summary>
    public bool AllRefresh {
      // Assigning AllRefresh, even false, sets AllRefreshFlag_, so the value is sent.
      get { return allRefresh_; }
      set {
        allRefresh_ = value;
        this.AllRefreshFlag_ = true;
      }
    }


    /// <summary>指示是否存在字段 Props 的值。</summary>
    public bool PropsFlag_;
    private readonly pbc::RepeatedField<global::ProtoVO.PropItemInfo> props_ = new pbc::RepeatedField<global::ProtoVO.PropItemInfo>();
    /// <summary>
    /// 道具
    /// </summary>
    public pbc::RepeatedField<global::ProtoVO.PropItemInfo> Props {
      // Reading Props marks the field present. An empty list still contributes no bytes.
      get {
        this.PropsFlag_ = true;
        return props_;
      }
    }


    /// <summary>指示是否存在字段 Equips 的值。</summary>
    public bool EquipsFlag_;
    private readonly pbc::RepeatedField<global::ProtoVO.EquipItemInfo> equips_ = new pbc::RepeatedField<global::ProtoVO.EquipItemInfo>();
    /// <summary>
    /// 装备
    /// </summary>
    public pbc::RepeatedField<global::ProtoVO.EquipItemInfo> Equips {
      get {
        this.EquipsFlag_ = true;
        return equips_;
      }
    }

    /// <summary>
    /// 写入消息的字段。
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      // Written in field-number order: props 1, equips 2, refresh flag 3.
      if (this.PropsFlag_) {
        props_.WriteTo(output, _repeated_props_codec);
      }
      if (this.EquipsFlag_) {
        equips_.WriteTo(output, _repeated_equips_codec);
      }
      if (this.AllRefreshFlag_) {
        // Tag 24 is field 3 as a varint. True is encoded as 0x18 0x01.
        output.WriteRawTag(24);
        output.WriteBool(AllRefresh);
      }
    }

    /// <summary>
    /// 计算字段的大小。
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (this.AllRefreshFlag_) {
        // One tag byte and one bool byte.
        size += 1 + 1;
      }
    if (this.PropsFlag_) {
        size += props_.CalculateSize(_repeated_props_codec);
      }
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
      // A zero tag means end of input.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Skipping unknown tags keeps parsing working when the sender adds fields.
            input.SkipLastField();
            break;
          case 10: {
            // This appends rather than replaces. Parsing into a reused instance keeps earlier
            // entries.
            props_.AddEntriesFrom(input, _repeated_props_codec);
            this.PropsFlag_ = true;
            break;
          }
          case 18: {
            equips_.AddEntriesFrom(input, _repeated_equips_codec);
            this.EquipsFlag_ = true;
            break;
          }
          case 24: {
                AllRefresh = input.ReadBool();
                this.AllRefreshFlag_ = true;
            break;
          }
        }
      }
    }
    private static readonly pb::FieldCodec<global::ProtoVO.PropItemInfo> _repeated_props_codec = pb::FieldCodec.ForMessage(10, global::ProtoVO.PropItemInfo.Parser);
    private static readonly pb::FieldCodec<global::ProtoVO.EquipItemInfo> _repeated_equips_codec = pb::FieldCodec.ForMessage(18, global::ProtoVO.EquipItemInfo.Parser);
  }
}
#endregion
