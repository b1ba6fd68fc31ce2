using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

  /// <summary>进行中的任务信息</summary>
  public sealed class PBDoingTask : pb::IMessage {
    private static readonly pb::MessageParser<PBDoingTask> _parser = new pb::MessageParser<PBDoingTask>(() => new PBDoingTask());
    public static pb::MessageParser<PBDoingTask> Parser { get { return _parser; } }

    public bool TaskIdFlag_;
    private int taskId_;
    public int TaskId {
      get { return taskId_; }
      set {
        taskId_ = value;
        TaskIdFlag_ = true;
      }
    }

    public bool TaskTeamIdFlag_;
    private int taskTeamId_;
    public int TaskTeamId {
      get { return taskTeamId_; }
      set {
        taskTeamId_ = value;
        TaskTeamIdFlag_ = true;
      }
    }

    public bool IsShowFlag_;
    private bool isShow_;
    public bool IsShow {
      get { return isShow_; }
      set {
        isShow_ = value;
        IsShowFlag_ = true;
      }
    }

    public bool CanFinishFlag_;
    private bool canFinish_;
    public bool CanFinish {
      get { return canFinish_; }
      set {
        canFinish_ = value;
        CanFinishFlag_ = true;
      }
    }

    public bool DailyRefreshFlag_;
    private bool dailyRefresh_;
    public bool DailyRefresh {
      get { return dailyRefresh_; }
      set {
        dailyRefresh_ = value;
        DailyRefreshFlag_ = true;
      }
    }

    public bool MapIdFlag_;
    private int mapId_;
    public int MapId {
      get { return mapId_; }
      set {
        mapId_ = value;
        MapIdFlag_ = true;
      }
    }

    public bool XFlag_;
    private int x_;
    public int X {
      get { return x_; }
      set {
        x_ = value;
        XFlag_ = true;
      }
    }

    public bool YFlag_;
    private int y_;
    public int Y {
      get { return y_; }
      set {
        y_ = value;
        YFlag_ = true;
      }
    }

    public bool TaskConditionsFlag_;
    private static readonly pb::FieldCodec<global::ProtoVO.PBTaskCondition> _repeated_taskConditions_codec
        = pb::FieldCodec.ForMessage(74, global::ProtoVO.PBTaskCondition.Parser);
    private readonly pbc::RepeatedField<global::ProtoVO.PBTaskCondition> taskConditions_ = new pbc::RepeatedField<global::ProtoVO.PBTaskCondition>();
    public pbc::RepeatedField<global::ProtoVO.PBTaskCondition> TaskConditions {
      get { TaskConditionsFlag_ = true; return taskConditions_; }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (TaskIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(TaskId);
      }
      if (TaskTeamIdFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(TaskTeamId);
      }
      if (IsShowFlag_) {
        output.WriteRawTag(24);
        output.WriteBool(IsShow);
      }
      if (CanFinishFlag_) {
        output.WriteRawTag(32);
        output.WriteBool(CanFinish);
      }
      if (DailyRefreshFlag_) {
        output.WriteRawTag(40);
        output.WriteBool(DailyRefresh);
      }
      if (MapIdFlag_) {
        output.WriteRawTag(48);
        output.WriteInt32(MapId);
      }
      if (XFlag_) {
        output.WriteRawTag(56);
        output.WriteInt32(X);
      }
      if (YFlag_) {
        output.WriteRawTag(64);
        output.WriteInt32(Y);
      }
      if (TaskConditionsFlag_) {
        taskConditions_.WriteTo(output, _repeated_taskConditions_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (TaskIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TaskId);
      }
      if (TaskTeamIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TaskTeamId);
      }
      if (IsShowFlag_) {
        size += 1 + 1;
      }
      if (CanFinishFlag_) {
        size += 1 + 1;
      }
      if (DailyRefreshFlag_) {
        size += 1 + 1;
      }
      if (MapIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MapId);
      }
      if (XFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(X);
      }
      if (YFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Y);
      }
      if (TaskConditionsFlag_) {
        size += taskConditions_.CalculateSize(_repeated_taskConditions_codec);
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
            TaskId = input.ReadInt32();
            break;
          }
          case 16: {
            TaskTeamId = input.ReadInt32();
            break;
          }
          case 24: {
            IsShow = input.ReadBool();
            break;
          }
          case 32: {
            CanFinish = input.ReadBool();
            break;
          }
          case 40: {
            DailyRefresh = input.ReadBool();
            break;
          }
          case 48: {
            MapId = input.ReadInt32();
            break;
          }
          case 56: {
            X = input.ReadInt32();
            break;
          }
          case 64: {
            Y = input.ReadInt32();
            break;
          }
          case 74: {
            taskConditions_.AddEntriesFrom(input, _repeated_taskConditions_codec);
            TaskConditionsFlag_ = true;
            break;
          }
        }
      }
    }

  }

}
