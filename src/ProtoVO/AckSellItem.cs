/*
 * Holds a single int32 result code as protobuf field 1, written and read by hand through
 * Google.Protobuf streams. CodeFlag_ marks the field present. The Code setter and MergeFrom set
 * it, and only then is the code written or counted.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Designer generated code

namespace ProtoVO {
  /// <summary>表示 AckSellItem。</summary>
  public sealed class AckSellItem : pb::IMessage {
    private static readonly pb::MessageParser<AckSellItem> _parser = new pb::MessageParser<AckSellItem>(() => new AckSellItem());


    /// <summary>获取解析器。</summary>
    public static pb::MessageParser<AckSellItem> Parser { get { return _parser; } }

        /// <summary>指示是否存在字段 Code 的值。</summary>
    public bool CodeFlag_;
    /// <summary>
    /// 返回值
    /// </summary>
    private int code_;

    /// <summary>
    /// 返回值
    /// </summary>
    public int Code {
      get { return code_; }
      set {
        code_ = value;
        // Any assignment marks the code present, zero included, so an explicit 0 is still sent.
        this.CodeFlag_ = true;
      }
    }

    /// <summary>
    /// 写入消息的字段。
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (this.CodeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Code);
      }
    }

    /// <summary>
    /// 计算字段的大小。
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (this.CodeFlag_) {
        // One byte for tag 8 plus the varint. Code 5 gives 2 bytes, 300 gives 3, and any negative
        // code gives 11 because int32 varints sign-extend to ten bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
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
          // A later tag 8 in the same input overwrites the earlier code.
          case 8: {
            Code = input.ReadInt32();
            this.CodeFlag_ = true;
            break;
          }
        }
      }
    }
  }
}
#endregion
