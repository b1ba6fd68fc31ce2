/*
 * Defines protobuf wire messages for task and pet requests and replies, each implementing
 * pb::IMessage through WriteTo, CalculateSize and MergeFrom, plus a static Parser. Every field has
 * a public presence flag: scalar setters and repeated-field getters raise it, and WriteTo and
 * CalculateSize emit only flagged fields, so a zero or false value is still sent once assigned.
 * CalculateSize must count exactly the bytes WriteTo produces, because an enclosing message's
 * length prefix relies on it. MergeFrom reads tags until the stream returns 0. It routes known
 * tags through the same setters or lists, so decoding raises flags too, and it skips all other
 * tags.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {
#region Messages
/// <summary>
///任务结束
/// </summary>
public sealed class ReqTaskEnd : pb::IMessage {
  /// <summary>
  /// The parser's factory builds a fresh ReqTaskEnd for each parse, so decoded messages never share
  /// state.
  /// </summary>
  private static readonly pb::MessageParser<ReqTaskEnd> _parser = new pb::MessageParser<ReqTaskEnd>(() => new ReqTaskEnd());
  public static pb::MessageParser<ReqTaskEnd> Parser { get { return _parser; } }
  
  /// <summary>
  /// Presence flag for TaskId. WriteTo and CalculateSize test this flag, not the value. It is
  /// public, so a caller can clear it to drop the field from the next write.
  /// </summary>
  public bool TaskIdFlag_ = false;
  private int taskId_;
  public int TaskId {
    get { return taskId_; }
    // Assigning any value, including 0, raises the flag. A task id of 0 is therefore encoded
    // instead of being left out as a default.
    set {
      taskId_ = value;
      TaskIdFlag_ = true;
    }
  }
  public void WriteTo(pb::CodedOutputStream output) {
    if (TaskIdFlag_) {
      // Tag 8 is field 1 with varint wire type, since (1 << 3) | 0 = 8.
      output.WriteRawTag(8);
      output.WriteInt32(TaskId);
    }
  }

  /// <summary>
  /// Must mirror WriteTo field for field. An unflagged message gives 0, which is a valid empty
  /// message.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (TaskIdFlag_) {
      // One tag byte plus the varint length. For example, TaskId 5 gives 1 + 1 = 2, TaskId 300
      // gives 1 + 2 = 3, and any negative id gives 1 + 10 = 11, since negatives are sign-extended
      // to 64 bits.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(TaskId);
    }
    return size;
  }

  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop. Fields may arrive in any
    // order.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unknown tags are consumed and discarded, so a newer sender's extra fields do not break
          // decoding, but they are lost on re-encode.
          input.SkipLastField();
          break;
        case 8: {
          // Goes through the setter, so the flag is raised. If tag 8 appears twice, the last value
          // wins.
          TaskId = input.ReadInt32();
          break;
        }
      }
    }
  }
}

/// <summary>
///任务信息
/// </summary>
public sealed class ReqTaskInfo : pb::IMessage {
  /// <summary>
  /// Request with no fields. Its encoded form is zero bytes.
  /// </summary>
  private static readonly pb::MessageParser<ReqTaskInfo> _parser = new pb::MessageParser<ReqTaskInfo>(() => new ReqTaskInfo());
  public static pb::MessageParser<ReqTaskInfo> Parser { get { return _parser; } }
  
  /// <summary>
  /// Writes nothing, matching CalculateSize's 0.
  /// </summary>
  public void WriteTo(pb::CodedOutputStream output) {
  }

  public int CalculateSize() {
    int size = 0;
    return size;
  }

  /// <summary>
  /// Every tag hits the default branch, so any payload is read through and ignored.
  /// </summary>
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
      }
    }
  }
}

public sealed class AckTaskInfo : pb::IMessage {
  private static readonly pb::MessageParser<AckTaskInfo> _parser = new pb::MessageParser<AckTaskInfo>(() => new AckTaskInfo());
  public static pb::MessageParser<AckTaskInfo> Parser { get { return _parser; } }
  
  /// <summary>
  /// The repeated fields are readonly and created with the object, so they are never null. Decoding
  /// appends to them rather than replacing them.
  /// </summary>
  private readonly pbc::RepeatedField<int> completeTaskTeamIds_ = new pbc::RepeatedField<int>();
  public bool CompleteTaskTeamIdsFlag_ = false;
  public pbc::RepeatedField<int> CompleteTaskTeamIds {
    // Any access raises the flag, even a read. Encoding an empty list still costs nothing, because
    // RepeatedField writes no bytes for zero elements.
    get { CompleteTaskTeamIdsFlag_ = true; return completeTaskTeamIds_; }
  }

  private readonly pbc::RepeatedField<int> completeTaskIds_ = new pbc::RepeatedField<int>();
  public bool CompleteTaskIdsFlag_ = false;
  public pbc::RepeatedField<int> CompleteTaskIds {
    get { CompleteTaskIdsFlag_ = true; return completeTaskIds_; }
  }

  private readonly pbc::RepeatedField<int> doingTaskTeamIds_ = new pbc::RepeatedField<int>();
  public bool DoingTaskTeamIdsFlag_ = false;
  public pbc::RepeatedField<int> DoingTaskTeamIds {
    get { DoingTaskTeamIdsFlag_ = true; return doingTaskTeamIds_; }
  }
  /// <summary>
  /// Fields are written in ascending field number: 1, 2, 3.
  /// </summary>
  public void WriteTo(pb::CodedOutputStream output) {
    if (CompleteTaskTeamIdsFlag_) {
      completeTaskTeamIds_.WriteTo(output, _repeated_completeTaskTeamIds_codec);
    }
    if (CompleteTaskIdsFlag_) {
      completeTaskIds_.WriteTo(output, _repeated_completeTaskIds_codec);
    }
    if (DoingTaskTeamIdsFlag_) {
      doingTaskTeamIds_.WriteTo(output, _repeated_doingTaskTeamIds_codec);
    }
  }

  /// <summary>
  /// Tag 10 is field 1 with wire type 2. For an int32 codec this means packed encoding: one
  /// length-prefixed block of varints.
  /// </summary>
  private static readonly pb::FieldCodec<int> _repeated_completeTaskTeamIds_codec
      = pb::FieldCodec.ForInt32(10);
  private static readonly pb::FieldCodec<int> _repeated_completeTaskIds_codec
      = pb::FieldCodec.ForInt32(18);
  private static readonly pb::FieldCodec<int> _repeated_doingTaskTeamIds_codec
      = pb::FieldCodec.ForInt32(26);
  /// <summary>
  /// Each list adds its own encoded size. An empty list adds 0, even when flagged.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (CompleteTaskTeamIdsFlag_) {
      size += completeTaskTeamIds_.CalculateSize(_repeated_completeTaskTeamIds_codec);
    }
    if (CompleteTaskIdsFlag_) {
      size += completeTaskIds_.CalculateSize(_repeated_completeTaskIds_codec);
    }
    if (DoingTaskTeamIdsFlag_) {
      size += doingTaskTeamIds_.CalculateSize(_repeated_doingTaskTeamIds_codec);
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
        // Both packed (10) and unpacked (8) forms of field 1 are accepted. AddEntriesFrom reads a
        // whole packed block, or a single varint for tag 8.
        case 10: 
        case 8: {
          completeTaskTeamIds_.AddEntriesFrom(input, _repeated_completeTaskTeamIds_codec);
          // Set after appending. A packed block with zero entries still marks the field present.
          CompleteTaskTeamIdsFlag_ = true;
          break;
        }
        // Field 2 in packed (18) or unpacked (16) form.
        case 18:
        case 16: {
          completeTaskIds_.AddEntriesFrom(input, _repeated_completeTaskIds_codec);
          CompleteTaskIdsFlag_ = true;
          break;
        }
        // Field 3 in packed (26) or unpacked (24) form.
        case 26:
        case 24: {
          doingTaskTeamIds_.AddEntriesFrom(input, _repeated_doingTaskTeamIds_codec);
          DoingTaskTeamIdsFlag_ = true;
          break;
        }
      }
    }
  }
}

/// <summary>
///检测能否做任务
/// </summary>
public sealed class ReqTaskRest : pb::IMessage {
  private static readonly pb::MessageParser<ReqTaskRest> _parser = new pb::MessageParser<ReqTaskRest>(() => new ReqTaskRest());
  public static pb::MessageParser<ReqTaskRest> Parser { get { return _parser; } }
  
  /// <summary>
  /// Same presence pattern as ReqTaskEnd. The two fields are flagged independently, so either one
  /// can be sent alone.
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

  public bool TaskTeamIdFlag_ = false;
  private int taskTeamId_;
  public int TaskTeamId {
    get { return taskTeamId_; }
    set {
      taskTeamId_ = value;
      TaskTeamIdFlag_ = true;
    }
  }
  public void WriteTo(pb::CodedOutputStream output) {
    if (TaskIdFlag_) {
      output.WriteRawTag(8);
      output.WriteInt32(TaskId);
    }
    if (TaskTeamIdFlag_) {
      // Tag 16 is field 2 varint, (2 << 3) | 0.
      output.WriteRawTag(16);
      output.WriteInt32(TaskTeamId);
    }
  }

  /// <summary>
  /// With both flags set, for example TaskId 10 and TaskTeamId 200, the result is (1 + 1) + (1 + 2)
  /// = 5 bytes.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (TaskIdFlag_) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(TaskId);
    }
    if (TaskTeamIdFlag_) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(TaskTeamId);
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
          // Goes through the setter, so TaskTeamIdFlag_ is raised when field 2 is decoded.
          TaskTeamId = input.ReadInt32();
          break;
        }
      }
    }
  }
}

public sealed class AckTaskCanDo : pb::IMessage {
  private static readonly pb::MessageParser<AckTaskCanDo> _parser = new pb::MessageParser<AckTaskCanDo>(() => new AckTaskCanDo());
  public static pb::MessageParser<AckTaskCanDo> Parser { get { return _parser; } }
  
  /// <summary>
  /// Elements are nested messages. Each is written as its own length-delimited record under tag 10.
  /// </summary>
  private readonly pbc::RepeatedField<PBDoingTask> doingTasks_ = new pbc::RepeatedField<PBDoingTask>();
  public bool DoingTasksFlag_ = false;
  public pbc::RepeatedField<PBDoingTask> DoingTasks {
    get { DoingTasksFlag_ = true; return doingTasks_; }
  }

  private readonly pbc::RepeatedField<PBTaskTA> canCatchTasks_ = new pbc::RepeatedField<PBTaskTA>();
  public bool CanCatchTasksFlag_ = false;
  /// <summary>
  /// The getter flags CanCatchTasks on access, as with the other lists.
  /// </summary>
  public pbc::RepeatedField<PBTaskTA> CanCatchTasks {
    get { CanCatchTasksFlag_ = true; return canCatchTasks_; }
  }

  private readonly pbc::RepeatedField<int> completeTaskTeamList_ = new pbc::RepeatedField<int>();
  public bool CompleteTaskTeamListFlag_ = false;
  public pbc::RepeatedField<int> CompleteTaskTeamList {
    get { CompleteTaskTeamListFlag_ = true; return completeTaskTeamList_; }
  }
  public void WriteTo(pb::CodedOutputStream output) {
    if (DoingTasksFlag_) {
      doingTasks_.WriteTo(output, _repeated_doingTasks_codec);
    }
    if (CanCatchTasksFlag_) {
      canCatchTasks_.WriteTo(output, _repeated_canCatchTasks_codec);
    }
    if (CompleteTaskTeamListFlag_) {
      completeTaskTeamList_.WriteTo(output, _repeated_completeTaskTeamList_codec);
    }
  }

  /// <summary>
  /// ForMessage writes each element as tag plus length prefix plus body. The prefix comes from that
  /// element's CalculateSize.
  /// </summary>
  private static readonly pb::FieldCodec<PBDoingTask> _repeated_doingTasks_codec
      = pb::FieldCodec.ForMessage(10, PBDoingTask.Parser);
  private static readonly pb::FieldCodec<PBTaskTA> _repeated_canCatchTasks_codec
      = pb::FieldCodec.ForMessage(18, PBTaskTA.Parser);
  private static readonly pb::FieldCodec<int> _repeated_completeTaskTeamList_codec
      = pb::FieldCodec.ForInt32(26);
  /// <summary>
  /// For nested lists, each element's size includes its tag and length prefix, as computed by the
  /// codec.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (DoingTasksFlag_) {
      size += doingTasks_.CalculateSize(_repeated_doingTasks_codec);
    }
    if (CanCatchTasksFlag_) {
      size += canCatchTasks_.CalculateSize(_repeated_canCatchTasks_codec);
    }
    if (CompleteTaskTeamListFlag_) {
      size += completeTaskTeamList_.CalculateSize(_repeated_completeTaskTeamList_codec);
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
        // Message lists accept only the length-delimited tag, because embedded messages cannot be
        // packed.
        case 10: {
          doingTasks_.AddEntriesFrom(input, _repeated_doingTasks_codec);
          DoingTasksFlag_ = true;
          break;
        }
        case 18: {
          canCatchTasks_.AddEntriesFrom(input, _repeated_canCatchTasks_codec);
          CanCatchTasksFlag_ = true;
          break;
        }
        // The int list takes field 3 either unpacked (24) or packed (26).
        case 24:
        case 26: {
          completeTaskTeamList_.AddEntriesFrom(input, _repeated_completeTaskTeamList_codec);
          CompleteTaskTeamListFlag_ = true;
          break;
        }
      }
    }
  }
}

/// <summary>
///显示任务
/// </summary>
public sealed class ReqTaskShow : pb::IMessage {
  private static readonly pb::MessageParser<ReqTaskShow> _parser = new pb::MessageParser<ReqTaskShow>(() => new ReqTaskShow());
  public static pb::MessageParser<ReqTaskShow> Parser { get { return _parser; } }
  
  public bool TaskIdFlag_ = false;
  private int taskId_;
  public int TaskId {
    get { return taskId_; }
    set {
      taskId_ = value;
      TaskIdFlag_ = true;
    }
  }

  public bool IsShowFlag_ = false;
  private bool isShow_;
  /// <summary>
  /// Setting false still raises IsShowFlag_, so an explicit hide is transmitted.
  /// </summary>
  public bool IsShow {
    get { return isShow_; }
    set {
      isShow_ = value;
      IsShowFlag_ = true;
    }
  }
  public void WriteTo(pb::CodedOutputStream output) {
    if (TaskIdFlag_) {
      output.WriteRawTag(8);
      output.WriteInt32(TaskId);
    }
    if (IsShowFlag_) {
      output.WriteRawTag(16);
      output.WriteBool(IsShow);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (TaskIdFlag_) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(TaskId);
    }
    if (IsShowFlag_) {
      // A bool is always one varint byte (0 or 1) after a one-byte tag, so 2 bytes in total.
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
        case 8: {
          TaskId = input.ReadInt32();
          break;
        }
        case 16: {
          // The setter raises IsShowFlag_. A later duplicate tag overwrites the earlier value.
          IsShow = input.ReadBool();
          break;
        }
      }
    }
  }
}

/// <summary>
///宠物状态
/// </summary>
public sealed class ReqPetTour : pb::IMessage {
  private static readonly pb::MessageParser<ReqPetTour> _parser = new pb::MessageParser<ReqPetTour>(() => new ReqPetTour());
  public static pb::MessageParser<ReqPetTour> Parser { get { return _parser; } }
  
  /// <summary>
  ///宠物唯一ID
  /// </summary>
  public bool PetIdFlag_ = false;
  /// <summary>
  /// The doc comment above sits on the flag. PetId is the value that flag guards, and it is field 1
  /// on the wire.
  /// </summary>
  private int petId_;
  public int PetId {
    get { return petId_; }
    set {
      petId_ = value;
      PetIdFlag_ = true;
    }
  }
  public void WriteTo(pb::CodedOutputStream output) {
    if (PetIdFlag_) {
      output.WriteRawTag(8);
      output.WriteInt32(PetId);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (PetIdFlag_) {
      // For example, PetId 1000 needs two varint bytes, so the total is 3.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(PetId);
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
          PetId = input.ReadInt32();
          break;
        }
      }
    }
  }
}

/// <summary>
///派遣宠物
/// </summary>
public sealed class AckPetTourList : pb::IMessage {
  private static readonly pb::MessageParser<AckPetTourList> _parser = new pb::MessageParser<AckPetTourList>(() => new AckPetTourList());
  public static pb::MessageParser<AckPetTourList> Parser { get { return _parser; } }
  
  /// <summary>
  /// Nested PBPetTourInfo records go in field 1, one length-delimited entry per element.
  /// </summary>
  private readonly pbc::RepeatedField<PBPetTourInfo> petTourInfos_ = new pbc::RepeatedField<PBPetTourInfo>();
  public bool PetTourInfosFlag_ = false;
  public pbc::RepeatedField<PBPetTourInfo> PetTourInfos {
    get { PetTourInfosFlag_ = true; return petTourInfos_; }
  }
  /// <summary>
  /// Written only if PetTourInfos was touched. An untouched list is omitted, and a touched empty
  /// list writes no bytes.
  /// </summary>
  public void WriteTo(pb::CodedOutputStream output) {
    if (PetTourInfosFlag_) {
      petTourInfos_.WriteTo(output, _repeated_petTourInfos_codec);
    }
  }

  private static readonly pb::FieldCodec<PBPetTourInfo> _repeated_petTourInfos_codec
      = pb::FieldCodec.ForMessage(10, PBPetTourInfo.Parser);
  public int CalculateSize() {
    int size = 0;
    if (PetTourInfosFlag_) {
      size += petTourInfos_.CalculateSize(_repeated_petTourInfos_codec);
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
          petTourInfos_.AddEntriesFrom(input, _repeated_petTourInfos_codec);
          // Merging several messages, or repeated tag-10 records, keeps appending entries. Nothing
          // clears the list first.
          PetTourInfosFlag_ = true;
          break;
        }
      }
    }
  }
}

/// <summary>
///宠物转换
/// </summary>
public sealed class ReqPetTrans : pb::IMessage {
  private static readonly pb::MessageParser<ReqPetTrans> _parser = new pb::MessageParser<ReqPetTrans>(() => new ReqPetTrans());
  public static pb::MessageParser<ReqPetTrans> Parser { get { return _parser; } }
  
  public bool PetIdFlag_ = false;
  private int petId_;
  public int PetId {
    get { return petId_; }
    set {
      petId_ = value;
      PetIdFlag_ = true;
    }
  }

  /// <summary>
  /// Second pet id, carried in field 2. It has its own flag, so it can be sent without PetId.
  /// </summary>
  public bool PetId4MaleifeiyaFlag_ = false;
  private int petId4Maleifeiya_;
  public int PetId4Maleifeiya {
    get { return petId4Maleifeiya_; }
    set {
      petId4Maleifeiya_ = value;
      PetId4MaleifeiyaFlag_ = true;
    }
  }
  public void WriteTo(pb::CodedOutputStream output) {
    if (PetIdFlag_) {
      output.WriteRawTag(8);
      output.WriteInt32(PetId);
    }
    if (PetId4MaleifeiyaFlag_) {
      output.WriteRawTag(16);
      // Field 2 varint, written after field 1 to keep ascending order.
      output.WriteInt32(PetId4Maleifeiya);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (PetIdFlag_) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(PetId);
    }
    if (PetId4MaleifeiyaFlag_) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(PetId4Maleifeiya);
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
          PetId = input.ReadInt32();
          break;
        }
        case 16: {
          PetId4Maleifeiya = input.ReadInt32();
          break;
        }
      }
    }
  }
}

/// <summary>
///宠物喂食物
/// </summary>
public sealed class ReqPetEatItem : pb::IMessage {
  private static readonly pb::MessageParser<ReqPetEatItem> _parser = new pb::MessageParser<ReqPetEatItem>(() => new ReqPetEatItem());
  public static pb::MessageParser<ReqPetEatItem> Parser { get { return _parser; } }
  
  /// <summary>
  /// Here ItemIndex is field 1 and PetId is field 2, the reverse of ReqPetTrans. Swapping them
  /// would change the bytes either peer expects.
  /// </summary>
  public bool ItemIndexFlag_ = false;
  private int itemIndex_;
  public int ItemIndex {
    get { return itemIndex_; }
    set {
      itemIndex_ = value;
      ItemIndexFlag_ = true;
    }
  }

  public bool PetIdFlag_ = false;
  private int petId_;
  public int PetId {
    get { return petId_; }
    set {
      petId_ = value;
      PetIdFlag_ = true;
    }
  }
  public void WriteTo(pb::CodedOutputStream output) {
    if (ItemIndexFlag_) {
      output.WriteRawTag(8);
      output.WriteInt32(ItemIndex);
    }
    if (PetIdFlag_) {
      output.WriteRawTag(16);
      output.WriteInt32(PetId);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (ItemIndexFlag_) {
      // For example, ItemIndex 3 and PetId 42 give (1 + 1) + (1 + 1) = 4 bytes.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ItemIndex);
    }
    if (PetIdFlag_) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(PetId);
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
          ItemIndex = input.ReadInt32();
          break;
        }
        case 16: {
          PetId = input.ReadInt32();
          break;
        }
      }
    }
  }
}

/// <summary>
///宠物喂灵石
/// </summary>
public sealed class ReqPetLingshi : pb::IMessage {
  /// <summary>
  /// Its field layout is identical to ReqPetEatItem, so equal values encode to identical bytes.
  /// Which message is meant must be known from outside the payload.
  /// </summary>
  private static readonly pb::MessageParser<ReqPetLingshi> _parser = new pb::MessageParser<ReqPetLingshi>(() => new ReqPetLingshi());
  public static pb::MessageParser<ReqPetLingshi> Parser { get { return _parser; } }
  
  public bool ItemIndexFlag_ = false;
  private int itemIndex_;
  public int ItemIndex {
    get { return itemIndex_; }
    set {
      itemIndex_ = value;
      ItemIndexFlag_ = true;
    }
  }

  public bool PetIdFlag_ = false;
  private int petId_;
  public int PetId {
    get { return petId_; }
    set {
      petId_ = value;
      PetIdFlag_ = true;
    }
  }
  public void WriteTo(pb::CodedOutputStream output) {
    if (ItemIndexFlag_) {
      output.WriteRawTag(8);
      output.WriteInt32(ItemIndex);
    }
    if (PetIdFlag_) {
      output.WriteRawTag(16);
      output.WriteInt32(PetId);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (ItemIndexFlag_) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ItemIndex);
    }
    if (PetIdFlag_) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(PetId);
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
          ItemIndex = input.ReadInt32();
          break;
        }
        case 16: {
          PetId = input.ReadInt32();
          break;
        }
      }
    }
  }
}

/// <summary>
///宠物蓝宠兑换需求
/// </summary>
public sealed class ReqPetBlueReplaceNeed : pb::IMessage {
  private static readonly pb::MessageParser<ReqPetBlueReplaceNeed> _parser = new pb::MessageParser<ReqPetBlueReplaceNeed>(() => new ReqPetBlueReplaceNeed());
  public static pb::MessageParser<ReqPetBlueReplaceNeed> Parser { get { return _parser; } }
  
  /// <summary>
  /// Single pet id in field 1, flagged like the other scalars.
  /// </summary>
  public bool PetIdFlag_ = false;
  private int petId_;
  public int PetId {
    get { return petId_; }
    set {
      petId_ = value;
      PetIdFlag_ = true;
    }
  }
  public void WriteTo(pb::CodedOutputStream output) {
    if (PetIdFlag_) {
      output.WriteRawTag(8);
      output.WriteInt32(PetId);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (PetIdFlag_) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(PetId);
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
          PetId = input.ReadInt32();
          break;
        }
      }
    }
  }
}

public sealed class AckPetBlueReplaceNeed : pb::IMessage {
  private static readonly pb::MessageParser<AckPetBlueReplaceNeed> _parser = new pb::MessageParser<AckPetBlueReplaceNeed>(() => new AckPetBlueReplaceNeed());
  public static pb::MessageParser<AckPetBlueReplaceNeed> Parser { get { return _parser; } }
  
  /// <summary>
  ///需要钻石
  /// </summary>
  public bool NeedDiamondFlag_ = false;
  /// <summary>
  /// Diamond count in field 1. A negative value would still encode, in 10 varint bytes plus a tag.
  /// </summary>
  private int needDiamond_;
  public int NeedDiamond {
    get { return needDiamond_; }
    set {
      needDiamond_ = value;
      NeedDiamondFlag_ = true;
    }
  }
  public void WriteTo(pb::CodedOutputStream output) {
    if (NeedDiamondFlag_) {
      output.WriteRawTag(8);
      output.WriteInt32(NeedDiamond);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (NeedDiamondFlag_) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(NeedDiamond);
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
          // Goes through the setter, so NeedDiamondFlag_ is raised even when the decoded count is
          // 0.
          NeedDiamond = input.ReadInt32();
          break;
        }
      }
    }
  }
}

/// <summary>
///宠物进化需求
/// </summary>
public sealed class ReqPetEvolutionNeed : pb::IMessage {
  private static readonly pb::MessageParser<ReqPetEvolutionNeed> _parser = new pb::MessageParser<ReqPetEvolutionNeed>(() => new ReqPetEvolutionNeed());
  public static pb::MessageParser<ReqPetEvolutionNeed> Parser { get { return _parser; } }
  
  /// <summary>
  /// EvolutionId is field 1 and PetId is field 2. Both are optional on the wire through their
  /// flags.
  /// </summary>
  public bool EvolutionIdFlag_ = false;
  private int evolutionId_;
  public int EvolutionId {
    get { return evolutionId_; }
    set {
      evolutionId_ = value;
      EvolutionIdFlag_ = true;
    }
  }

  public bool PetIdFlag_ = false;
  private int petId_;
  public int PetId {
    get { return petId_; }
    set {
      petId_ = value;
      PetIdFlag_ = true;
    }
  }
  public void WriteTo(pb::CodedOutputStream output) {
    if (EvolutionIdFlag_) {
      output.WriteRawTag(8);
      output.WriteInt32(EvolutionId);
    }
    if (PetIdFlag_) {
      output.WriteRawTag(16);
      output.WriteInt32(PetId);
    }
  }

  /// <summary>
  /// Unset fields add nothing, so a request with only PetId 7 measures 2 bytes.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (EvolutionIdFlag_) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(EvolutionId);
    }
    if (PetIdFlag_) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(PetId);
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
          EvolutionId = input.ReadInt32();
          break;
        }
        case 16: {
          PetId = input.ReadInt32();
          break;
        }
      }
    }
  }
}

public sealed class AckPetEvolutionNeed : pb::IMessage {
  private static readonly pb::MessageParser<AckPetEvolutionNeed> _parser = new pb::MessageParser<AckPetEvolutionNeed>(() => new AckPetEvolutionNeed());
  public static pb::MessageParser<AckPetEvolutionNeed> Parser { get { return _parser; } }
  
  /// <summary>
  ///需要钻石
  /// </summary>
  public bool NeedDiamondFlag_ = false;
  /// <summary>
  /// Field 1 varint, sharing its layout with AckPetBlueReplaceNeed.
  /// </summary>
  private int needDiamond_;
  public int NeedDiamond {
    get { return needDiamond_; }
    set {
      needDiamond_ = value;
      NeedDiamondFlag_ = true;
    }
  }
  public void WriteTo(pb::CodedOutputStream output) {
    if (NeedDiamondFlag_) {
      output.WriteRawTag(8);
      output.WriteInt32(NeedDiamond);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (NeedDiamondFlag_) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(NeedDiamond);
    }
    return size;
  }

  /// <summary>
  /// Same decode loop as the other single-field replies: tag 8 fills NeedDiamond, and every other
  /// tag is skipped.
  /// </summary>
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          NeedDiamond = input.ReadInt32();
          break;
        }
      }
    }
  }
}

#endregion
}
#endregion Designer generated code
