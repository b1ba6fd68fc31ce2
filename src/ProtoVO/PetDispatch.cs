/*
 * Message types that read and write the protobuf binary wire format through Google.Protobuf's
 * CodedOutputStream and CodedInputStream. There are two field-less messages, an entry of three
 * int32 fields, a reply that nests a list of those entries, and a request of three int32 fields.
 * Every scalar field pairs a private value with a public bool flag that its setter raises. WriteTo
 * and CalculateSize emit a field only while its flag is true, so an explicitly assigned zero is
 * still sent. CalculateSize must count exactly what WriteTo writes, because a nested entry's
 * length prefix comes from it.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace ProtoVO {

  /// <summary>
  ///伙伴派遣界面
  /// </summary>
  public sealed class ReqPetDispatchUi : pb::IMessage {
    /// <summary>
    /// Shared parser for this message; each parse builds a fresh instance through the factory in
    /// _parser and then fills it with MergeFrom.
    /// </summary>
    public static pb::MessageParser<ReqPetDispatchUi> Parser { get { return _parser; } }

    /// <summary>
    /// With no fields there is nothing to write, so the encoded form is zero bytes long, matching
    /// the zero returned by CalculateSize.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    /// <summary>
    /// Every tag read here is unknown and is skipped, so input carrying fields still parses into an
    /// empty instance; the loop ends when ReadTag returns 0 at the end of input.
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

    #region Nested types
    #endregion

    #region Fields
    /// <summary>
    /// Static and readonly so all parses share one parser, while the lambda gives every parse a new
    /// object, so parsed results never share state.
    /// </summary>
    private static readonly pb::MessageParser<ReqPetDispatchUi> _parser = new pb::MessageParser<ReqPetDispatchUi>(() => new ReqPetDispatchUi());
    #endregion
  }

  /// <summary>
  ///伙伴派遣信息
  /// </summary>
  public sealed class PBPetPetDispatchInfo : pb::IMessage {
    public static pb::MessageParser<PBPetPetDispatchInfo> Parser { get { return _parser; } }

    /// <summary>
    /// Assigning through the setter marks the field present even when the value is 0, unlike plain
    /// proto3, where a zero scalar is left off the wire.
    /// </summary>
    public int Pos {
      get { return pos_; }
      set {
      pos_ = value;
      PosFlag_ = true;
      }
    }
    /// <summary>
    /// Public, so callers can test presence after parsing, or clear it to drop the field from the
    /// next WriteTo without touching the stored value.
    /// </summary>
    public bool PosFlag_;
    private int pos_;

    public int PetId {
      get { return petId_; }
      set {
      petId_ = value;
      PetIdFlag_ = true;
      }
    }
    public bool PetIdFlag_;
    private int petId_;

    public int ConfigId {
      get { return configId_; }
      set {
      configId_ = value;
      ConfigIdFlag_ = true;
      }
    }
    public bool ConfigIdFlag_;
    private int configId_;

    /// <summary>
    /// Fields go out in ascending field-number order; each tag byte is the field number shifted
    /// left three bits plus wire type 0 for varint, so 8, 16 and 24 are fields 1, 2 and 3.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (PosFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Pos);
      }
      if (PetIdFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(PetId);
      }
      if (ConfigIdFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(ConfigId);
      }
    }

    /// <summary>
    /// Each present field costs one tag byte plus its varint length: Pos = 5 gives 1 + 1 = 2 bytes,
    /// PetId = 300 gives 1 + 2 = 3, and a negative int32 takes 1 + 10 = 11 because it is
    /// sign-extended to 64 bits.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (PosFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Pos);
      }
      if (PetIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PetId);
      }
      if (ConfigIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unknown tags are skipped rather than kept, so re-encoding a parsed entry drops any
          // field this class does not declare.
          default:
            input.SkipLastField();
            break;
          // The setter has already raised PosFlag_, so the assignment below only repeats it; a
          // later occurrence of tag 8 overwrites the earlier value.
          case 8: {
            Pos = input.ReadInt32();
            PosFlag_ = true;
            break;
          }
          case 16: {
            PetId = input.ReadInt32();
            PetIdFlag_ = true;
            break;
          }
          case 24: {
            ConfigId = input.ReadInt32();
            ConfigIdFlag_ = true;
            break;
          }
        }
      }
    }

    #region Nested types
    #endregion

    #region Fields
    private static readonly pb::MessageParser<PBPetPetDispatchInfo> _parser = new pb::MessageParser<PBPetPetDispatchInfo>(() => new PBPetPetDispatchInfo());
    #endregion
  }

  /// <summary>
  ///伙伴派遣界面信息
  /// </summary>
  public sealed class AckPetDispatchUi : pb::IMessage {
    public static pb::MessageParser<AckPetDispatchUi> Parser { get { return _parser; } }

    public int Second {
      get { return second_; }
      set {
      second_ = value;
      SecondFlag_ = true;
      }
    }
    public bool SecondFlag_;
    private int second_;

    public int UnlockNum {
      get { return unlockNum_; }
      set {
      unlockNum_ = value;
      UnlockNumFlag_ = true;
      }
    }
    public bool UnlockNumFlag_;
    private int unlockNum_;

    private readonly pbc::RepeatedField<global::ProtoVO.PBPetPetDispatchInfo> dispatchInfos_ = new pbc::RepeatedField<global::ProtoVO.PBPetPetDispatchInfo>();
    public pbc::RepeatedField<global::ProtoVO.PBPetPetDispatchInfo> DispatchInfos {
      // Reading this property, even just to count or iterate, raises DispatchInfosFlag_; an empty
      // list still writes nothing, since the repeated field emits one record per element.
      get { DispatchInfosFlag_ = true; return dispatchInfos_; }
    }
    public bool DispatchInfosFlag_;

    public int Status {
      get { return status_; }
      set {
      status_ = value;
      StatusFlag_ = true;
      }
    }
    public bool StatusFlag_;
    private int status_;

    public void WriteTo(pb::CodedOutputStream output) {
      if (SecondFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Second);
      }
      if (UnlockNumFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(UnlockNum);
      }
      // Each element is written as tag 26 (field 3, length-delimited), then its CalculateSize as a
      // length prefix, then its own WriteTo bytes, all through the codec declared below.
      if (DispatchInfosFlag_) {
        dispatchInfos_.WriteTo(output, _repeated_dispatchInfos_codec);
      }
      if (StatusFlag_) {
        // Status is field 4, written after the list, so the output keeps field numbers 1 to 4 in
        // order even though the list sits between scalars.
        output.WriteRawTag(32);
        output.WriteInt32(Status);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (SecondFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Second);
      }
      if (UnlockNumFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UnlockNum);
      }
      if (DispatchInfosFlag_) {
        // For two entries each holding only Pos = 1, each entry is 2 bytes, so each record is 1
        // tag + 1 length + 2 = 4 bytes and the list adds 8.
        size += dispatchInfos_.CalculateSize(_repeated_dispatchInfos_codec);
      }
      if (StatusFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Status);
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
            Second = input.ReadInt32();
            SecondFlag_ = true;
            break;
          }
          case 16: {
            UnlockNum = input.ReadInt32();
            UnlockNumFlag_ = true;
            break;
          }
          case 26: {
            // Entries are appended, not replaced, so merging into an instance that already holds
            // entries keeps the old ones ahead of the new.
            dispatchInfos_.AddEntriesFrom(input, _repeated_dispatchInfos_codec);
            DispatchInfosFlag_ = true;
            break;
          }
          case 32: {
            Status = input.ReadInt32();
            StatusFlag_ = true;
            break;
          }
        }
      }
    }

    #region Nested types
    #endregion

    #region Fields
    private static readonly pb::MessageParser<AckPetDispatchUi> _parser = new pb::MessageParser<AckPetDispatchUi>(() => new AckPetDispatchUi());
    /// <summary>
    /// Tag 26 here must match case 26 in MergeFrom; the nested parser decodes each length-delimited
    /// record into a new PBPetPetDispatchInfo.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PBPetPetDispatchInfo> _repeated_dispatchInfos_codec = pb::FieldCodec.ForMessage(26, global::ProtoVO.PBPetPetDispatchInfo.Parser);
    #endregion
  }

  /// <summary>
  ///伙伴派遣
  /// </summary>
  public sealed class ReqPetDispatch : pb::IMessage {
    public static pb::MessageParser<ReqPetDispatch> Parser { get { return _parser; } }

    /// <summary>
    /// Op, Pos and PetId use tags 8, 16 and 24, so Pos and PetId sit one field later than in
    /// PBPetPetDispatchInfo and the two types cannot stand in for each other on the wire.
    /// </summary>
    public int Op {
      get { return op_; }
      set {
      op_ = value;
      OpFlag_ = true;
      }
    }
    public bool OpFlag_;
    private int op_;

    public int Pos {
      get { return pos_; }
      set {
      pos_ = value;
      PosFlag_ = true;
      }
    }
    public bool PosFlag_;
    private int pos_;

    public int PetId {
      get { return petId_; }
      set {
      petId_ = value;
      PetIdFlag_ = true;
      }
    }
    public bool PetIdFlag_;
    private int petId_;

    public void WriteTo(pb::CodedOutputStream output) {
      if (OpFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Op);
      }
      if (PosFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Pos);
      }
      if (PetIdFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(PetId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (OpFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Op);
      }
      if (PosFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Pos);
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
            Op = input.ReadInt32();
            OpFlag_ = true;
            break;
          }
          case 16: {
            Pos = input.ReadInt32();
            PosFlag_ = true;
            break;
          }
          case 24: {
            PetId = input.ReadInt32();
            PetIdFlag_ = true;
            break;
          }
        }
      }
    }

    #region Nested types
    #endregion

    #region Fields
    private static readonly pb::MessageParser<ReqPetDispatch> _parser = new pb::MessageParser<ReqPetDispatch>(() => new ReqPetDispatch());
    #endregion
  }

  /// <summary>
  ///伙伴派遣奖励
  /// </summary>
  public sealed class ReqPetDispatchReward : pb::IMessage {
    /// <summary>
    /// Like ReqPetDispatchUi, this message has no fields, so its encoding is empty and MergeFrom
    /// discards whatever it reads.
    /// </summary>
    public static pb::MessageParser<ReqPetDispatchReward> Parser { get { return _parser; } }

    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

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

    #region Nested types
    #endregion

    #region Fields
    private static readonly pb::MessageParser<ReqPetDispatchReward> _parser = new pb::MessageParser<ReqPetDispatchReward>(() => new ReqPetDispatchReward());
    #endregion
  }

}
