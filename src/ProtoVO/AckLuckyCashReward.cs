/*
 * Defines a reply carrying a result code and a nested reward item, each sent only when its
 * presence flag is set. The item is written as a length-delimited sub-message under tag 18.
 * Parsing fills an existing item in place, or creates one the first time tag 18 appears.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

  public sealed class AckLuckyCashReward : pb::IMessage {
public bool CodeFlag_;
    private int code_;
/// <summary>
/// 返回值
/// </summary>
public bool ItemFlag_;
    private global::ProtoVO.RewardInfo item_;
    private static readonly pb::MessageParser<AckLuckyCashReward> _parser = new pb::MessageParser<AckLuckyCashReward>(() => new AckLuckyCashReward());
    public static pb::MessageParser<AckLuckyCashReward> Parser { get { return _parser; } }

    public int Code {
      get { return code_; }
      set {
        code_ = value;
        CodeFlag_ = true;
      }
    }

    /// <summary>
    /// 奖励道具
    /// </summary>
    public global::ProtoVO.RewardInfo Item {
      get { return item_; }
      set {
        item_ = value;
        ItemFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (CodeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Code);
      }
      if (ItemFlag_) {
        output.WriteRawTag(18);
        output.WriteMessage(Item);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (CodeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
      }
      if (ItemFlag_) {
        // ComputeMessageSize adds the length-prefix varint to the item's own size.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Item);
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
            Code = input.ReadInt32();
            CodeFlag_ = true;
            break;
          }
          case 18: {
            // The item is created only on the first tag 18. A later tag 18 merges into the same
            // instance instead of replacing it.
            if (item_ == null) {
              item_ = new global::ProtoVO.RewardInfo();
            }
            input.ReadMessage(item_);
            ItemFlag_ = true;
            break;
          }
        }
      }
    }
  }

}
