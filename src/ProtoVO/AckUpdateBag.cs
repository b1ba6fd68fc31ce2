/*
 * Carries a batch of prop and equipment records plus a full-refresh flag, encoded as protobuf
 * fields 1 (PropItemInfo messages), 2 (EquipItemInfo messages) and 3 (bool). Each field has a
 * public presence flag. The AllRefresh setter, the list getters and MergeFrom set these flags, and
 * WriteTo and CalculateSize skip any field whose flag is clear. Nested records are encoded and
 * parsed through the two codecs at the bottom of the class, which use each item type's own Parser.
 */
using pbc = global::Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
using scg = global::System.Collections.Generic;
#region Designer generated code

namespace ProtoVO {
  /// <summary>表示 AckUpdateBag。</summary>
  public sealed class AckUpdateBag : pb::IMessage {
    private static readonly pb::MessageParser<AckUpdateBag> _parser = new pb::MessageParser<AckUpdateBag>(() => new AckUpdateBag());


    /// <summary>获取解析器。</summary>
    public static pb::MessageParser<AckUpdateBag> Parser { get { return _parser; } }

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
        // Getting the list marks it present, so items added through it are written. Merely reading
        // an empty list this way sends nothing extra.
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
      // Written last, after both lists. CalculateSize adds the same parts in a different order,
      // which gives the same total.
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
        // One byte for tag 24 and one for the bool varint, whether the value is true or false.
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
          // Unlisted tags are skipped and not kept, so they are lost if the message is written
          // again.
          default:
            input.SkipLastField();
            break;
          case 10: {
            // Each tag-10 occurrence carries one length-prefixed PropItemInfo, which is appended
            // to the current list. Nothing is cleared before merging.
            props_.AddEntriesFrom(input, _repeated_props_codec);
            this.PropsFlag_ = true;
            break;
          }
          case 18: {
            equips_.AddEntriesFrom(input, _repeated_equips_codec);
            this.EquipsFlag_ = true;
            break;
          }
          // A later tag 24 overwrites an earlier AllRefresh value.
          case 24: {
                AllRefresh = input.ReadBool();
                this.AllRefreshFlag_ = true;
            break;
          }
        }
      }
    }
    /// <summary>
    /// Tags 10 and 18 pair fields 1 and 2 with the length-delimited wire type that nested messages
    /// use.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PropItemInfo> _repeated_props_codec = pb::FieldCodec.ForMessage(10, global::ProtoVO.PropItemInfo.Parser);
    private static readonly pb::FieldCodec<global::ProtoVO.EquipItemInfo> _repeated_equips_codec = pb::FieldCodec.ForMessage(18, global::ProtoVO.EquipItemInfo.Parser);
  }
}
#endregion
