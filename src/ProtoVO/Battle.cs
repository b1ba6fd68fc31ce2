/*
 * Defines a set of battle messages that read and write their fields in the protocol buffer binary
 * format through the Google.Protobuf coded streams. Every field is paired with a public boolean
 * flag. A scalar's setter turns its flag on, and so does any read of a list property. WriteTo and
 * CalculateSize consider only fields whose flag is on, so a value explicitly set to zero or false
 * still travels, while an untouched field is left out. MergeFrom loops over tags until the stream
 * reports 0, assigns each recognised field through its property, appends list entries, and skips
 * tags it does not know. CalculateSize and WriteTo walk the same flags, so a size taken before
 * writing matches the bytes written only if no property or flag changes in between.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

  /// <summary>
  /// Six int32 fields numbered 1 to 6, all varint-encoded. Their tags 8, 16, 24, 32, 40 and 48 are
  /// the field number times 8 plus wire type 0, e.g. field 3 gives 3*8+0 = 24.
  /// </summary>
  public sealed class ReqBattleRoundCmd : pb::IMessage
  {
    /// <summary>
    /// Shared parser whose factory yields a fresh instance with every flag false, so presence flags
    /// from one parse never carry into the next parsed object.
    /// </summary>
    private static readonly pb::MessageParser<ReqBattleRoundCmd> _parser = new pb::MessageParser<ReqBattleRoundCmd>(() => new ReqBattleRoundCmd());
    public static pb::MessageParser<ReqBattleRoundCmd> Parser { get { return _parser; } }

    /// <summary>
    /// Public and writable. Clearing it drops FighterIndex from output without resetting the stored
    /// number, and raising it without the setter sends the current value, which is 0 by default.
    /// </summary>
    public bool FighterIndexFlag_ = false;
    private int fighterIndex_;
    public int FighterIndex {
      get { return fighterIndex_; }
      set {
        fighterIndex_ = value;
        FighterIndexFlag_ = true; }
    }

    public bool CommandFlag_ = false;
    private int command_;
    public int Command {
      get { return command_; }
      set {
        command_ = value;
        CommandFlag_ = true; }
    }

    public bool SkillIdFlag_ = false;
    private int skillId_;
    public int SkillId {
      get { return skillId_; }
      set {
        skillId_ = value;
        SkillIdFlag_ = true; }
    }

    public bool TarIndexFlag_ = false;
    private int tarIndex_;
    public int TarIndex {
      get { return tarIndex_; }
      set {
        tarIndex_ = value;
        TarIndexFlag_ = true; }
    }

    public bool PetIdFlag_ = false;
    private int petId_;
    public int PetId {
      get { return petId_; }
      set {
        petId_ = value;
        PetIdFlag_ = true; }
    }

    public bool RoundFlag_ = false;
    private int round_;
    public int Round {
      get { return round_; }
      set {
        round_ = value;
        RoundFlag_ = true; }
    }

    /// <summary>
    /// Emits fields in ascending field-number order. Each raw tag fits in one byte because every
    /// field number here is below 16.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (FighterIndexFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(FighterIndex);
      }
      if (CommandFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Command);
      }
      if (SkillIdFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(SkillId);
      }
      if (TarIndexFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(TarIndex);
      }
      if (PetIdFlag_) {
        output.WriteRawTag(40);
        output.WriteInt32(PetId);
      }
      if (RoundFlag_) {
        output.WriteRawTag(48);
        output.WriteInt32(Round);
      }
    }

    /// <summary>
    /// Each set int32 costs one tag byte plus its varint length. FighterIndex 3 adds 1+1=2, Round
    /// 300 adds 1+2=3, and any negative value adds 1+10=11, because negative int32 values are
    /// sign-extended to ten varint bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (FighterIndexFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FighterIndex);
      }
      if (CommandFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Command);
      }
      if (SkillIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SkillId);
      }
      if (TarIndexFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TarIndex);
      }
      if (PetIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PetId);
      }
      if (RoundFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Round);
      }
      return size;
    }

    /// <summary>
    /// Reads until ReadTag returns 0 at end of input. A field seen twice keeps the last value, and
    /// fields absent from the input keep what this instance already held, so merging into a used
    /// instance mixes old and new values.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped and discarded, not stored for re-serialisation, so a
            // decode-then-encode round trip drops any field this class does not declare.
            input.SkipLastField();
            break;
          case 8: {
            // Going through the setter marks the field present even when the decoded value is 0,
            // so a re-serialised copy keeps the explicit zero.
            FighterIndex = input.ReadInt32();
            FighterIndexFlag_ = true;
            break;
          }
          case 16: {
            Command = input.ReadInt32();
            CommandFlag_ = true;
            break;
          }
          case 24: {
            SkillId = input.ReadInt32();
            SkillIdFlag_ = true;
            break;
          }
          case 32: {
            TarIndex = input.ReadInt32();
            TarIndexFlag_ = true;
            break;
          }
          case 40: {
            PetId = input.ReadInt32();
            PetIdFlag_ = true;
            break;
          }
          case 48: {
            Round = input.ReadInt32();
            RoundFlag_ = true;
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Mixes scalar int32 fields 1, 3, 4 and 6 with two repeated message fields: 2 (AtkInfo, tag 18)
  /// and 5 (FighterVo, tag 42). Tags 18 and 42 use wire type 2, the length-delimited form that
  /// embedded messages require.
  /// </summary>
  public sealed class AckBattleRoundCmd : pb::IMessage
  {
    private static readonly pb::MessageParser<AckBattleRoundCmd> _parser = new pb::MessageParser<AckBattleRoundCmd>(() => new AckBattleRoundCmd());
    public static pb::MessageParser<AckBattleRoundCmd> Parser { get { return _parser; } }

    public bool RoundFlag_ = false;
    private int round_;
    public int Round {
      get { return round_; }
      set {
        round_ = value;
        RoundFlag_ = true; }
    }

    public bool AtkInfosFlag_ = false;
    /// <summary>
    /// Codec bound to tag 18. It writes each AtkInfo as its own tagged, length-prefixed entry and
    /// reads entries back through AtkInfo.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.AtkInfo> _repeated_atkInfos_codec
        = pb::FieldCodec.ForMessage(18, global::ProtoVO.AtkInfo.Parser);
    /// <summary>
    /// Readonly list: callers may add, remove or clear entries but cannot replace the instance, so
    /// the codec and the flag always refer to this one list.
    /// </summary>
    private readonly pbc::RepeatedField<global::ProtoVO.AtkInfo> atkInfos_ = new pbc::RepeatedField<global::ProtoVO.AtkInfo>();
    public pbc::RepeatedField<global::ProtoVO.AtkInfo> AtkInfos {
      // Any read of AtkInfos, even just to check Count, sets the flag. An empty list still
      // contributes no bytes to WriteTo or CalculateSize, so the flag only changes output once
      // entries exist.
      get { AtkInfosFlag_ = true; return atkInfos_;
      }
    }

    public bool FieldAttBuffIdFlag_ = false;
    private int fieldAttBuffId_;
    public int FieldAttBuffId {
      get { return fieldAttBuffId_; }
      set {
        fieldAttBuffId_ = value;
        FieldAttBuffIdFlag_ = true; }
    }

    public bool FieldAttSkillIdFlag_ = false;
    private int fieldAttSkillId_;
    public int FieldAttSkillId {
      get { return fieldAttSkillId_; }
      set {
        fieldAttSkillId_ = value;
        FieldAttSkillIdFlag_ = true; }
    }

    public bool FieldAttEndRoundFlag_ = false;
    private int fieldAttEndRound_;
    public int FieldAttEndRound {
      get { return fieldAttEndRound_; }
      set {
        fieldAttEndRound_ = value;
        FieldAttEndRoundFlag_ = true; }
    }

    public bool FighterVoListFlag_ = false;
    /// <summary>
    /// Tag 42 is field 5 with wire type 2; entries decode through FighterVo.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.FighterVo> _repeated_fighterVoList_codec
        = pb::FieldCodec.ForMessage(42, global::ProtoVO.FighterVo.Parser);
    private readonly pbc::RepeatedField<global::ProtoVO.FighterVo> fighterVoList_ = new pbc::RepeatedField<global::ProtoVO.FighterVo>();
    public pbc::RepeatedField<global::ProtoVO.FighterVo> FighterVoList {
      // As with AtkInfos, touching this getter marks the list present regardless of its contents.
      get { FighterVoListFlag_ = true; return fighterVoList_;
      }
    }

    /// <summary>
    /// Writes in field-number order 1 through 6, which places FighterVoList (field 5) before
    /// FieldAttEndRound (field 6), unlike the order of the declarations above. List entries carry
    /// their own tags from the codec, so lists need no WriteRawTag call here.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (RoundFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Round);
      }
      if (AtkInfosFlag_) {
        atkInfos_.WriteTo(output, _repeated_atkInfos_codec);
      }
      if (FieldAttBuffIdFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(FieldAttBuffId);
      }
      if (FieldAttSkillIdFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(FieldAttSkillId);
      }
      if (FighterVoListFlag_) {
        fighterVoList_.WriteTo(output, _repeated_fighterVoList_codec);
      }
      if (FieldAttEndRoundFlag_) {
        output.WriteRawTag(48);
        output.WriteInt32(FieldAttEndRound);
      }
    }

    /// <summary>
    /// Sums the same parts as WriteTo in a different order, which leaves the total unchanged. A
    /// list adds, per entry, one tag byte, the varint of the entry's length and the entry's own
    /// size: one AtkInfo of 5 bytes costs 1+1+5=7.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (RoundFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Round);
      }
      if (AtkInfosFlag_) {
        size += atkInfos_.CalculateSize(_repeated_atkInfos_codec);
      }
      if (FieldAttBuffIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FieldAttBuffId);
      }
      if (FieldAttSkillIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FieldAttSkillId);
      }
      if (FieldAttEndRoundFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FieldAttEndRound);
      }
      if (FighterVoListFlag_) {
        size += fighterVoList_.CalculateSize(_repeated_fighterVoList_codec);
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
            Round = input.ReadInt32();
            RoundFlag_ = true;
            break;
          }
          case 18: {
            // AddEntriesFrom appends one entry per occurrence of tag 18. Entries therefore
            // accumulate across repeated tags and across repeated MergeFrom calls on the same
            // instance; clear the list first to replace its contents.
            atkInfos_.AddEntriesFrom(input, _repeated_atkInfos_codec);
            AtkInfosFlag_ = true;
            break;
          }
          case 24: {
            FieldAttBuffId = input.ReadInt32();
            FieldAttBuffIdFlag_ = true;
            break;
          }
          case 32: {
            FieldAttSkillId = input.ReadInt32();
            FieldAttSkillIdFlag_ = true;
            break;
          }
          case 42: {
            // Same appending behaviour for FighterVo entries under tag 42.
            fighterVoList_.AddEntriesFrom(input, _repeated_fighterVoList_codec);
            FighterVoListFlag_ = true;
            break;
          }
          case 48: {
            FieldAttEndRound = input.ReadInt32();
            FieldAttEndRoundFlag_ = true;
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Single int32 field 1. An instance whose Index was never set serialises to zero bytes, and
  /// MergeFrom then leaves IndexFlag_ false.
  /// </summary>
  public sealed class AckBattleRoundCmdSuccess : pb::IMessage
  {
    private static readonly pb::MessageParser<AckBattleRoundCmdSuccess> _parser = new pb::MessageParser<AckBattleRoundCmdSuccess>(() => new AckBattleRoundCmdSuccess());
    public static pb::MessageParser<AckBattleRoundCmdSuccess> Parser { get { return _parser; } }

    public bool IndexFlag_ = false;
    private int index_;
    public int Index {
      get { return index_; }
      set {
        index_ = value;
        IndexFlag_ = true; }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (IndexFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Index);
      }
    }

    /// <summary>
    /// Index 7 gives 1+1=2 bytes; Index 200 needs a two-byte varint, giving 3.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (IndexFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Index);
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
            Index = input.ReadInt32();
            IndexFlag_ = true;
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Field 1 is an int32, field 2 is a repeated FighterAwardInfo message list under tag 18, and
  /// field 3 is a bool under tag 24.
  /// </summary>
  public sealed class AckBattleQuit : pb::IMessage
  {
    private static readonly pb::MessageParser<AckBattleQuit> _parser = new pb::MessageParser<AckBattleQuit>(() => new AckBattleQuit());
    public static pb::MessageParser<AckBattleQuit> Parser { get { return _parser; } }

    public bool BattleIdFlag_ = false;
    private int battleId_;
    public int BattleId {
      get { return battleId_; }
      set {
        battleId_ = value;
        BattleIdFlag_ = true; }
    }

    public bool AwardInfosFlag_ = false;
    private static readonly pb::FieldCodec<global::ProtoVO.FighterAwardInfo> _repeated_awardInfos_codec
        = pb::FieldCodec.ForMessage(18, global::ProtoVO.FighterAwardInfo.Parser);
    private readonly pbc::RepeatedField<global::ProtoVO.FighterAwardInfo> awardInfos_ = new pbc::RepeatedField<global::ProtoVO.FighterAwardInfo>();
    /// <summary>
    /// Reading AwardInfos raises AwardInfosFlag_ even when no entry is added; an empty list still
    /// writes nothing.
    /// </summary>
    public pbc::RepeatedField<global::ProtoVO.FighterAwardInfo> AwardInfos {
      get { AwardInfosFlag_ = true; return awardInfos_;
      }
    }

    public bool WinFlag_ = false;
    private bool win_;
    public bool Win {
      get { return win_; }
      set {
        win_ = value;
        WinFlag_ = true; }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (BattleIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(BattleId);
      }
      if (AwardInfosFlag_) {
        awardInfos_.WriteTo(output, _repeated_awardInfos_codec);
      }
      // Setting Win to false still writes tag 24 and a zero byte, since presence follows the flag
      // rather than the value.
      if (WinFlag_) {
        output.WriteRawTag(24);
        output.WriteBool(Win);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (BattleIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BattleId);
      }
      if (AwardInfosFlag_) {
        size += awardInfos_.CalculateSize(_repeated_awardInfos_codec);
      }
      if (WinFlag_) {
        // A bool always encodes as a single varint byte, so the tag plus the value is a fixed 2
        // bytes whether Win is true or false.
        size += 2;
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
            BattleId = input.ReadInt32();
            BattleIdFlag_ = true;
            break;
          }
          case 18: {
            // Appends awards rather than replacing them, so merging twice into one instance
            // doubles the list.
            awardInfos_.AddEntriesFrom(input, _repeated_awardInfos_codec);
            AwardInfosFlag_ = true;
            break;
          }
          case 24: {
            // ReadBool treats any nonzero varint as true, so a peer sending 2 still yields Win ==
            // true.
            Win = input.ReadBool();
            WinFlag_ = true;
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Field 1 is an int32. Fields 2 and 3 are repeated int32 lists whose codecs use the packed,
  /// length-delimited tags.
  /// </summary>
  public sealed class AckBattlePetCtrl : pb::IMessage
  {
    private static readonly pb::MessageParser<AckBattlePetCtrl> _parser = new pb::MessageParser<AckBattlePetCtrl>(() => new AckBattlePetCtrl());
    public static pb::MessageParser<AckBattlePetCtrl> Parser { get { return _parser; } }

    public bool RemainCallFlag_ = false;
    private int remainCall_;
    public int RemainCall {
      get { return remainCall_; }
      set {
        remainCall_ = value;
        RemainCallFlag_ = true; }
    }

    public bool NoCallPetFlag_ = false;
    /// <summary>
    /// Tag 18 is field 2 with wire type 2, which makes the codec write the whole list as one
    /// length-prefixed packed block rather than one tag per number.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_noCallPet_codec
        = pb::FieldCodec.ForInt32(18);
    private readonly pbc::RepeatedField<int> noCallPet_ = new pbc::RepeatedField<int>();
    public pbc::RepeatedField<int> NoCallPet {
      get { NoCallPetFlag_ = true; return noCallPet_;
      }
    }

    public bool CalledPetFlag_ = false;
    private static readonly pb::FieldCodec<int> _repeated_calledPet_codec
        = pb::FieldCodec.ForInt32(26);
    private readonly pbc::RepeatedField<int> calledPet_ = new pbc::RepeatedField<int>();
    public pbc::RepeatedField<int> CalledPet {
      // Any read of CalledPet sets its flag, mirroring NoCallPet.
      get { CalledPetFlag_ = true; return calledPet_;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (RemainCallFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(RemainCall);
      }
      if (NoCallPetFlag_) {
        noCallPet_.WriteTo(output, _repeated_noCallPet_codec);
      }
      if (CalledPetFlag_) {
        calledPet_.WriteTo(output, _repeated_calledPet_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (RemainCallFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RemainCall);
      }
      if (NoCallPetFlag_) {
        // A non-empty packed list costs one tag byte, the length varint, and the summed element
        // varints. Values 5 and 300 give 1 + 1 + (1+2) = 5 bytes.
        size += noCallPet_.CalculateSize(_repeated_noCallPet_codec);
      }
      if (CalledPetFlag_) {
        size += calledPet_.CalculateSize(_repeated_calledPet_codec);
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
            RemainCall = input.ReadInt32();
            RemainCallFlag_ = true;
            break;
          }
          // Accepts both the packed tag 18 and the unpacked varint tag 16 for field 2.
          // AddEntriesFrom reads a whole block for 18 and a single number for 16, so input written
          // either way decodes to the same list, appended to any existing entries.
          case 18:
          case 16: {
            noCallPet_.AddEntriesFrom(input, _repeated_noCallPet_codec);
            NoCallPetFlag_ = true;
            break;
          }
          // Same dual handling for field 3: 26 is the packed block and 24 is one unpacked number
          // per tag.
          case 26:
          case 24: {
            calledPet_.AddEntriesFrom(input, _repeated_calledPet_codec);
            CalledPetFlag_ = true;
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Declares no fields: WriteTo emits nothing, CalculateSize is always 0, and MergeFrom consumes
  /// and discards every tag. An instance therefore conveys nothing beyond its own type.
  /// </summary>
  public sealed class AckBattleScape : pb::IMessage
  {
    private static readonly pb::MessageParser<AckBattleScape> _parser = new pb::MessageParser<AckBattleScape>(() => new AckBattleScape());
    public static pb::MessageParser<AckBattleScape> Parser { get { return _parser; } }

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
          // Every tag falls to the default branch, so unexpected fields are skipped rather than
          // rejected.
          default:
            input.SkipLastField();
            break;
        }
      }
    }
  }

  /// <summary>
  /// Two int32 fields: Index as field 1 (tag 8) and Round as field 2 (tag 16).
  /// </summary>
  public sealed class ReqBattleCmdCancel : pb::IMessage
  {
    private static readonly pb::MessageParser<ReqBattleCmdCancel> _parser = new pb::MessageParser<ReqBattleCmdCancel>(() => new ReqBattleCmdCancel());
    public static pb::MessageParser<ReqBattleCmdCancel> Parser { get { return _parser; } }

    public bool IndexFlag_ = false;
    private int index_;
    public int Index {
      get { return index_; }
      set {
        index_ = value;
        IndexFlag_ = true; }
    }

    public bool RoundFlag_ = false;
    private int round_;
    public int Round {
      get { return round_; }
      set {
        round_ = value;
        RoundFlag_ = true; }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (IndexFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Index);
      }
      if (RoundFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Round);
      }
    }

    /// <summary>
    /// Index 2 with Round 15 gives (1+1)+(1+1)=4 bytes; leaving Round unset gives 2.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (IndexFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Index);
      }
      if (RoundFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Round);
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
            Index = input.ReadInt32();
            IndexFlag_ = true;
            break;
          }
          case 16: {
            Round = input.ReadInt32();
            RoundFlag_ = true;
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Index is field 1 and Code is field 2. A receiver can tell an explicit Code of 0 from an absent
  /// Code by checking CodeFlag_ after MergeFrom.
  /// </summary>
  public sealed class AckBattleCmdCancel : pb::IMessage
  {
    private static readonly pb::MessageParser<AckBattleCmdCancel> _parser = new pb::MessageParser<AckBattleCmdCancel>(() => new AckBattleCmdCancel());
    public static pb::MessageParser<AckBattleCmdCancel> Parser { get { return _parser; } }

    public bool IndexFlag_ = false;
    private int index_;
    public int Index {
      get { return index_; }
      set {
        index_ = value;
        IndexFlag_ = true; }
    }

    public bool CodeFlag_ = false;
    private int code_;
    public int Code {
      get { return code_; }
      set {
        code_ = value;
        CodeFlag_ = true; }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (IndexFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Index);
      }
      if (CodeFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Code);
      }
    }

    /// <summary>
    /// Each set field adds a tag byte plus its varint; a negative Code adds 11 bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (IndexFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Index);
      }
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
            Index = input.ReadInt32();
            IndexFlag_ = true;
            break;
          }
          case 16: {
            Code = input.ReadInt32();
            CodeFlag_ = true;
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Like AckBattleScape, this carries no fields: it always serialises to zero bytes and ignores
  /// any fields it receives.
  /// </summary>
  public sealed class ReqBattleExit : pb::IMessage
  {
    private static readonly pb::MessageParser<ReqBattleExit> _parser = new pb::MessageParser<ReqBattleExit>(() => new ReqBattleExit());
    public static pb::MessageParser<ReqBattleExit> Parser { get { return _parser; } }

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
  }

  /// <summary>
  /// RoleId is int32 field 1 (tag 8) and FivePetFight is bool field 2 (tag 16).
  /// </summary>
  public sealed class ReqBattlePvp : pb::IMessage
  {
    private static readonly pb::MessageParser<ReqBattlePvp> _parser = new pb::MessageParser<ReqBattlePvp>(() => new ReqBattlePvp());
    public static pb::MessageParser<ReqBattlePvp> Parser { get { return _parser; } }

    public bool RoleIdFlag_ = false;
    private int roleId_;
    public int RoleId {
      get { return roleId_; }
      set {
        roleId_ = value;
        RoleIdFlag_ = true; }
    }

    public bool FivePetFightFlag_ = false;
    private bool fivePetFight_;
    public bool FivePetFight {
      get { return fivePetFight_; }
      set {
        fivePetFight_ = value;
        FivePetFightFlag_ = true; }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (RoleIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(RoleId);
      }
      if (FivePetFightFlag_) {
        output.WriteRawTag(16);
        output.WriteBool(FivePetFight);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (RoleIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RoleId);
      }
      if (FivePetFightFlag_) {
        // Tag byte plus one value byte, regardless of true or false.
        size += 2;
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
            RoleId = input.ReadInt32();
            RoleIdFlag_ = true;
            break;
          }
          case 16: {
            FivePetFight = input.ReadBool();
            FivePetFightFlag_ = true;
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// RoleId is int32 field 1, Name is a string in field 2 (tag 18, length-delimited), and
  /// FivePetFight is bool field 3 (tag 24).
  /// </summary>
  public sealed class AckBattlePvp : pb::IMessage
  {
    private static readonly pb::MessageParser<AckBattlePvp> _parser = new pb::MessageParser<AckBattlePvp>(() => new AckBattlePvp());
    public static pb::MessageParser<AckBattlePvp> Parser { get { return _parser; } }

    public bool RoleIdFlag_ = false;
    private int roleId_;
    public int RoleId {
      get { return roleId_; }
      set {
        roleId_ = value;
        RoleIdFlag_ = true; }
    }

    public bool NameFlag_ = false;
    /// <summary>
    /// Defaults to the empty string so the getter never yields null. It is still not written until
    /// the setter runs or NameFlag_ is raised.
    /// </summary>
    private string name_ = "";
    public string Name {
      get { return name_; }
      set {
        // CheckNotNull throws ArgumentNullException on null before the assignment, leaving both
        // name_ and NameFlag_ as they were.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        NameFlag_ = true;
      }
    }

    public bool FivePetFightFlag_ = false;
    private bool fivePetFight_;
    public bool FivePetFight {
      get { return fivePetFight_; }
      set {
        fivePetFight_ = value;
        FivePetFightFlag_ = true; }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (RoleIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(RoleId);
      }
      if (NameFlag_) {
        output.WriteRawTag(18);
        output.WriteString(Name);
      }
      if (FivePetFightFlag_) {
        output.WriteRawTag(24);
        output.WriteBool(FivePetFight);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (RoleIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RoleId);
      }
      if (NameFlag_) {
        // ComputeStringSize counts the UTF-8 byte length plus its length varint. "abc" costs
        // 1+1+3=5 bytes, and a set empty string still costs 1+1=2.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (FivePetFightFlag_) {
        size += 2;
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
            RoleId = input.ReadInt32();
            RoleIdFlag_ = true;
            break;
          }
          case 18: {
            // ReadString decodes the length-prefixed UTF-8 bytes; assigning through the setter
            // also raises NameFlag_.
            Name = input.ReadString();
            NameFlag_ = true;
            break;
          }
          case 24: {
            FivePetFight = input.ReadBool();
            FivePetFightFlag_ = true;
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Same field numbers and types as ReqBattlePvp, so bytes written by one decode field-for-field
  /// into the other.
  /// </summary>
  public sealed class ReqBattlePvpResult : pb::IMessage
  {
    private static readonly pb::MessageParser<ReqBattlePvpResult> _parser = new pb::MessageParser<ReqBattlePvpResult>(() => new ReqBattlePvpResult());
    public static pb::MessageParser<ReqBattlePvpResult> Parser { get { return _parser; } }

    public bool RoleIdFlag_ = false;
    private int roleId_;
    public int RoleId {
      get { return roleId_; }
      set {
        roleId_ = value;
        RoleIdFlag_ = true; }
    }

    public bool FivePetFightFlag_ = false;
    private bool fivePetFight_;
    public bool FivePetFight {
      get { return fivePetFight_; }
      set {
        fivePetFight_ = value;
        FivePetFightFlag_ = true; }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (RoleIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(RoleId);
      }
      if (FivePetFightFlag_) {
        output.WriteRawTag(16);
        output.WriteBool(FivePetFight);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (RoleIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RoleId);
      }
      if (FivePetFightFlag_) {
        // Fixed 2 bytes: one tag byte and one bool byte.
        size += 2;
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
            RoleId = input.ReadInt32();
            RoleIdFlag_ = true;
            break;
          }
          case 16: {
            FivePetFight = input.ReadBool();
            FivePetFightFlag_ = true;
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Single bool in field 1. Setting AutoBattle to true serialises as the two bytes 0x08 0x01;
  /// setting it to false gives 0x08 0x00. Leaving it unset gives no bytes.
  /// </summary>
  public sealed class ReqBattleAuto : pb::IMessage
  {
    private static readonly pb::MessageParser<ReqBattleAuto> _parser = new pb::MessageParser<ReqBattleAuto>(() => new ReqBattleAuto());
    public static pb::MessageParser<ReqBattleAuto> Parser { get { return _parser; } }

    public bool AutoBattleFlag_ = false;
    private bool autoBattle_;
    public bool AutoBattle {
      get { return autoBattle_; }
      set {
        autoBattle_ = value;
        AutoBattleFlag_ = true; }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (AutoBattleFlag_) {
        output.WriteRawTag(8);
        output.WriteBool(AutoBattle);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (AutoBattleFlag_) {
        size += 2;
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
            // Any nonzero varint decodes as true; the setter records presence even for false.
            AutoBattle = input.ReadBool();
            AutoBattleFlag_ = true;
            break;
          }
        }
      }
    }
  }
}

#endregion Designer generated code
