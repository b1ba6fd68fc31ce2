/*
 * Serializes task and NPC-task request and reply messages to and from the protobuf wire format, as
 * hand-written IMessage classes over Google.Protobuf's coded streams. Each field has a public flag
 * that its setter and MergeFrom turn on. WriteTo and CalculateSize look only at those flags, so a
 * field set to 0 or false is still sent, and one never assigned is left out. Repeated fields turn
 * their flag on whenever their getter is read, and MergeFrom appends to them instead of replacing
 * them. Reading goes through each class's static Parser or MergeFrom, which loops over tags until
 * the input ends and skips any tag it does not handle.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

  /// <summary>
  /// Carries a task id, a team id, a bool and three ints under wire field numbers 1, 2, 3, 6, 7 and
  /// 8; fields 4 and 5 are not handled, so their tags 32 and 40 reach the default branch of
  /// MergeFrom and are skipped.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class PBTaskTA : pb::IMessage {
    /// <summary>
    /// One parser is shared by every caller, and its factory builds a fresh PBTaskTA for each
    /// parse, so parsed messages never share field state.
    /// </summary>
    private static readonly pb::MessageParser<PBTaskTA> _parser = new pb::MessageParser<PBTaskTA>(() => new PBTaskTA());
    public static pb::MessageParser<PBTaskTA> Parser { get { return _parser; } }

    /// <summary>
    /// The flags are public and start false; a caller can clear one to drop a field from output
    /// without touching its stored value, or set one to send the stored default.
    /// </summary>
    public bool TaskIdFlag_ = false;
    private int taskId_;
    public bool TaskTeamIdFlag_ = false;
    private int taskTeamId_;
    public bool CanObtainFlag_ = false;
    private bool canObtain_;
    public bool MapIdFlag_ = false;
    private int mapId_;
    public bool XFlag_ = false;
    private int x_;
    public bool YFlag_ = false;
    private int y_;

    public int TaskId {
      get { return taskId_; }
      set {
        // The flag is turned on for any assigned value, including 0, which is what makes a zero
        // task id reach the wire.
        taskId_ = value;
        TaskIdFlag_ = true;
      }
    }

    public int TaskTeamId {
      get { return taskTeamId_; }
      set {
        taskTeamId_ = value;
        TaskTeamIdFlag_ = true;
      }
    }

    public bool CanObtain {
      get { return canObtain_; }
      set {
        canObtain_ = value;
        CanObtainFlag_ = true;
      }
    }

    public int MapId {
      get { return mapId_; }
      set {
        mapId_ = value;
        MapIdFlag_ = true;
      }
    }

    public int X {
      get { return x_; }
      set {
        x_ = value;
        XFlag_ = true;
      }
    }

    public int Y {
      get { return y_; }
      set {
        y_ = value;
        YFlag_ = true;
      }
    }

    /// <summary>
    /// Each tag byte is the field number shifted left three bits, plus wire type 0 for varints, so
    /// 8, 16 and 24 are fields 1 to 3; fields are written in ascending field-number order.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (TaskIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(TaskId);
      }
      if (TaskTeamIdFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(TaskTeamId);
      }
      if (CanObtainFlag_) {
        output.WriteRawTag(24);
        output.WriteBool(CanObtain);
      }
      if (MapIdFlag_) {
        // Tag 48 is field 6 as a varint (6 << 3 = 48), and 56 and 64 follow as fields 7 and 8.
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
    }
    /// <summary>
    /// The sum must match what WriteTo emits, since both test the same flags; every tag here is
    /// below 128 and so costs one byte.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (TaskIdFlag_) {
        // Worked sizes: TaskId 5 gives 1 + 1 = 2 bytes, 300 gives 1 + 2 = 3, and -1 gives 1 + 10 =
        // 11, because a negative int32 is sign-extended to a 10-byte varint.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TaskId);
      }
      if (TaskTeamIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TaskTeamId);
      }
      if (CanObtainFlag_) {
        // A bool is one tag byte plus one value byte, whatever its value.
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
      return size;
    }
    /// <summary>
    /// ReadTag returns 0 at the end of the input, which ends the loop; fields already flagged on
    /// this instance and absent from the input keep their values.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are consumed and dropped, so newer senders with extra fields can still
            // be read, but those fields are lost on re-encoding.
            input.SkipLastField();
            break;
          case 8: {
            // If a tag appears more than once, each read overwrites the last, so the final
            // occurrence wins; the explicit flag assignment repeats what the setter already did.
            TaskId = input.ReadInt32();
            TaskIdFlag_ = true;
            break;
          }
          case 16: {
            TaskTeamId = input.ReadInt32();
            TaskTeamIdFlag_ = true;
            break;
          }
          case 24: {
            CanObtain = input.ReadBool();
            CanObtainFlag_ = true;
            break;
          }
          case 48: {
            MapId = input.ReadInt32();
            MapIdFlag_ = true;
            break;
          }
          case 56: {
            X = input.ReadInt32();
            XFlag_ = true;
            break;
          }
          case 64: {
            Y = input.ReadInt32();
            YFlag_ = true;
            break;
          }
        }
      }
    }
  }

  /// <summary>请求 NPC任务提交</summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class ReqNpcTaskEnd : pb::IMessage {
    /// <summary>
    /// Static parser shared by every caller; each parse starts from a new ReqNpcTaskEnd.
    /// </summary>
    private static readonly pb::MessageParser<ReqNpcTaskEnd> _parser = new pb::MessageParser<ReqNpcTaskEnd>(() => new ReqNpcTaskEnd());
    public static pb::MessageParser<ReqNpcTaskEnd> Parser { get { return _parser; } }

    /// <summary>
    /// NpcId travels as field 1 and ConfigId as field 2, both as varints.
    /// </summary>
    public bool NpcIdFlag_ = false;
    private int npcId_;
    public bool ConfigIdFlag_ = false;
    private int configId_;

    public int NpcId {
      get { return npcId_; }
      set {
        npcId_ = value;
        NpcIdFlag_ = true;
      }
    }

    public int ConfigId {
      get { return configId_; }
      set {
        configId_ = value;
        ConfigIdFlag_ = true;
      }
    }

    /// <summary>
    /// With neither flag set this writes nothing, and CalculateSize returns 0 for an empty message.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (NpcIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(NpcId);
      }
      if (ConfigIdFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(ConfigId);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (NpcIdFlag_) {
        // For example, NpcId 1000 and ConfigId 7 give (1 + 2) + (1 + 1) = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(NpcId);
      }
      if (ConfigIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
      }
      return size;
    }
    /// <summary>
    /// Reads fields 1 and 2 as int32 varints; any other tag is skipped.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            NpcId = input.ReadInt32();
            NpcIdFlag_ = true;
            break;
          }
          case 16: {
            ConfigId = input.ReadInt32();
            ConfigIdFlag_ = true;
            break;
          }
        }
      }
    }
  }

  /// <summary>请求 NPC接任务 </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class ReqNpcTaskStart : pb::IMessage {
    /// <summary>
    /// Static parser shared by every caller; each parse starts from a new ReqNpcTaskStart.
    /// </summary>
    private static readonly pb::MessageParser<ReqNpcTaskStart> _parser = new pb::MessageParser<ReqNpcTaskStart>(() => new ReqNpcTaskStart());
    public static pb::MessageParser<ReqNpcTaskStart> Parser { get { return _parser; } }

    /// <summary>
    /// The only field, NpcId, is wire field 1; if it is never assigned the encoded message is
    /// empty.
    /// </summary>
    public bool NpcIdFlag_ = false;
    private int npcId_;

    public int NpcId {
      get { return npcId_; }
      set {
        npcId_ = value;
        NpcIdFlag_ = true;
      }
    }

    /// <summary>
    /// Tag 8 is field 1 with varint wire type.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (NpcIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(NpcId);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (NpcIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(NpcId);
      }
      return size;
    }
    /// <summary>
    /// A repeated tag 8 overwrites NpcId, so the last value in the input is kept.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            NpcId = input.ReadInt32();
            NpcIdFlag_ = true;
            break;
          }
        }
      }
    }
  }

  /// <summary>返回&lt;/br&gt;
  /// NPC接收任务 3 返回</summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class AckNpcTaskStart : pb::IMessage {
    /// <summary>
    /// Static parser shared by every caller; each parse starts from a new AckNpcTaskStart.
    /// </summary>
    private static readonly pb::MessageParser<AckNpcTaskStart> _parser = new pb::MessageParser<AckNpcTaskStart>(() => new AckNpcTaskStart());
    public static pb::MessageParser<AckNpcTaskStart> Parser { get { return _parser; } }

    /// <summary>
    /// Same field numbers and types as ReqNpcTaskEnd and ReqNpcTaskStop, so bytes from any of the
    /// three parse into the others with the same values.
    /// </summary>
    public bool NpcIdFlag_ = false;
    private int npcId_;
    public bool ConfigIdFlag_ = false;
    private int configId_;

    public int NpcId {
      get { return npcId_; }
      set {
        npcId_ = value;
        NpcIdFlag_ = true;
      }
    }

    public int ConfigId {
      get { return configId_; }
      set {
        configId_ = value;
        ConfigIdFlag_ = true;
      }
    }

    /// <summary>
    /// Writes NpcId then ConfigId, each only if its flag is set.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (NpcIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(NpcId);
      }
      if (ConfigIdFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(ConfigId);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (NpcIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(NpcId);
      }
      if (ConfigIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
      }
      return size;
    }
    /// <summary>
    /// Reads fields 1 and 2; anything else is skipped.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            NpcId = input.ReadInt32();
            NpcIdFlag_ = true;
            break;
          }
          case 16: {
            ConfigId = input.ReadInt32();
            ConfigIdFlag_ = true;
            break;
          }
        }
      }
    }
  }

  /// <summary>返回&lt;/br&gt;
  /// NPC请求提交回复 4 返回</summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class AckNpcTaskResult : pb::IMessage {
    /// <summary>
    /// Static parser shared by every caller; each parse starts from a new AckNpcTaskResult.
    /// </summary>
    private static readonly pb::MessageParser<AckNpcTaskResult> _parser = new pb::MessageParser<AckNpcTaskResult>(() => new AckNpcTaskResult());
    public static pb::MessageParser<AckNpcTaskResult> Parser { get { return _parser; } }

    public bool NpcIdFlag_ = false;
    private int npcId_;
    public bool ConfigIdFlag_ = false;
    private int configId_;
    /// <summary>
    /// Result is a third int32 at field 3; its flag makes a Result of 0 distinguishable from a
    /// Result that was never sent.
    /// </summary>
    public bool ResultFlag_ = false;
    private int result_;

    public int NpcId {
      get { return npcId_; }
      set {
        npcId_ = value;
        NpcIdFlag_ = true;
      }
    }

    public int ConfigId {
      get { return configId_; }
      set {
        configId_ = value;
        ConfigIdFlag_ = true;
      }
    }

    /// <summary>
    /// The setter flags the field for any value, so assigning 0 still puts tag 24 and one zero byte
    /// on the wire.
    /// </summary>
    public int Result {
      get { return result_; }
      set {
        result_ = value;
        ResultFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (NpcIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(NpcId);
      }
      if (ConfigIdFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(ConfigId);
      }
      if (ResultFlag_) {
        // Tag 24 is field 3 as a varint.
        output.WriteRawTag(24);
        output.WriteInt32(Result);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (NpcIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(NpcId);
      }
      if (ConfigIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
      }
      if (ResultFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Result);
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
            NpcId = input.ReadInt32();
            NpcIdFlag_ = true;
            break;
          }
          case 16: {
            ConfigId = input.ReadInt32();
            ConfigIdFlag_ = true;
            break;
          }
          // A Result that is missing from the input leaves result_ and ResultFlag_ unchanged on
          // this instance.
          case 24: {
            Result = input.ReadInt32();
            ResultFlag_ = true;
            break;
          }
        }
      }
    }
  }

  /// <summary>返回&lt;/br&gt;
  /// NPC完成列表 5</summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class AckNpcTaskListRefsh : pb::IMessage {
    /// <summary>
    /// Static parser shared by every caller; each parse starts from a new AckNpcTaskListRefsh with
    /// an empty list.
    /// </summary>
    private static readonly pb::MessageParser<AckNpcTaskListRefsh> _parser = new pb::MessageParser<AckNpcTaskListRefsh>(() => new AckNpcTaskListRefsh());
    public static pb::MessageParser<AckNpcTaskListRefsh> Parser { get { return _parser; } }

    /// <summary>
    /// The list is created once and never replaced; only its contents change.
    /// </summary>
    public bool CompleteCofigIdsFlag_ = false;
    private readonly pbc::RepeatedField<int> completeCofigIds_ = new pbc::RepeatedField<int>();

    /// <summary>
    /// Reading this property, even just to count entries, marks the field present; an empty list
    /// still writes nothing, because a repeated field with no entries emits no bytes.
    /// </summary>
    public pbc::RepeatedField<int> CompleteCofigIds {
      get {
        CompleteCofigIdsFlag_ = true;
        return completeCofigIds_; 
      }
    }

    /// <summary>
    /// The codec's tag 18 is field 2 with wire type 2, so the ints go out packed: one tag, one
    /// byte-length, then the varints back to back.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (CompleteCofigIdsFlag_) {
        completeCofigIds_.WriteTo(output, _repeated_completeCofigIds_codec);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (CompleteCofigIdsFlag_) {
        // Worked packed size: entries {1, 300} give tag 1 + length 1 + data (1 + 2) = 5 bytes.
        size += completeCofigIds_.CalculateSize(_repeated_completeCofigIds_codec);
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
          // Tag 18 is the packed form and tag 16 the one-value-per-tag form of field 2;
          // AddEntriesFrom reads either, so both encodings are accepted.
          case 18:
          case 16: {
            // Entries are appended, so merging into an instance that already holds ids adds to
            // them rather than replacing them.
            completeCofigIds_.AddEntriesFrom(input, _repeated_completeCofigIds_codec);
            CompleteCofigIdsFlag_ = true;
            break;
          }
        }
      }
    }
    /// <summary>
    /// Declared after the methods but initialized with the class's other static fields, before any
    /// instance method can run.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_completeCofigIds_codec = pb::FieldCodec.ForInt32(18);
  }

  /// <summary>请求 NPC 任务接口放弃</summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class ReqNpcTaskStop : pb::IMessage {
    /// <summary>
    /// Static parser shared by every caller; each parse starts from a new ReqNpcTaskStop.
    /// </summary>
    private static readonly pb::MessageParser<ReqNpcTaskStop> _parser = new pb::MessageParser<ReqNpcTaskStop>(() => new ReqNpcTaskStop());
    public static pb::MessageParser<ReqNpcTaskStop> Parser { get { return _parser; } }

    /// <summary>
    /// NpcId and ConfigId are fields 1 and 2, laid out exactly as in ReqNpcTaskEnd.
    /// </summary>
    public bool NpcIdFlag_ = false;
    private int npcId_;
    public bool ConfigIdFlag_ = false;
    private int configId_;

    public int NpcId {
      get { return npcId_; }
      set {
        npcId_ = value;
        NpcIdFlag_ = true;
      }
    }

    public int ConfigId {
      get { return configId_; }
      set {
        configId_ = value;
        ConfigIdFlag_ = true;
      }
    }

    /// <summary>
    /// Writes only the flagged fields, in field-number order.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (NpcIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(NpcId);
      }
      if (ConfigIdFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(ConfigId);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (NpcIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(NpcId);
      }
      if (ConfigIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
      }
      return size;
    }
    /// <summary>
    /// Reads fields 1 and 2 as int32 varints; other tags are skipped.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            NpcId = input.ReadInt32();
            NpcIdFlag_ = true;
            break;
          }
          case 16: {
            ConfigId = input.ReadInt32();
            ConfigIdFlag_ = true;
            break;
          }
        }
      }
    }
  }

  /// <summary>请求 NPC任务单个任务状态</summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class ReqNpcSigleTaskState : pb::IMessage {
    /// <summary>
    /// Static parser shared by every caller; each parse starts from a new ReqNpcSigleTaskState.
    /// </summary>
    private static readonly pb::MessageParser<ReqNpcSigleTaskState> _parser = new pb::MessageParser<ReqNpcSigleTaskState>(() => new ReqNpcSigleTaskState());
    public static pb::MessageParser<ReqNpcSigleTaskState> Parser { get { return _parser; } }

    /// <summary>
    /// TaskId is field 1; with the flag unset the message encodes to zero bytes.
    /// </summary>
    public bool TaskIdFlag_ = false;
    private int taskId_;

    public int TaskId {
      get { return taskId_; }
      set {
        taskId_ = value;
        TaskIdFlag_ = true;
      }
    }

    /// <summary>
    /// Tag 8 is field 1 as a varint.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (TaskIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(TaskId);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (TaskIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TaskId);
      }
      return size;
    }
    /// <summary>
    /// The last tag 8 in the input sets TaskId.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            TaskId = input.ReadInt32();
            TaskIdFlag_ = true;
            break;
          }
        }
      }
    }
  }

  /// <summary>返回&lt;/br&gt;
  /// NPC任务单个任务状态</summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class AckNpcSigleTaskState : pb::IMessage {
    /// <summary>
    /// Static parser shared by every caller; each parse starts from a new AckNpcSigleTaskState with
    /// no nested state.
    /// </summary>
    private static readonly pb::MessageParser<AckNpcSigleTaskState> _parser = new pb::MessageParser<AckNpcSigleTaskState>(() => new AckNpcSigleTaskState());
    public static pb::MessageParser<AckNpcSigleTaskState> Parser { get { return _parser; } }

    /// <summary>
    /// Holds one nested PBNpcTaskState message at field 1, null until it is assigned or read.
    /// </summary>
    public bool NpcTaskStateFlag_ = false;
    private PBNpcTaskState npcTaskState_;

    /// <summary>
    /// The setter stores the reference as given and flags it; later changes to that object show up
    /// in what WriteTo sends.
    /// </summary>
    public PBNpcTaskState NpcTaskState {
      get { return npcTaskState_; }
      set {
        npcTaskState_ = value;
        NpcTaskStateFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (NpcTaskStateFlag_) {
        // Tag 10 is field 1 with wire type 2; WriteMessage writes the nested message's length and
        // then its bytes.
        output.WriteRawTag(10);
        output.WriteMessage(NpcTaskState);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (NpcTaskStateFlag_) {
        // ComputeMessageSize counts the length prefix plus the nested bytes, and the 1 is the tag.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(NpcTaskState);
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
            // A nested instance is created only on the first occurrence, so a second tag 10 merges
            // into the same object instead of replacing it.
            if (npcTaskState_ == null) {
              npcTaskState_ = new PBNpcTaskState();
            }
            // ReadMessage reads the length prefix and limits the nested parse to exactly that many
            // bytes.
            input.ReadMessage(npcTaskState_);
            NpcTaskStateFlag_ = true;
            break;
          }
        }
      }
    }
  }

  /// <summary>返回&lt;/br&gt;
  /// NPC任务状态列表 7 返回</summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class AckNpcTaskStateList : pb::IMessage {
    /// <summary>
    /// Static parser shared by every caller; each parse starts from a new AckNpcTaskStateList with
    /// an empty list.
    /// </summary>
    private static readonly pb::MessageParser<AckNpcTaskStateList> _parser = new pb::MessageParser<AckNpcTaskStateList>(() => new AckNpcTaskStateList());
    public static pb::MessageParser<AckNpcTaskStateList> Parser { get { return _parser; } }

    /// <summary>
    /// The list of nested states is field 1 and the ReqContinue bool is field 2.
    /// </summary>
    public bool NpcTaskStatesFlag_ = false;
    private readonly pbc::RepeatedField<PBNpcTaskState> npcTaskStates_ = new pbc::RepeatedField<PBNpcTaskState>();
    public bool ReqContinueFlag_ = false;
    private bool reqContinue_;

    /// <summary>
    /// Reading the list property marks it present; if the list is empty, nothing is written for it.
    /// </summary>
    public pbc::RepeatedField<PBNpcTaskState> NpcTaskStates {
      get {
        NpcTaskStatesFlag_ = true;
        return npcTaskStates_; 
      }
    }

    public bool ReqContinue {
      get { return reqContinue_; }
      set {
        reqContinue_ = value;
        ReqContinueFlag_ = true;
      }
    }

    /// <summary>
    /// Each list entry is written as its own tag 10 record with a length prefix, ahead of the bool
    /// at tag 16.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (NpcTaskStatesFlag_) {
        npcTaskStates_.WriteTo(output, _repeated_npcTaskStates_codec);
      }
      if (ReqContinueFlag_) {
        output.WriteRawTag(16);
        output.WriteBool(ReqContinue);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (NpcTaskStatesFlag_) {
        // The codec sums, for each entry, one tag byte, the length varint and the entry's bytes.
        size += npcTaskStates_.CalculateSize(_repeated_npcTaskStates_codec);
      }
      if (ReqContinueFlag_) {
        // The bool costs one tag byte and one value byte.
        size += 1 + 1;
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
            // Each tag 10 holds one entry, which AddEntriesFrom parses with the nested message's
            // parser and appends to the list.
            npcTaskStates_.AddEntriesFrom(input, _repeated_npcTaskStates_codec);
            NpcTaskStatesFlag_ = true;
            break;
          }
          case 16: {
            // Tag 16 is field 2 as a varint bool; a repeat overwrites the earlier value.
            ReqContinue = input.ReadBool();
            ReqContinueFlag_ = true;
            break;
          }
        }
      }
    }
    /// <summary>
    /// The codec ties field 1 with wire type 2 to the nested message's parser for both reading and
    /// writing.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PBNpcTaskState> _repeated_npcTaskStates_codec = pb::FieldCodec.ForMessage(10, global::ProtoVO.PBNpcTaskState.Parser);
  }

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class ReqNpcTaskRest : pb::IMessage {
    /// <summary>
    /// Static parser shared by every caller; each parse starts from a new ReqNpcTaskRest.
    /// </summary>
    private static readonly pb::MessageParser<ReqNpcTaskRest> _parser = new pb::MessageParser<ReqNpcTaskRest>(() => new ReqNpcTaskRest());
    public static pb::MessageParser<ReqNpcTaskRest> Parser { get { return _parser; } }

    /// <summary>
    /// TaskId is the only field, at field number 1.
    /// </summary>
    public bool TaskIdFlag_ = false;
    private int taskId_;

    public int TaskId {
      get { return taskId_; }
      set {
        taskId_ = value;
        TaskIdFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (TaskIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(TaskId);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (TaskIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TaskId);
      }
      return size;
    }
    /// <summary>
    /// Reads field 1 and skips any other tag.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            TaskId = input.ReadInt32();
            TaskIdFlag_ = true;
            break;
          }
        }
      }
    }
  }

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class ReqNpcTaskAddToList : pb::IMessage {
    /// <summary>
    /// Static parser shared by every caller; each parse starts from a new ReqNpcTaskAddToList.
    /// </summary>
    private static readonly pb::MessageParser<ReqNpcTaskAddToList> _parser = new pb::MessageParser<ReqNpcTaskAddToList>(() => new ReqNpcTaskAddToList());
    public static pb::MessageParser<ReqNpcTaskAddToList> Parser { get { return _parser; } }

    /// <summary>
    /// Same single int32 at field 1 as ReqNpcTaskRest, so the two encodings are byte-identical for
    /// the same TaskId.
    /// </summary>
    public bool TaskIdFlag_ = false;
    private int taskId_;

    public int TaskId {
      get { return taskId_; }
      set {
        taskId_ = value;
        TaskIdFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (TaskIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(TaskId);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (TaskIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TaskId);
      }
      return size;
    }
    /// <summary>
    /// Reads field 1 and skips any other tag.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            TaskId = input.ReadInt32();
            TaskIdFlag_ = true;
            break;
          }
        }
      }
    }
  }

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class ReqNpcTaskCompletedList : pb::IMessage {
    /// <summary>
    /// Static parser shared by every caller; each parse starts from a new ReqNpcTaskCompletedList.
    /// </summary>
    private static readonly pb::MessageParser<ReqNpcTaskCompletedList> _parser = new pb::MessageParser<ReqNpcTaskCompletedList>(() => new ReqNpcTaskCompletedList());
    public static pb::MessageParser<ReqNpcTaskCompletedList> Parser { get { return _parser; } }

    public bool TypeFlag_ = false;
    private int type_;

    /// <summary>
    /// Type is sent as a plain int32 at field 1; the code here does not restrict its range.
    /// </summary>
    public int Type {
      get { return type_; }
      set {
        type_ = value;
        TypeFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (TypeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Type);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (TypeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      return size;
    }
    /// <summary>
    /// Reads field 1 and skips any other tag.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Type = input.ReadInt32();
            TypeFlag_ = true;
            break;
          }
        }
      }
    }
  }

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class AckNpcTaskCompletedList : pb::IMessage {
    /// <summary>
    /// Static parser shared by every caller; each parse starts from a new AckNpcTaskCompletedList.
    /// </summary>
    private static readonly pb::MessageParser<AckNpcTaskCompletedList> _parser = new pb::MessageParser<AckNpcTaskCompletedList>(() => new AckNpcTaskCompletedList());
    public static pb::MessageParser<AckNpcTaskCompletedList> Parser { get { return _parser; } }

    /// <summary>
    /// The id list is field 1; the readonly list is filled in place and never replaced.
    /// </summary>
    public bool CompleteTaskIdsFlag_ = false;
    private readonly pbc::RepeatedField<int> completeTaskIds_ = new pbc::RepeatedField<int>();

    /// <summary>
    /// Any read of this property flags the field, though an empty list still writes no bytes.
    /// </summary>
    public pbc::RepeatedField<int> CompleteTaskIds {
      get {
        CompleteTaskIdsFlag_ = true;
        return completeTaskIds_; 
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (CompleteTaskIdsFlag_) {
        // The codec's tag 10 is field 1 with wire type 2, so ids are written packed behind a
        // single tag and length.
        completeTaskIds_.WriteTo(output, _repeated_completeTaskIds_codec);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (CompleteTaskIdsFlag_) {
        size += completeTaskIds_.CalculateSize(_repeated_completeTaskIds_codec);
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
          // Tag 10 is the packed form and tag 8 the one-value-per-tag form; both are appended to
          // the list.
          case 10:
          case 8: {
            completeTaskIds_.AddEntriesFrom(input, _repeated_completeTaskIds_codec);
            CompleteTaskIdsFlag_ = true;
            break;
          }
        }
      }
    }
    /// <summary>
    /// For example, ids {2, 5} encode as tag, length 2, then 2 and 5: four bytes in all.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_completeTaskIds_codec = pb::FieldCodec.ForInt32(10);
  }

  /// <summary>请求 任务接取</summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class ReqTaskStart : pb::IMessage {
    /// <summary>
    /// Static parser shared by every caller; each parse starts from a new ReqTaskStart.
    /// </summary>
    private static readonly pb::MessageParser<ReqTaskStart> _parser = new pb::MessageParser<ReqTaskStart>(() => new ReqTaskStart());
    public static pb::MessageParser<ReqTaskStart> Parser { get { return _parser; } }

    /// <summary>
    /// TaskId at field 1 is the only field; if it is never set, the message is empty on the wire.
    /// </summary>
    public bool TaskIdFlag_ = false;
    private int taskId_;

    public int TaskId {
      get { return taskId_; }
      set {
        taskId_ = value;
        TaskIdFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (TaskIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(TaskId);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (TaskIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TaskId);
      }
      return size;
    }
    /// <summary>
    /// Reads field 1 and skips any other tag.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            TaskId = input.ReadInt32();
            TaskIdFlag_ = true;
            break;
          }
        }
      }
    }
  }

  /// <summary>返回&lt;/br&gt;
  /// 任务接取 2 返回</summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class AckTaskStart : pb::IMessage {
    /// <summary>
    /// Static parser shared by every caller; each parse starts from a new AckTaskStart.
    /// </summary>
    private static readonly pb::MessageParser<AckTaskStart> _parser = new pb::MessageParser<AckTaskStart>(() => new AckTaskStart());
    public static pb::MessageParser<AckTaskStart> Parser { get { return _parser; } }

    /// <summary>
    /// Same layout as ReqTaskStart, one int32 at field 1, so the bytes of one parse into the other.
    /// </summary>
    public bool TaskIdFlag_ = false;
    private int taskId_;

    public int TaskId {
      get { return taskId_; }
      set {
        taskId_ = value;
        TaskIdFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (TaskIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(TaskId);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (TaskIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TaskId);
      }
      return size;
    }
    /// <summary>
    /// Reads field 1, where the last tag 8 wins; other tags are skipped.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            TaskId = input.ReadInt32();
            TaskIdFlag_ = true;
            break;
          }
        }
      }
    }
  }
}

#endregion Designer generated code
