using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

  /// <summary>任务目标状态</summary>
  public sealed class PBTaskConditionStatus : pb::IMessage {
    private static readonly pb::MessageParser<PBTaskConditionStatus> _parser = new pb::MessageParser<PBTaskConditionStatus>(() => new PBTaskConditionStatus());
    public static pb::MessageParser<PBTaskConditionStatus> Parser { get { return _parser; } }

    public bool ConditionFlag_;
    private string condition_ = "";
    public string Condition {
      get { return condition_; }
      set {
        condition_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        ConditionFlag_ = true;
      }
    }

    public bool ConditionValuesFlag_;
    private int conditionValues_;
    public int ConditionValues {
      get { return conditionValues_; }
      set {
        conditionValues_ = value;
        ConditionValuesFlag_ = true;
      }
    }

    public bool CorrespondConditionFlag_;
    private global::ProtoVO.PBTaskCorrespondCondition correspondCondition_;
    public global::ProtoVO.PBTaskCorrespondCondition CorrespondCondition {
      get { return correspondCondition_; }
      set {
        correspondCondition_ = value;
        CorrespondConditionFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ConditionFlag_) {
        output.WriteRawTag(10);
        output.WriteString(Condition);
      }
      if (ConditionValuesFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(ConditionValues);
      }
      if (CorrespondConditionFlag_) {
        output.WriteRawTag(26);
        output.WriteMessage(CorrespondCondition);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ConditionFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Condition);
      }
      if (ConditionValuesFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConditionValues);
      }
      if (CorrespondConditionFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CorrespondCondition);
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
          case 10: {
            Condition = input.ReadString();
            break;
          }
          case 16: {
            ConditionValues = input.ReadInt32();
            break;
          }
          case 26: {
            if (correspondCondition_ == null) {
              correspondCondition_ = new global::ProtoVO.PBTaskCorrespondCondition();
            }
            input.ReadMessage(correspondCondition_);
            CorrespondConditionFlag_ = true;
            break;
          }
        }
      }
    }

  }

}
