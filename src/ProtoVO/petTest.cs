/*
 * Serializes and parses a set of Protocol Buffers messages with Google.Protobuf coded streams. The
 * messages are request and acknowledgement pairs that carry int32 fields, plus record types that
 * nest a PBPet or hold a list of PBPetTestRecord. Every field keeps a public bool beside its
 * private value. A property setter or a successful read turns that bool on, and WriteTo and
 * CalculateSize emit only fields whose bool is on, so an explicitly set zero is still sent.
 * MergeFrom reads tags until ReadTag returns 0, stores known fields and skips the rest, and each
 * class's static Parser builds a fresh instance to merge into.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

  #region Messages
  /// <summary>
  /// 上阵
  /// </summary>
  public sealed class ReqPetTestUse : pb::IMessage {
    /// <summary>
    /// Presence marker for Type. It is public, so a caller can set it false to leave Type off the
    /// wire while the stored value stays in place.
    /// </summary>
    public bool TypeFlag_;
    private int type_;
    public bool PositionFlag_;
    private int position_;
    public bool LendPidFlag_;
    private int lendPid_;
    public bool PetIdFlag_;
    private int petId_;
    /// <summary>
    /// Exposes the shared parser declared at the bottom of the class. Parsing through it always
    /// starts from a new, empty instance.
    /// </summary>
    public static pb::MessageParser<ReqPetTestUse> Parser { get { return _parser; } }

    /// <summary>
    /// Setting Type, even to 0, marks it present. Reading it never changes the flag, and an unset
    /// Type reads as 0.
    /// </summary>
    public int Type {
      get { return type_; }
      set {
        type_ = value;
        TypeFlag_ = true;
      }
    }

    public int Position {
      get { return position_; }
      set {
        position_ = value;
        PositionFlag_ = true;
      }
    }

    public int LendPid {
      get { return lendPid_; }
      set {
        lendPid_ = value;
        LendPidFlag_ = true;
      }
    }

    public int PetId {
      get { return petId_; }
      set {
        petId_ = value;
        PetIdFlag_ = true;
      }
    }

    /// <summary>
    /// Writes present fields in ascending field-number order. Each raw tag is the field number
    /// shifted left three bits with wire type 0 (varint), so 8, 16, 24 and 32 are fields 1 to 4.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (TypeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Type);
      }
      if (PositionFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Position);
      }
      if (LendPidFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(LendPid);
      }
      if (PetIdFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(PetId);
      }
    }

    /// <summary>
    /// Must agree byte for byte with WriteTo. Each present field costs one tag byte plus its
    /// varint. For example, Position = 300 needs two varint bytes, giving 3. A negative int32 is
    /// sign-extended to ten bytes, giving 11.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (TypeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      if (PositionFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Position);
      }
      if (LendPidFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LendPid);
      }
      if (PetIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PetId);
      }
      return size;
    }

    /// <summary>
    /// Merges into the current values rather than clearing them. Fields absent from the input keep
    /// what they had, and a field that appears twice ends with its last value.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unknown tags are skipped and not kept, so they are lost if the message is written
          // again. This includes a known field number sent with another wire type, such as tag 10
          // for field 1.
          default:
            input.SkipLastField();
            break;
          case 8: {
            Type = input.ReadInt32();
            TypeFlag_ = true;
            break;
          }
          case 16: {
            Position = input.ReadInt32();
            PositionFlag_ = true;
            break;
          }
          case 24: {
            LendPid = input.ReadInt32();
            LendPidFlag_ = true;
            break;
          }
          case 32: {
            PetId = input.ReadInt32();
            PetIdFlag_ = true;
            break;
          }
        }
      }
    }

    public ReqPetTestUse() {
    }

    /// <summary>
    /// The factory returns a new empty message. MessageParser merges the input bytes into that
    /// object and returns it.
    /// </summary>
    private static readonly pb::MessageParser<ReqPetTestUse> _parser = new pb::MessageParser<ReqPetTestUse>(() => new ReqPetTestUse());
  }

  /// <summary>
  /// 上阵
  /// </summary>
  public sealed class AckPetTestUse : pb::IMessage {
    /// <summary>
    /// Presence marker for Code. It stays false until Code is assigned or read from input.
    /// </summary>
    public bool CodeFlag_;
    private int code_;
    public static pb::MessageParser<AckPetTestUse> Parser { get { return _parser; } }

    public int Code {
      get { return code_; }
      set {
        code_ = value;
        CodeFlag_ = true;
      }
    }

    /// <summary>
    /// Emits nothing when Code was never set, so an unset ack serializes to zero bytes. Code = 0
    /// set explicitly still writes the two bytes 08 00.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (CodeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Code);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (CodeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
      }
      return size;
    }

    /// <summary>
    /// Only tag 8 (field 1, varint) is stored. Every other tag is skipped.
    /// </summary>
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
        }
      }
    }

    public AckPetTestUse() {
    }

    private static readonly pb::MessageParser<AckPetTestUse> _parser = new pb::MessageParser<AckPetTestUse>(() => new AckPetTestUse());
  }

  /// <summary>
  /// 撤阵
  /// </summary>
  public sealed class ReqPetTestNotUse : pb::IMessage {
    /// <summary>
    /// Presence markers for the two fields of this request. Both start false, so a new instance
    /// writes nothing.
    /// </summary>
    public bool TypeFlag_;
    private int type_;
    public bool PositionFlag_;
    private int position_;
    public static pb::MessageParser<ReqPetTestNotUse> Parser { get { return _parser; } }

    public int Type {
      get { return type_; }
      set {
        type_ = value;
        TypeFlag_ = true;
      }
    }

    public int Position {
      get { return position_; }
      set {
        position_ = value;
        PositionFlag_ = true;
      }
    }

    /// <summary>
    /// Type is field 1 (tag 8) and Position is field 2 (tag 16), the same numbers these names have
    /// in ReqPetTestUse.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (TypeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Type);
      }
      if (PositionFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Position);
      }
    }

    /// <summary>
    /// With Type = 1 and Position = 2, each field takes one tag byte plus one varint byte, so the
    /// size is 4. This matches the bytes 08 01 10 02 that WriteTo produces.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (TypeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      if (PositionFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Position);
      }
      return size;
    }

    /// <summary>
    /// A stream holding only tag 16 leaves Type and its flag untouched, so an earlier Type value
    /// survives the merge.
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
          case 16: {
            Position = input.ReadInt32();
            PositionFlag_ = true;
            break;
          }
        }
      }
    }

    public ReqPetTestNotUse() {
    }

    private static readonly pb::MessageParser<ReqPetTestNotUse> _parser = new pb::MessageParser<ReqPetTestNotUse>(() => new ReqPetTestNotUse());
  }

  /// <summary>
  /// 撤阵
  /// </summary>
  public sealed class AckPetTestNotUse : pb::IMessage {
    /// <summary>
    /// Presence marker for Code. It is what lets a zero Code be told apart from an absent one.
    /// </summary>
    public bool CodeFlag_;
    private int code_;
    public static pb::MessageParser<AckPetTestNotUse> Parser { get { return _parser; } }

    public int Code {
      get { return code_; }
      set {
        code_ = value;
        CodeFlag_ = true;
      }
    }

    /// <summary>
    /// Writes the same single field 1 layout as the other acks, so the bytes of these ack types
    /// cannot be told apart on the wire.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (CodeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Code);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (CodeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
      }
      return size;
    }

    /// <summary>
    /// Reads only tag 8. A Code repeated in the input keeps the last value read.
    /// </summary>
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
        }
      }
    }

    public AckPetTestNotUse() {
    }

    private static readonly pb::MessageParser<AckPetTestNotUse> _parser = new pb::MessageParser<AckPetTestNotUse>(() => new AckPetTestNotUse());
  }

  /// <summary>
  /// 回收
  /// </summary>
  public sealed class ReqPetTestRecycle : pb::IMessage {
    /// <summary>
    /// Presence marker for PetId, the only field of this request.
    /// </summary>
    public bool PetIdFlag_;
    private int petId_;
    public static pb::MessageParser<ReqPetTestRecycle> Parser { get { return _parser; } }

    public int PetId {
      get { return petId_; }
      set {
        petId_ = value;
        PetIdFlag_ = true;
      }
    }

    /// <summary>
    /// PetId is field 1 here (tag 8), while in ReqPetTestUse it is field 4 (tag 32). The number
    /// belongs to the message, not to the name.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (PetIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(PetId);
      }
    }

    /// <summary>
    /// One tag byte plus the varint. For example, PetId = 1000 takes two varint bytes, so the size
    /// is 3.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (PetIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PetId);
      }
      return size;
    }

    /// <summary>
    /// Accepts PetId only as tag 8. A PetId sent with tag 32 would be skipped here.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            PetId = input.ReadInt32();
            PetIdFlag_ = true;
            break;
          }
        }
      }
    }

    public ReqPetTestRecycle() {
    }

    private static readonly pb::MessageParser<ReqPetTestRecycle> _parser = new pb::MessageParser<ReqPetTestRecycle>(() => new ReqPetTestRecycle());
  }

  /// <summary>
  /// 回收
  /// </summary>
  public sealed class AckPetTestRecycle : pb::IMessage {
    /// <summary>
    /// Presence marker for Code. It is set by the Code setter and by MergeFrom.
    /// </summary>
    public bool CodeFlag_;
    private int code_;
    public static pb::MessageParser<AckPetTestRecycle> Parser { get { return _parser; } }

    public int Code {
      get { return code_; }
      set {
        code_ = value;
        CodeFlag_ = true;
      }
    }

    /// <summary>
    /// Writes Code only when its flag is on. The WriteRawTag(8) call must precede the value so a
    /// reader can identify the field.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (CodeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Code);
      }
    }

    /// <summary>
    /// A small non-negative Code, such as 5, gives 1 + 1 = 2 bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (CodeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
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
        }
      }
    }

    public AckPetTestRecycle() {
    }

    private static readonly pb::MessageParser<AckPetTestRecycle> _parser = new pb::MessageParser<AckPetTestRecycle>(() => new AckPetTestRecycle());
  }

  /// <summary>
  /// 查看记录
  /// </summary>
  public sealed class ReqPetTestView : pb::IMessage {
    /// <summary>
    /// This message has no fields, so Parser only ever yields an empty instance.
    /// </summary>
    public static pb::MessageParser<ReqPetTestView> Parser { get { return _parser; } }

    /// <summary>
    /// Writes nothing, so the serialized request is zero bytes long.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
    }

    /// <summary>
    /// Always 0, matching the empty output of WriteTo.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      return size;
    }

    /// <summary>
    /// Consumes the whole input and discards every field, so any bytes sent with this request are
    /// ignored.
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

    public ReqPetTestView() {
    }

    private static readonly pb::MessageParser<ReqPetTestView> _parser = new pb::MessageParser<ReqPetTestView>(() => new ReqPetTestView());
  }

  /// <summary>
  /// 查看记录
  /// </summary>
  public sealed class AckPetTestView : pb::IMessage {
    /// <summary>
    /// Presence marker for Records. It is also raised just by reading the Records property.
    /// </summary>
    public bool RecordsFlag_;
    /// <summary>
    /// The list is created once with the instance and never replaced. Callers fill it through
    /// Records, and MergeFrom appends to it.
    /// </summary>
    private readonly pbc::RepeatedField<global::ProtoVO.PBPetTestRecord> records_ = new pbc::RepeatedField<global::ProtoVO.PBPetTestRecord>();
    public static pb::MessageParser<AckPetTestView> Parser { get { return _parser; } }

    /// <summary>
    /// Reading Records marks the list present even when nothing is added. This is harmless on the
    /// wire, because an empty list writes no bytes.
    /// </summary>
    public pbc::RepeatedField<global::ProtoVO.PBPetTestRecord> Records {
      get { RecordsFlag_ = true; return records_; }
    }

    /// <summary>
    /// Each entry is written as its own tag 10 (field 1, length-delimited), followed by that
    /// record's length and bytes.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (RecordsFlag_) {
        records_.WriteTo(output, _repeated_records_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (RecordsFlag_) {
        // Includes one tag byte and one length prefix per record, in addition to each record's own
        // size.
        size += records_.CalculateSize(_repeated_records_codec);
      }
      return size;
    }

    /// <summary>
    /// Records accumulate across calls. Merging two streams yields the entries of both, in stream
    /// order.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // Decodes one length-delimited record with the codec and appends it to the list.
            records_.AddEntriesFrom(input, _repeated_records_codec);
            RecordsFlag_ = true;
            break;
          }
        }
      }
    }

    public AckPetTestView() {
    }

    private static readonly pb::MessageParser<AckPetTestView> _parser = new pb::MessageParser<AckPetTestView>(() => new AckPetTestView());
    /// <summary>
    /// Ties field 1 and tag 10 to PBPetTestRecord.Parser. Writing, sizing and reading of Records
    /// all go through it, so its tag must match case 10 in MergeFrom.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PBPetTestRecord> _repeated_records_codec
        = pb::FieldCodec.ForMessage(
            10, global::ProtoVO.PBPetTestRecord.Parser);
  }

  /// <summary>
  /// 试用池战斗
  /// </summary>
  public sealed class ReqPetTestBattle : pb::IMessage {
    /// <summary>
    /// Like ReqPetTestView, this request has no fields, and its parser returns an empty instance.
    /// </summary>
    public static pb::MessageParser<ReqPetTestBattle> Parser { get { return _parser; } }

    /// <summary>
    /// Writes nothing, so sending this request transmits an empty body.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    /// <summary>
    /// Skips every field found, leaving the instance unchanged.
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

    public ReqPetTestBattle() {
    }

    private static readonly pb::MessageParser<ReqPetTestBattle> _parser = new pb::MessageParser<ReqPetTestBattle>(() => new ReqPetTestBattle());
  }

  /// <summary>
  /// 进战斗
  /// </summary>
  public sealed class AckPetTestBattle : pb::IMessage {
    /// <summary>
    /// Presence marker for Code. Until it is set, WriteTo and CalculateSize leave Code out.
    /// </summary>
    public bool CodeFlag_;
    private int code_;
    public static pb::MessageParser<AckPetTestBattle> Parser { get { return _parser; } }

    public int Code {
      get { return code_; }
      set {
        code_ = value;
        CodeFlag_ = true;
      }
    }

    /// <summary>
    /// Writes tag 8 and the varint Code only when Code has been set.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (CodeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Code);
      }
    }

    /// <summary>
    /// A negative Code sizes as 1 + 10 = 11, because int32 varints are sign-extended to 64 bits.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (CodeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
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
        }
      }
    }

    public AckPetTestBattle() {
    }

    private static readonly pb::MessageParser<AckPetTestBattle> _parser = new pb::MessageParser<AckPetTestBattle>(() => new AckPetTestBattle());
  }

  /// <summary>
  /// 战斗结果
  /// </summary>
  public sealed class AckPetTestBattleEnd : pb::IMessage {
    /// <summary>
    /// FlagFlag_ is the presence marker of the Flag field, following the same pattern of the field
    /// name plus Flag_.
    /// </summary>
    public bool FlagFlag_;
    private int flag_;
    public bool LayerFlag_;
    private int layer_;
    public static pb::MessageParser<AckPetTestBattleEnd> Parser { get { return _parser; } }

    public int Flag {
      get { return flag_; }
      set {
        flag_ = value;
        FlagFlag_ = true;
      }
    }

    /// <summary>
    /// Setting Layer marks it present independently of Flag. Either field can be sent alone.
    /// </summary>
    public int Layer {
      get { return layer_; }
      set {
        layer_ = value;
        LayerFlag_ = true;
      }
    }

    /// <summary>
    /// Flag goes out as field 1 (tag 8) and Layer as field 2 (tag 16), each only when marked
    /// present.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (FlagFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Flag);
      }
      if (LayerFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Layer);
      }
    }

    /// <summary>
    /// With Flag = 1 and Layer = 150, the size is (1 + 1) + (1 + 2) = 5, because 150 needs a
    /// two-byte varint.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (FlagFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Flag);
      }
      if (LayerFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Layer);
      }
      return size;
    }

    /// <summary>
    /// A stream carrying only Layer leaves Flag at its previous value and flag state.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Flag = input.ReadInt32();
            FlagFlag_ = true;
            break;
          }
          case 16: {
            Layer = input.ReadInt32();
            LayerFlag_ = true;
            break;
          }
        }
      }
    }

    public AckPetTestBattleEnd() {
    }

    private static readonly pb::MessageParser<AckPetTestBattleEnd> _parser = new pb::MessageParser<AckPetTestBattleEnd>(() => new AckPetTestBattleEnd());
  }

  /// <summary>
  /// 试用阵型灵兽数据
  /// </summary>
  public sealed class PBPetTestArmy : pb::IMessage {
    /// <summary>
    /// Presence marker for Position, which is field 1 of this nested structure.
    /// </summary>
    public bool PositionFlag_;
    private int position_;
    public bool PetInfoFlag_;
    /// <summary>
    /// Starts null. It is created on demand in MergeFrom or assigned through PetInfo.
    /// </summary>
    private global::ProtoVO.PBPet petInfo_;
    public static pb::MessageParser<PBPetTestArmy> Parser { get { return _parser; } }

    public int Position {
      get { return position_; }
      set {
        position_ = value;
        PositionFlag_ = true;
      }
    }

    /// <summary>
    /// The setter stores the given instance itself, so later changes to that PBPet appear when this
    /// message is written.
    /// </summary>
    public global::ProtoVO.PBPet PetInfo {
      get { return petInfo_; }
      set {
        petInfo_ = value;
        PetInfoFlag_ = true;
      }
    }

    /// <summary>
    /// Position is written first as a varint, then PetInfo as a nested message.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (PositionFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Position);
      }
      if (PetInfoFlag_) {
        // Tag 18 is field 2 with wire type 2 (length-delimited). WriteMessage puts the nested
        // message's length before its bytes.
        output.WriteRawTag(18);
        output.WriteMessage(PetInfo);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (PositionFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Position);
      }
      if (PetInfoFlag_) {
        // ComputeMessageSize counts the length prefix as well as the nested bytes. For example, a
        // 20-byte PBPet adds 1 + 1 + 20 = 22.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(PetInfo);
      }
      return size;
    }

    /// <summary>
    /// Handles an int32 at tag 8 and a nested PBPet at tag 18. All other tags are skipped.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Position = input.ReadInt32();
            PositionFlag_ = true;
            break;
          }
          case 18: {
            // Reuses an existing PetInfo instance. A second occurrence of field 2, or a MergeFrom
            // on an object that already holds PetInfo, merges into that pet instead of replacing
            // it.
            if (petInfo_ == null) {
              petInfo_ = new global::ProtoVO.PBPet();
            }
            input.ReadMessage(petInfo_);
            PetInfoFlag_ = true;
            break;
          }
        }
      }
    }

    public PBPetTestArmy() {
    }

    private static readonly pb::MessageParser<PBPetTestArmy> _parser = new pb::MessageParser<PBPetTestArmy>(() => new PBPetTestArmy());
  }

  /// <summary>
  /// 试用灵兽公共数据结构
  /// </summary>
  public sealed class PBPetTestCommon : pb::IMessage {
    /// <summary>
    /// Presence markers for LendPid, PetInfo and State. Each is set by its property setter or by
    /// MergeFrom.
    /// </summary>
    public bool LendPidFlag_;
    private int lendPid_;
    public bool PetInfoFlag_;
    private global::ProtoVO.PBPet petInfo_;
    public bool StateFlag_;
    private int state_;
    public static pb::MessageParser<PBPetTestCommon> Parser { get { return _parser; } }

    public int LendPid {
      get { return lendPid_; }
      set {
        lendPid_ = value;
        LendPidFlag_ = true;
      }
    }

    /// <summary>
    /// Assigning here shares the caller's PBPet object rather than copying it, and marks field 2
    /// present.
    /// </summary>
    public global::ProtoVO.PBPet PetInfo {
      get { return petInfo_; }
      set {
        petInfo_ = value;
        PetInfoFlag_ = true;
      }
    }

    public int State {
      get { return state_; }
      set {
        state_ = value;
        StateFlag_ = true;
      }
    }

    /// <summary>
    /// Fields go out in the order 1, 2, 3: LendPid, the nested PetInfo, then State.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (LendPidFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(LendPid);
      }
      if (PetInfoFlag_) {
        output.WriteRawTag(18);
        output.WriteMessage(PetInfo);
      }
      if (StateFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(State);
      }
    }

    /// <summary>
    /// Mirrors WriteTo. The nested size already includes its own length prefix, so only the single
    /// tag byte is added here.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (LendPidFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LendPid);
      }
      if (PetInfoFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(PetInfo);
      }
      if (StateFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(State);
      }
      return size;
    }

    /// <summary>
    /// The PetInfo case builds a PBPet only when none exists, so repeated or merged input
    /// accumulates into one nested object.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            LendPid = input.ReadInt32();
            LendPidFlag_ = true;
            break;
          }
          case 18: {
            // Creating the instance before ReadMessage is required, because ReadMessage fills an
            // existing message and does not allocate one.
            if (petInfo_ == null) {
              petInfo_ = new global::ProtoVO.PBPet();
            }
            input.ReadMessage(petInfo_);
            PetInfoFlag_ = true;
            break;
          }
          case 24: {
            State = input.ReadInt32();
            StateFlag_ = true;
            break;
          }
        }
      }
    }

    public PBPetTestCommon() {
    }

    private static readonly pb::MessageParser<PBPetTestCommon> _parser = new pb::MessageParser<PBPetTestCommon>(() => new PBPetTestCommon());
  }

  /// <summary>
  /// 查看记录
  /// </summary>
  public sealed class PBPetTestRecord : pb::IMessage {
    public bool PetNameFlag_;
    /// <summary>
    /// Starts as an empty string, so PetName never reads as null. The flag stays false, so an unset
    /// name is not written.
    /// </summary>
    private string petName_ = "";
    public bool TopFlag_;
    private int top_;
    public bool StateFlag_;
    private int state_;
    public bool PetIdFlag_;
    private int petId_;
    public bool ConfigIdFlag_;
    private int configId_;
    public bool LevelFlag_;
    private int level_;
    public bool TransmigrationFlag_;
    private int transmigration_;
    public static pb::MessageParser<PBPetTestRecord> Parser { get { return _parser; } }

    public string PetName {
      get { return petName_; }
      set {
        // ProtoPreconditions.CheckNotNull throws ArgumentNullException for null, so petName_ can
        // never become null through the setter.
        petName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        PetNameFlag_ = true;
      }
    }

    public int Top {
      get { return top_; }
      set {
        top_ = value;
        TopFlag_ = true;
      }
    }

    public int State {
      get { return state_; }
      set {
        state_ = value;
        StateFlag_ = true;
      }
    }

    public int PetId {
      get { return petId_; }
      set {
        petId_ = value;
        PetIdFlag_ = true;
      }
    }

    public int ConfigId {
      get { return configId_; }
      set {
        configId_ = value;
        ConfigIdFlag_ = true;
      }
    }

    public int Level {
      get { return level_; }
      set {
        level_ = value;
        LevelFlag_ = true;
      }
    }

    public int Transmigration {
      get { return transmigration_; }
      set {
        transmigration_ = value;
        TransmigrationFlag_ = true;
      }
    }

    /// <summary>
    /// Fields 1 to 7 are written in order. Only PetName (tag 10) is length-delimited; the rest are
    /// varints with tags 16 through 56, one field number per step of 8.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (PetNameFlag_) {
        output.WriteRawTag(10);
        output.WriteString(PetName);
      }
      if (TopFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Top);
      }
      if (StateFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(State);
      }
      if (PetIdFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(PetId);
      }
      if (ConfigIdFlag_) {
        output.WriteRawTag(40);
        output.WriteInt32(ConfigId);
      }
      if (LevelFlag_) {
        output.WriteRawTag(48);
        output.WriteInt32(Level);
      }
      if (TransmigrationFlag_) {
        output.WriteRawTag(56);
        output.WriteInt32(Transmigration);
      }
    }

    /// <summary>
    /// Must track WriteTo. For example, a record with only PetName set to a three-character ASCII
    /// name and Level = 10 sizes as (1 + 1 + 3) + (1 + 1) = 7.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (PetNameFlag_) {
        // ComputeStringSize counts the UTF-8 byte length plus its varint length prefix, not the
        // character count.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(PetName);
      }
      if (TopFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Top);
      }
      if (StateFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(State);
      }
      if (PetIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PetId);
      }
      if (ConfigIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
      }
      if (LevelFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
      }
      if (TransmigrationFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Transmigration);
      }
      return size;
    }

    /// <summary>
    /// Seven known tags map to the seven fields. A field's value from the input replaces the
    /// current one, and unset fields are left alone.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // ReadString decodes UTF-8, and the result passes through the setter's null check.
            PetName = input.ReadString();
            PetNameFlag_ = true;
            break;
          }
          case 16: {
            Top = input.ReadInt32();
            TopFlag_ = true;
            break;
          }
          case 24: {
            State = input.ReadInt32();
            StateFlag_ = true;
            break;
          }
          case 32: {
            PetId = input.ReadInt32();
            PetIdFlag_ = true;
            break;
          }
          case 40: {
            ConfigId = input.ReadInt32();
            ConfigIdFlag_ = true;
            break;
          }
          case 48: {
            Level = input.ReadInt32();
            LevelFlag_ = true;
            break;
          }
          case 56: {
            Transmigration = input.ReadInt32();
            TransmigrationFlag_ = true;
            break;
          }
        }
      }
    }

    public PBPetTestRecord() {
    }

    private static readonly pb::MessageParser<PBPetTestRecord> _parser = new pb::MessageParser<PBPetTestRecord>(() => new PBPetTestRecord());
  }

  /// <summary>
  /// 试用信息
  /// </summary>
  public sealed class PBPetTestLayerInfo : pb::IMessage {
    /// <summary>
    /// Presence marker for Cid, which is field 1 of this structure.
    /// </summary>
    public bool CidFlag_;
    private int cid_;
    public bool MonsterIdFlag_;
    private int monsterId_;
    public static pb::MessageParser<PBPetTestLayerInfo> Parser { get { return _parser; } }

    public int Cid {
      get { return cid_; }
      set {
        cid_ = value;
        CidFlag_ = true;
      }
    }

    public int MonsterId {
      get { return monsterId_; }
      set {
        monsterId_ = value;
        MonsterIdFlag_ = true;
      }
    }

    /// <summary>
    /// Cid is written as tag 8 and MonsterId as tag 16, each only when present.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (CidFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Cid);
      }
      if (MonsterIdFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(MonsterId);
      }
    }

    /// <summary>
    /// With Cid = 1 and MonsterId = 200, the size is (1 + 1) + (1 + 2) = 5.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (CidFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Cid);
      }
      if (MonsterIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MonsterId);
      }
      return size;
    }

    /// <summary>
    /// Known tags 8 and 16 set Cid and MonsterId. Anything else is skipped.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Cid = input.ReadInt32();
            CidFlag_ = true;
            break;
          }
          case 16: {
            MonsterId = input.ReadInt32();
            MonsterIdFlag_ = true;
            break;
          }
        }
      }
    }

    public PBPetTestLayerInfo() {
    }

    /// <summary>
    /// Parser entry point that starts each parse from a new PBPetTestLayerInfo with all flags
    /// false.
    /// </summary>
    private static readonly pb::MessageParser<PBPetTestLayerInfo> _parser = new pb::MessageParser<PBPetTestLayerInfo>(() => new PBPetTestLayerInfo());
  }

  #endregion

}

#endregion Designer generated code
