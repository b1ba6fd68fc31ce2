using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

  /// <summary>NPC任务信息</summary>
  public sealed class PBNpcTaskState : pb::IMessage {
    private static readonly pb::MessageParser<PBNpcTaskState> _parser = new pb::MessageParser<PBNpcTaskState>(() => new PBNpcTaskState());
    public static pb::MessageParser<PBNpcTaskState> Parser { get { return _parser; } }

    public bool TaskIdFlag_;
    private int taskId_;
    public int TaskId {
      get { return taskId_; }
      set {
        taskId_ = value;
        TaskIdFlag_ = true;
      }
    }

    public bool StateFlag_;
    private int state_;
    public int State {
      get { return state_; }
      set {
        state_ = value;
        StateFlag_ = true;
      }
    }

    public bool GoingEvnetIdFlag_;
    private int goingEvnetId_;
    public int GoingEvnetId {
      get { return goingEvnetId_; }
      set {
        goingEvnetId_ = value;
        GoingEvnetIdFlag_ = true;
      }
    }

    public bool ResetTimeFlag_;
    private int resetTime_;
    public int ResetTime {
      get { return resetTime_; }
      set {
        resetTime_ = value;
        ResetTimeFlag_ = true;
      }
    }

    public bool ScheduleFlag_;
    private int schedule_;
    public int Schedule {
      get { return schedule_; }
      set {
        schedule_ = value;
        ScheduleFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (TaskIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(TaskId);
      }
      if (StateFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(State);
      }
      if (GoingEvnetIdFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(GoingEvnetId);
      }
      if (ResetTimeFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(ResetTime);
      }
      if (ScheduleFlag_) {
        output.WriteRawTag(40);
        output.WriteInt32(Schedule);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (TaskIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TaskId);
      }
      if (StateFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(State);
      }
      if (GoingEvnetIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GoingEvnetId);
      }
      if (ResetTimeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ResetTime);
      }
      if (ScheduleFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Schedule);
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
            State = input.ReadInt32();
            break;
          }
          case 24: {
            GoingEvnetId = input.ReadInt32();
            break;
          }
          case 32: {
            ResetTime = input.ReadInt32();
            break;
          }
          case 40: {
            Schedule = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
