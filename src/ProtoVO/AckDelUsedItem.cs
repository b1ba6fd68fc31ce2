/*
 * Holds a list of integer item ids as protobuf field 1, with hand-written serialization, sizing
 * and parsing over Google.Protobuf streams. The public flag records presence: only a flagged list
 * is written or counted. The ItemIds getter and MergeFrom set the flag.
 */
using pbc = global::Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
using scg = global::System.Collections.Generic;
#region Designer generated code

namespace ProtoVO {
  /// <summary>表示 AckDelUsedItem。</summary>
  public sealed class AckDelUsedItem : pb::IMessage {
    private static readonly pb::MessageParser<AckDelUsedItem> _parser = new pb::MessageParser<AckDelUsedItem>(() => new AckDelUsedItem());


    /// <summary>获取解析器。</summary>
    public static pb::MessageParser<AckDelUsedItem> Parser { get { return _parser; } }

        /// <summary>指示是否存在字段 ItemIds 的值。</summary>
    public bool ItemIdsFlag_;
    private readonly pbc::RepeatedField<int> itemIds_ = new pbc::RepeatedField<int>();
    /// <summary>
    /// 道具id
    /// </summary>
    public pbc::RepeatedField<int> ItemIds {
      get {
        // Reading the property is enough to mark the list present. Nothing is written while the
        // list is empty.
        this.ItemIdsFlag_ = true;
        return itemIds_;
      }
    }

    /// <summary>
    /// 写入消息的字段。
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (this.ItemIdsFlag_) {
        itemIds_.WriteTo(output, _repeated_itemIds_codec);
      }
    }

    /// <summary>
    /// 计算字段的大小。
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (this.ItemIdsFlag_) {
        size += itemIds_.CalculateSize(_repeated_itemIds_codec);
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
          case 8:
          // Field 1 may arrive unpacked as tag 8 or packed as tag 10. AddEntriesFrom handles both
          // and appends, so repeated occurrences accumulate.
          case 10: {
            itemIds_.AddEntriesFrom(input, _repeated_itemIds_codec);
            this.ItemIdsFlag_ = true;
            break;
          }
        }
      }
    }
    /// <summary>
    /// Tag 10 selects packed output: one tag, the payload length, then each id in varint form.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_itemIds_codec = pb::FieldCodec.ForInt32(10);
  }
}
#endregion
