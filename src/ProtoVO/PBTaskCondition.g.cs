using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

  /// <summary>任务条件</summary>
  public sealed class PBTaskCondition : pb::IMessage {
    private static readonly pb::MessageParser<PBTaskCondition> _parser = new pb::MessageParser<PBTaskCondition>(() => new PBTaskCondition());
    public static pb::MessageParser<PBTaskCondition> Parser { get { return _parser; } }

    public bool IsFinishFlag_;
    private bool isFinish_;
    public bool IsFinish {
      get { return isFinish_; }
      set {
        isFinish_ = value;
        IsFinishFlag_ = true;
      }
    }

    public bool ConditionStatusFlag_;
    private static readonly pb::FieldCodec<global::ProtoVO.PBTaskConditionStatus> _repeated_conditionStatus_codec
        = pb::FieldCodec.ForMessage(18, global::ProtoVO.PBTaskConditionStatus.Parser);
    private readonly pbc::RepeatedField<global::ProtoVO.PBTaskConditionStatus> conditionStatus_ = new pbc::RepeatedField<global::ProtoVO.PBTaskConditionStatus>();
    public pbc::RepeatedField<global::ProtoVO.PBTaskConditionStatus> ConditionStatus {
      get { ConditionStatusFlag_ = true; return conditionStatus_; }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (IsFinishFlag_) {
        output.WriteRawTag(8);
        output.WriteBool(IsFinish);
      }
      if (ConditionStatusFlag_) {
        conditionStatus_.WriteTo(output, _repeated_conditionStatus_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (IsFinishFlag_) {
        size += 1 + 1;
      }
      if (ConditionStatusFlag_) {
        size += conditionStatus_.CalculateSize(_repeated_conditionStatus_codec);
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
            IsFinish = input.ReadBool();
            break;
          }
          case 18: {
            conditionStatus_.AddEntriesFrom(input, _repeated_conditionStatus_codec);
            ConditionStatusFlag_ = true;
            break;
          }
        }
      }
    }

  }

}
