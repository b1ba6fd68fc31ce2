/*
 * Holds a sell request of three int32 values (an item id, an index and a count) as protobuf fields
 * 1, 2 and 3. Each value has a public presence flag that its setter and MergeFrom set. WriteTo and
 * CalculateSize handle only flagged fields, in field-number order. Unknown tags are skipped and
 * dropped, so a decoded message keeps only these three fields.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Designer generated code

namespace ProtoVO {
  /// <summary>表示 ReqSellItem。</summary>
  public sealed class ReqSellItem : pb::IMessage {
    private static readonly pb::MessageParser<ReqSellItem> _parser = new pb::MessageParser<ReqSellItem>(() => new ReqSellItem());


    /// <summary>获取解析器。</summary>
    public static pb::MessageParser<ReqSellItem> Parser { get { return _parser; } }

        /// <summary>指示是否存在字段 Id 的值。</summary>
    public bool IdFlag_;
    /// <summary>
    /// 道具ID
    /// </summary>
    private int id_;

    /// <summary>
    /// 道具ID
    /// </summary>
    public int Id {
      get { return id_; }
      set {
        id_ = value;
        this.IdFlag_ = true;
      }
    }


    /// <summary>指示是否存在字段 Index 的值。</summary>
    public bool IndexFlag_;
    /// <summary>
    /// 道具对应的索引
    /// </summary>
    private int index_;

    /// <summary>
    /// 道具对应的索引
    /// </summary>
    public int Index {
      get { return index_; }
      set {
        index_ = value;
        this.IndexFlag_ = true;
      }
    }


    /// <summary>指示是否存在字段 Count 的值。</summary>
    public bool CountFlag_;
    /// <summary>
    /// 使用的数量
    /// </summary>
    private int count_;

    /// <summary>
    /// 使用的数量
    /// </summary>
    public int Count {
      get { return count_; }
      set {
        count_ = value;
        // Setting 0 still marks Count present, so it is sent as tag 24 followed by a single zero
        // byte.
        this.CountFlag_ = true;
      }
    }

    /// <summary>
    /// 写入消息的字段。
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (this.IdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Id);
      }
      if (this.IndexFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Index);
      }
      if (this.CountFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(Count);
      }
    }

    /// <summary>
    /// 计算字段的大小。
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (this.IdFlag_) {
        // Each int32 field costs one tag byte plus its varint. For example, Id 1, Index 2 and
        // Count 10 give 2 + 2 + 2 = 6 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
      }
      if (this.IndexFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Index);
      }
      if (this.CountFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Count);
      }
      return size;
    }

    /// <summary>
    /// 从输入流合并字段。
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Repeats until ReadTag returns 0 at the end of the input. A field seen twice overwrites the
      // earlier value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Consumes the payload of any unlisted tag so parsing continues at the next field.
            input.SkipLastField();
            break;
          case 8: {
            Id = input.ReadInt32();
            this.IdFlag_ = true;
            break;
          }
          case 16: {
            Index = input.ReadInt32();
            this.IndexFlag_ = true;
            break;
          }
          case 24: {
            Count = input.ReadInt32();
            this.CountFlag_ = true;
            break;
          }
        }
      }
    }
  }
}
#endregion
