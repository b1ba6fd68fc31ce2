/*
 * Describes a task condition as a protobuf message with a string condition type and two int32
 * values, a task target and a maximum count. The setters record presence in public flags. WriteTo
 * emits the flagged fields and CalculateSize counts the same bytes. MergeFrom parses a stream by
 * tag and routes each value through its setter, so parsed values are flagged too.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

  /// <summary>任务状态对应条件(服务端确定条件类型)</summary>
  public sealed class PBTaskCorrespondCondition : pb::IMessage {
    private static readonly pb::MessageParser<PBTaskCorrespondCondition> _parser = new pb::MessageParser<PBTaskCorrespondCondition>(() => new PBTaskCorrespondCondition());
    public static pb::MessageParser<PBTaskCorrespondCondition> Parser { get { return _parser; } }

    public bool ConditionTypeFlag_;
    /// <summary>
    /// Starts as an empty string rather than null, and the setter throws on null through
    /// CheckNotNull, so ConditionType never returns null.
    /// </summary>
    private string conditionType_ = "";
    public string ConditionType {
      get { return conditionType_; }
      set {
        conditionType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        ConditionTypeFlag_ = true;
      }
    }

    public bool TaskTargetFlag_;
    private int taskTarget_;
    public int TaskTarget {
      get { return taskTarget_; }
      set {
        taskTarget_ = value;
        TaskTargetFlag_ = true;
      }
    }

    public bool CountMaxFlag_;
    private int countMax_;
    public int CountMax {
      get { return countMax_; }
      set {
        countMax_ = value;
        CountMaxFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ConditionTypeFlag_) {
        // Tag 10 is field 1 with the length-delimited wire type, (1 << 3) | 2. WriteString then
        // writes the UTF-8 byte length followed by the bytes.
        output.WriteRawTag(10);
        output.WriteString(ConditionType);
      }
      if (TaskTargetFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(TaskTarget);
      }
      if (CountMaxFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(CountMax);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ConditionTypeFlag_) {
        // ComputeStringSize includes the length prefix, so a 4-character ASCII type costs 1 + 1 +
        // 4 = 6 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ConditionType);
      }
      if (TaskTargetFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TaskTarget);
      }
      if (CountMaxFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CountMax);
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
            ConditionType = input.ReadString();
            break;
          }
          case 16: {
            TaskTarget = input.ReadInt32();
            break;
          }
          case 24: {
            CountMax = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
