/*
 * Encodes a marquee message of six optional fields. Each field is paired with a public Flag_ that
 * its setter raises, and only flagged fields are written or counted. WriteTo and CalculateSize
 * visit the same fields under the same conditions, so the two must be changed together. MergeFrom
 * decodes by tag and sets the matching flags. A flagged field is written even when it holds 0 or
 * an empty string, which lets a receiver tell "set to zero" from "absent".
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

  /// <summary>
  /// 响应：发生跑马灯
  /// </summary>
  public sealed class AckRunHorse : pb::IMessage  {
    private static readonly pb::MessageParser<AckRunHorse> _parser = new pb::MessageParser<AckRunHorse>(() => new AckRunHorse());

    public static pb::MessageParser<AckRunHorse> Parser { get { return _parser; } }

    /// <summary>
    /// 发送次数
    /// </summary>
    public bool RunTimesFlag_;
    private int runTimes_;
    public int RunTimes {
      get { return runTimes_; }
      set {
        runTimes_ = value;
        RunTimesFlag_ = true;
      }
    }

    /// <summary>
    /// 跑马灯内容
    /// </summary>
    public bool ContentFlag_;
    /// <summary>
    /// Starts as an empty string rather than null. The setter passes values through CheckNotNull,
    /// which throws ArgumentNullException on null.
    /// </summary>
    private string content_ = "";
    public string Content {
      get { return content_; }
      set {
        content_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        ContentFlag_ = true;
      }
    }

    /// <summary>
    /// 跑马灯类型
    /// </summary>
    public bool TypeFlag_;
    private int type_;
    public int Type {
      get { return type_; }
      set {
        type_ = value;
        TypeFlag_ = true;
      }
    }

    /// <summary>
    /// 摇骰子的玩家昵称
    /// </summary>
    public bool PlayerInfoFlag_;
    private global::ProtoVO.PBSimplePlayerInfo playerInfo_;
    /// <summary>
    /// Unlike the string setters, this setter accepts any value, including null, and still raises
    /// the flag.
    /// </summary>
    public global::ProtoVO.PBSimplePlayerInfo PlayerInfo {
      get { return playerInfo_; }
      set {
        playerInfo_ = value;
        PlayerInfoFlag_ = true;
      }
    }

    /// <summary>
    /// 桥牌玩法，比拼点数
    /// </summary>
    public bool WeightFlag_;
    private int weight_;
    public int Weight {
      get { return weight_; }
      set {
        weight_ = value;
        WeightFlag_ = true;
      }
    }

    /// <summary>
    /// 桥牌自选模式，跑马灯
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

    public void WriteTo(pb::CodedOutputStream output) {
      if(RunTimesFlag_) {
        // Each tag is field number times 8 plus wire type. Examples: RunTimes is 1 * 8 + 0 = 8,
        // PlayerInfo is 4 * 8 + 2 = 34, and ItemId is 6 * 8 + 0 = 48.
        output.WriteRawTag(8);
        output.WriteInt32(RunTimes);
      }
      if(ContentFlag_) {
        output.WriteRawTag(18);
        output.WriteString(Content);
      }
      if(TypeFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(Type);
      }
      if(PlayerInfoFlag_) {
        output.WriteRawTag(34);
        output.WriteMessage(PlayerInfo);
      }
      if(WeightFlag_) {
        output.WriteRawTag(40);
        output.WriteInt32(Weight);
      }
      if(ItemIdFlag_) {
        output.WriteRawTag(48);
        output.WriteInt32(ItemId);
      }
    }
    public int CalculateSize() {
      int ret = 0;
      if(RunTimesFlag_) {
        // Every tag in this message is below 128 and fits in one varint byte, hence the leading 1.
        // For example, RunTimes = 3 costs 1 + 1 = 2 bytes, while a negative int32 is sign-extended
        // and costs 1 + 10.
        ret += 1 + pb::CodedOutputStream.ComputeInt32Size(RunTimes);
      }
      if(ContentFlag_) {
        ret += 1 + pb::CodedOutputStream.ComputeStringSize(Content);
      }
      if(TypeFlag_) {
        ret += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      if(PlayerInfoFlag_) {
        ret += 1 + pb::CodedOutputStream.ComputeMessageSize(PlayerInfo);
      }
      if(WeightFlag_) {
        ret += 1 + pb::CodedOutputStream.ComputeInt32Size(Weight);
      }
      if(ItemIdFlag_) {
        ret += 1 + pb::CodedOutputStream.ComputeInt32Size(ItemId);
      }
      return ret;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown tags are skipped and lost, not stored for re-encoding.
            input.SkipLastField();
            break;
          case 8: {
            RunTimes = input.ReadInt32();
            RunTimesFlag_ = true;
            break;
          }
          case 18: {
            Content = input.ReadString();
            ContentFlag_ = true;
            break;
          }
          case 24: {
            Type = input.ReadInt32();
            TypeFlag_ = true;
            break;
          }
          case 34: {
            // The nested message is created only on the first field-4 occurrence. Later
            // occurrences are read into the same instance, so their fields merge rather than
            // replace it.
            if (playerInfo_ == null) {
              playerInfo_ = new global::ProtoVO.PBSimplePlayerInfo();
            }
            input.ReadMessage(playerInfo_);
            PlayerInfoFlag_ = true;
            break;
          }
          case 40: {
            Weight = input.ReadInt32();
            WeightFlag_ = true;
            break;
          }
          case 48: {
            ItemId = input.ReadInt32();
            ItemIdFlag_ = true;
            break;
          }
        }
      }
    }
  }

}

#endregion
