/*
 * Carries prop records, equipment records and a full-refresh flag as protobuf fields 1, 2 and 3,
 * with nested PropItemInfo and EquipItemInfo messages and a bool. Each field keeps a public
 * presence flag. The AllRefresh setter, the Props and Equips getters and MergeFrom set these
 * flags. WriteTo and CalculateSize skip any unflagged field. The two static codecs at the end
 * encode and decode each list entry as a length-prefixed nested message through the item type's
 * Parser.
 */
using pbc = global::Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
using scg = global::System.Collections.Generic;
#region Designer generated code

namespace ProtoVO {
  /// <summary>表示 AckUpdateWorldStoreHouse。</summary>
  public sealed class AckUpdateWorldStoreHouse : pb::IMessage {
    private static readonly pb::MessageParser<AckUpdateWorldStoreHouse> _parser = new pb::MessageParser<AckUpdateWorldStoreHouse>(() => new AckUpdateWorldStoreHouse());


    /// <summary>获取解析器。</summary>
    public static pb::MessageParser<AckUpdateWorldStoreHouse> Parser { get { return _parser; } }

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
      get {
        // The getter marks the list present on any access, so items added through it will be
        // written. An empty list still contributes no bytes.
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
      if (this.PropsFlag_) {
        props_.WriteTo(output, _repeated_props_codec);
      }
      if (this.EquipsFlag_) {
        equips_.WriteTo(output, _repeated_equips_codec);
      }
      // The bool is emitted after both lists. CalculateSize sums the parts in another order with
      // the same result.
      if (this.AllRefreshFlag_) {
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
        // Tag 24 takes one byte and a bool varint takes one more, so a flagged AllRefresh always
        // costs 2 bytes, true or false.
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
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags not listed below are skipped and dropped, not stored for a later write.
            input.SkipLastField();
            break;
          case 10: {
            props_.AddEntriesFrom(input, _repeated_props_codec);
            this.PropsFlag_ = true;
            break;
          }
          case 18: {
            // Every tag 18 carries one length-prefixed EquipItemInfo, which is appended. A merge
            // never clears either list.
            equips_.AddEntriesFrom(input, _repeated_equips_codec);
            this.EquipsFlag_ = true;
            break;
          }
          case 24: {
                // The setter already sets the flag. A later tag 24 replaces an earlier value.
                AllRefresh = input.ReadBool();
                this.AllRefreshFlag_ = true;
            break;
          }
        }
      }
    }
    /// <summary>
    /// Tags 10 and 18 are fields 1 and 2 with the length-delimited wire type used for nested
    /// messages.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PropItemInfo> _repeated_props_codec = pb::FieldCodec.ForMessage(10, global::ProtoVO.PropItemInfo.Parser);
    private static readonly pb::FieldCodec<global::ProtoVO.EquipItemInfo> _repeated_equips_codec = pb::FieldCodec.ForMessage(18, global::ProtoVO.EquipItemInfo.Parser);
  }
}
#endregion
