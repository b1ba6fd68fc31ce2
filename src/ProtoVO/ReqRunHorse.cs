/*
 * Encodes a marquee request with an int32 item id as field 1 and a text as field 2, each with a
 * presence flag raised by its setter. The code does not make the two exclusive. If both are
 * assigned, WriteTo emits both, and MergeFrom accepts both.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

  /// <summary>
  /// 请求：发生跑马灯
  /// </summary>
  public sealed class ReqRunHorse : pb::IMessage  {
    private static readonly pb::MessageParser<ReqRunHorse> _parser = new pb::MessageParser<ReqRunHorse>(() => new ReqRunHorse());

    public static pb::MessageParser<ReqRunHorse> Parser { get { return _parser; } }

    /// <summary>
    /// 跑马灯id(可选的其中一个字段)
    /// </summary>
    public bool ItemIdFlag_;
    private int itemId_;
    public int ItemId {
      get { return itemId_; }
      set {
        itemId_ = value;
        ItemIdFlag_ = true;
      }
    }

    /// <summary>
    /// 跑马灯内容(可选的其中一个字段)
    /// </summary>
    public bool ContentFlag_;
    private string content_ = "";
    public string Content {
      get { return content_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, so Content is never null.
        content_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        ContentFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if(ItemIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(ItemId);
      }
      if(ContentFlag_) {
        output.WriteRawTag(18);
        // Tag 18 is field 2, length-delimited (2 * 8 + 2), followed by the UTF-8 length and bytes.
        output.WriteString(Content);
      }
    }
    public int CalculateSize() {
      int ret = 0;
      if(ItemIdFlag_) {
        ret += 1 + pb::CodedOutputStream.ComputeInt32Size(ItemId);
      }
      if(ContentFlag_) {
        // For example, Content = "hi" costs 1 tag byte, 1 length byte and 2 data bytes, 4 in
        // total.
        ret += 1 + pb::CodedOutputStream.ComputeStringSize(Content);
      }
      return ret;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown tags are skipped and not kept.
            input.SkipLastField();
            break;
          case 8: {
            ItemId = input.ReadInt32();
            ItemIdFlag_ = true;
            break;
          }
          case 18: {
            Content = input.ReadString();
            ContentFlag_ = true;
            break;
          }
        }
      }
    }
  }

}

#endregion
