/*
 * Serializes and parses a set of small network messages in the protobuf binary wire format through
 * Google.Protobuf's coded input and output streams. Every field has a public presence flag that
 * its setter raises, and WriteTo, CalculateSize and MergeFrom all test those flags, so a field set
 * to 0 or an empty string is still sent while an untouched one is left out. CalculateSize and
 * WriteTo walk the same flagged fields in the same ascending field order, so a size computed first
 * matches the bytes written next. MergeFrom reads tags until the stream returns 0, fills the
 * matching fields, raises their flags and skips any tag it does not recognise. Nested character
 * objects and repeated int32 lists are merged into the instances already held rather than
 * replaced.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

  /// <summary>
  /// Carries six optional fields numbered 1 to 6: three int32 values, one bool and two strings. A
  /// field counts as present only when its flag is true, which the matching setter and MergeFrom
  /// both arrange.
  /// </summary>
  public sealed class PBBrawlPKTeamInfo : pb::IMessage {
    /// <summary>
    /// Shared parser whose factory supplies a fresh instance to merge input into, so a parsed
    /// message starts with every flag false and every value at its default.
    /// </summary>
    private static readonly pb::MessageParser<PBBrawlPKTeamInfo> _parser = new pb::MessageParser<PBBrawlPKTeamInfo>(() => new PBBrawlPKTeamInfo());

    public static pb::MessageParser<PBBrawlPKTeamInfo> Parser { get { return _parser; } }

    // id
    public bool IdFlag_;
    private int id_;
    /// <summary>
    /// Setting Id, even to 0, raises IdFlag_. None of the methods here clears a flag again, so once
    /// set the field keeps being written unless a caller assigns false to the flag directly.
    /// </summary>
    public int Id {
      get { return id_; }
      set {
        id_ = value;
        IdFlag_ = true;
      }
    }

    // teamName
    public bool TeamNameFlag_;
    /// <summary>
    /// Starts as the empty string, so the getter does not return null on a new message.
    /// </summary>
    private string teamName_ = "";
    public string TeamName {
      get { return teamName_; }
      set {
        // CheckNotNull throws ArgumentNullException for null, so a null name never reaches the
        // stream writer. An empty string is allowed and, with the flag on, goes out as tag 18
        // followed by length 0.
        teamName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        TeamNameFlag_ = true;
      }
    }

    // isWin
    public bool IsWinFlag_;
    private bool isWin_;
    public bool IsWin {
      get { return isWin_; }
      set {
        isWin_ = value;
        IsWinFlag_ = true;
      }
    }

    // point
    public bool PointFlag_;
    private int point_;
    public int Point {
      get { return point_; }
      set {
        point_ = value;
        PointFlag_ = true;
      }
    }

    // battleMode
    public bool BattleModeFlag_;
    private int battleMode_;
    public int BattleMode {
      get { return battleMode_; }
      set {
        battleMode_ = value;
        BattleModeFlag_ = true;
      }
    }

    // serverName
    public bool ServerNameFlag_;
    private string serverName_ = "";
    public string ServerName {
      get { return serverName_; }
      set {
        serverName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        ServerNameFlag_ = true;
      }
    }
    /// <summary>
    /// Writes each flagged field as a one-byte tag and then its value, in ascending field order. A
    /// tag is the field number times 8 plus the wire type: 8 is field 1 as a varint, 18 is field 2
    /// length-delimited, and 50 is field 6 length-delimited. Unflagged fields emit nothing, so an
    /// untouched message writes zero bytes.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (IdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Id);
      }
      if (TeamNameFlag_) {
        output.WriteRawTag(18);
        output.WriteString(TeamName);
      }
      if (IsWinFlag_) {
        output.WriteRawTag(24);
        output.WriteBool(IsWin);
      }
      if (PointFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(Point);
      }
      if (BattleModeFlag_) {
        output.WriteRawTag(40);
        output.WriteInt32(BattleMode);
      }
      if (ServerNameFlag_) {
        output.WriteRawTag(50);
        output.WriteString(ServerName);
      }
    }

    /// <summary>
    /// Mirrors WriteTo flag for flag and has to stay in step with it, because a size that disagrees
    /// with the bytes written breaks any length prefix built from it. The leading 1 counts the tag,
    /// since every tag in these messages is below 128 and fits in one varint byte. Example: Id =
    /// 300 costs 1 + 2 = 3 bytes, while any negative Id costs 1 + 10.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (IdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
      }
      if (TeamNameFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(TeamName);
      }
      if (IsWinFlag_) {
        // A bool is encoded as a single varint byte, 0 or 1, so its cost is fixed at tag plus one.
        size += 1 + 1;
      }
      if (PointFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Point);
      }
      if (BattleModeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BattleMode);
      }
      if (ServerNameFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ServerName);
      }
      return size;
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of the input. A scalar field that appears more
    /// than once takes its last value. Fields set before the call keep their values unless the
    /// input carries them again.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped rather than rejected. This includes a known field number
            // arriving with an unexpected wire type, since that yields a different tag. Senders
            // with extra fields can therefore still be read.
            input.SkipLastField();
            break;
          case 8: {
            Id = input.ReadInt32();
            IdFlag_ = true;
            break;
          }
          case 18: {
            // Goes through the TeamName setter, so a string read from the stream passes the same
            // null check as a caller's assignment.
            TeamName = input.ReadString();
            TeamNameFlag_ = true;
            break;
          }
          case 24: {
            IsWin = input.ReadBool();
            IsWinFlag_ = true;
            break;
          }
          case 32: {
            Point = input.ReadInt32();
            PointFlag_ = true;
            break;
          }
          case 40: {
            BattleMode = input.ReadInt32();
            BattleModeFlag_ = true;
            break;
          }
          case 50: {
            ServerName = input.ReadString();
            ServerNameFlag_ = true;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Has no fields: the message type alone carries the meaning. It serializes to zero bytes, and
  /// parsing consumes and discards whatever fields arrive.
  /// </summary>
  public sealed class ReqBrawlPKLeave : pb::IMessage {
    private static readonly pb::MessageParser<ReqBrawlPKLeave> _parser = new pb::MessageParser<ReqBrawlPKLeave>(() => new ReqBrawlPKLeave());

    public static pb::MessageParser<ReqBrawlPKLeave> Parser { get { return _parser; } }

    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    /// <summary>
    /// Every incoming field is skipped, but the loop still has to run so the input is consumed up
    /// to its end.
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

  /// <summary>
  /// Four optional int32 fields numbered 1 to 4. Example: PointReward = 5 and Point = 0, with the
  /// other two untouched, write 08 05 10 00, four bytes, because a flagged zero is still sent.
  /// </summary>
  public sealed class AckBrawlPKEnd : pb::IMessage {
    private static readonly pb::MessageParser<AckBrawlPKEnd> _parser = new pb::MessageParser<AckBrawlPKEnd>(() => new AckBrawlPKEnd());

    public static pb::MessageParser<AckBrawlPKEnd> Parser { get { return _parser; } }

    // pointReward
    public bool PointRewardFlag_;
    private int pointReward_;
    public int PointReward {
      get { return pointReward_; }
      set {
        pointReward_ = value;
        PointRewardFlag_ = true;
      }
    }

    // point
    public bool PointFlag_;
    private int point_;
    public int Point {
      get { return point_; }
      set {
        point_ = value;
        PointFlag_ = true;
      }
    }

    // type
    public bool TypeFlag_;
    private int type_;
    public int Type {
      get { return type_; }
      set {
        type_ = value;
        TypeFlag_ = true;
      }
    }

    // winCount
    public bool WinCountFlag_;
    private int winCount_;
    public int WinCount {
      get { return winCount_; }
      set {
        winCount_ = value;
        WinCountFlag_ = true;
      }
    }
    /// <summary>
    /// Tags 8, 16, 24 and 32 are fields 1 to 4 with wire type 0 (varint). This order matches
    /// CalculateSize and MergeFrom.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (PointRewardFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(PointReward);
      }
      if (PointFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Point);
      }
      if (TypeFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(Type);
      }
      if (WinCountFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(WinCount);
      }
    }

    /// <summary>
    /// Each term is one tag byte plus ComputeInt32Size. That size is 1 byte for 0 to 127, up to 5
    /// bytes for larger positive values, and 10 bytes for any negative value, which is
    /// sign-extended to 64 bits.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (PointRewardFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PointReward);
      }
      if (PointFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Point);
      }
      if (TypeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      if (WinCountFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(WinCount);
      }
      return size;
    }

    /// <summary>
    /// Accepts the four fields in any order and any number of times; a repeated one replaces the
    /// earlier value.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            PointReward = input.ReadInt32();
            PointRewardFlag_ = true;
            break;
          }
          case 16: {
            Point = input.ReadInt32();
            PointFlag_ = true;
            break;
          }
          case 24: {
            Type = input.ReadInt32();
            TypeFlag_ = true;
            break;
          }
          case 32: {
            WinCount = input.ReadInt32();
            WinCountFlag_ = true;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Holds only PetId as field 1. If the sender leaves it unset, the body is empty and the receiver
  /// sees PetId as 0 with PetIdFlag_ false.
  /// </summary>
  public sealed class ReqCharacterPage : pb::IMessage {
    private static readonly pb::MessageParser<ReqCharacterPage> _parser = new pb::MessageParser<ReqCharacterPage>(() => new ReqCharacterPage());

    public static pb::MessageParser<ReqCharacterPage> Parser { get { return _parser; } }

    // petId
    public bool PetIdFlag_;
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
            PetIdFlag_ = true;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Combines two int32 fields with a nested PetCharacterObj as field 3. The nested object is
  /// written length-delimited under tag 26, which is 3 times 8 plus wire type 2.
  /// </summary>
  public sealed class AckCharacterPage : pb::IMessage {
    private static readonly pb::MessageParser<AckCharacterPage> _parser = new pb::MessageParser<AckCharacterPage>(() => new AckCharacterPage());

    public static pb::MessageParser<AckCharacterPage> Parser { get { return _parser; } }

    // petId
    public bool PetIdFlag_;
    private int petId_;
    public int PetId {
      get { return petId_; }
      set {
        petId_ = value;
        PetIdFlag_ = true;
      }
    }

    // unconfirmType
    public bool UnconfirmTypeFlag_;
    private int unconfirmType_;
    public int UnconfirmType {
      get { return unconfirmType_; }
      set {
        unconfirmType_ = value;
        UnconfirmTypeFlag_ = true;
      }
    }

    // characterObj
    public bool CharacterObjFlag_;
    private PetCharacterObj characterObj_;
    public PetCharacterObj CharacterObj {
      get { return characterObj_; }
      set {
        characterObj_ = value;
        CharacterObjFlag_ = true;
      }
    }
    /// <summary>
    /// WriteMessage writes the nested object's length before its bytes, which is why CalculateSize
    /// counts it through ComputeMessageSize.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (PetIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(PetId);
      }
      if (UnconfirmTypeFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(UnconfirmType);
      }
      if (CharacterObjFlag_) {
        output.WriteRawTag(26);
        output.WriteMessage(CharacterObj);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (PetIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PetId);
      }
      if (UnconfirmTypeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UnconfirmType);
      }
      if (CharacterObjFlag_) {
        // ComputeMessageSize adds the varint length prefix to the nested object's own size. A
        // 20-byte character object therefore costs 1 + 1 + 20 = 22 bytes here.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CharacterObj);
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
            PetIdFlag_ = true;
            break;
          }
          case 16: {
            UnconfirmType = input.ReadInt32();
            UnconfirmTypeFlag_ = true;
            break;
          }
          case 26: {
            // Creates the nested object only the first time it is seen. A second field 3 in the
            // same input is merged into the existing object instead of replacing it, following the
            // protobuf rule for embedded messages. An object already held before MergeFrom is
            // merged into in the same way.
            if (characterObj_ == null) {
              characterObj_ = new PetCharacterObj();
            }
            input.ReadMessage(characterObj_);
            CharacterObjFlag_ = true;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Three int32 fields, PetId, Index and PropId, as fields 1 to 3 under varint tags 8, 16 and 24.
  /// Nothing here checks the range of Index or PropId.
  /// </summary>
  public sealed class ReqCharacterLvUp : pb::IMessage {
    private static readonly pb::MessageParser<ReqCharacterLvUp> _parser = new pb::MessageParser<ReqCharacterLvUp>(() => new ReqCharacterLvUp());

    public static pb::MessageParser<ReqCharacterLvUp> Parser { get { return _parser; } }

    // petId
    public bool PetIdFlag_;
    private int petId_;
    public int PetId {
      get { return petId_; }
      set {
        petId_ = value;
        PetIdFlag_ = true;
      }
    }

    // index
    public bool IndexFlag_;
    private int index_;
    public int Index {
      get { return index_; }
      set {
        index_ = value;
        IndexFlag_ = true;
      }
    }

    // propId
    public bool PropIdFlag_;
    private int propId_;
    public int PropId {
      get { return propId_; }
      set {
        propId_ = value;
        PropIdFlag_ = true;
      }
    }
    public void WriteTo(pb::CodedOutputStream output) {
      if (PetIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(PetId);
      }
      if (IndexFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Index);
      }
      if (PropIdFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(PropId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (PetIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PetId);
      }
      if (IndexFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Index);
      }
      if (PropIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PropId);
      }
      return size;
    }

    /// <summary>
    /// Any of the three fields may be missing from the input. Its flag then stays false and its
    /// value stays 0, and only the flag tells an absent field from one sent as 0.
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
          case 16: {
            Index = input.ReadInt32();
            IndexFlag_ = true;
            break;
          }
          case 24: {
            PropId = input.ReadInt32();
            PropIdFlag_ = true;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Same layout as AckCharacterPage, except that field 2 is Index instead of UnconfirmType; the
  /// nested character object is still field 3, tag 26.
  /// </summary>
  public sealed class AckCharacterLvUp : pb::IMessage {
    private static readonly pb::MessageParser<AckCharacterLvUp> _parser = new pb::MessageParser<AckCharacterLvUp>(() => new AckCharacterLvUp());

    public static pb::MessageParser<AckCharacterLvUp> Parser { get { return _parser; } }

    // petId
    public bool PetIdFlag_;
    private int petId_;
    public int PetId {
      get { return petId_; }
      set {
        petId_ = value;
        PetIdFlag_ = true;
      }
    }

    // index
    public bool IndexFlag_;
    private int index_;
    public int Index {
      get { return index_; }
      set {
        index_ = value;
        IndexFlag_ = true;
      }
    }

    // characterObj
    public bool CharacterObjFlag_;
    private PetCharacterObj characterObj_;
    public PetCharacterObj CharacterObj {
      get { return characterObj_; }
      set {
        characterObj_ = value;
        CharacterObjFlag_ = true;
      }
    }
    public void WriteTo(pb::CodedOutputStream output) {
      if (PetIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(PetId);
      }
      if (IndexFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Index);
      }
      if (CharacterObjFlag_) {
        output.WriteRawTag(26);
        output.WriteMessage(CharacterObj);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (PetIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PetId);
      }
      if (IndexFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Index);
      }
      if (CharacterObjFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CharacterObj);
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
            PetIdFlag_ = true;
            break;
          }
          case 16: {
            Index = input.ReadInt32();
            IndexFlag_ = true;
            break;
          }
          case 26: {
            // Same create-once, then-merge handling as AckCharacterPage. Parsing into a message
            // that already holds a character object merges the incoming fields into that object.
            if (characterObj_ == null) {
              characterObj_ = new PetCharacterObj();
            }
            input.ReadMessage(characterObj_);
            CharacterObjFlag_ = true;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Sends a pet id as field 1 plus a list of int32 ids as repeated field 2.
  /// </summary>
  public sealed class ReqCharacterRefresh : pb::IMessage {
    private static readonly pb::MessageParser<ReqCharacterRefresh> _parser = new pb::MessageParser<ReqCharacterRefresh>(() => new ReqCharacterRefresh());

    public static pb::MessageParser<ReqCharacterRefresh> Parser { get { return _parser; } }

    // petId
    public bool PetIdFlag_;
    private int petId_;
    public int PetId {
      get { return petId_; }
      set {
        petId_ = value;
        PetIdFlag_ = true;
      }
    }

    // costPetId
    public bool CostPetIdFlag_;
    /// <summary>
    /// The list object is created once and never replaced. Callers fill it through the getter, and
    /// MergeFrom appends to it, so parsing twice into the same message accumulates entries.
    /// </summary>
    private readonly pbc::RepeatedField<int> costPetId_ = new pbc::RepeatedField<int>();
    public pbc::RepeatedField<int> CostPetId {
      // Merely reading CostPetId raises the flag, even if nothing is added. That changes nothing
      // on the wire, because RepeatedField writes and sizes an empty list as zero bytes.
      get { CostPetIdFlag_ = true; return costPetId_; }
    }
    public void WriteTo(pb::CodedOutputStream output) {
      if (PetIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(PetId);
      }
      if (CostPetIdFlag_) {
        // Writes the list in packed form, because the codec's tag 18 has wire type 2: one tag, one
        // length, then the values. Example: {1, 300} gives 12 03 01 AC 02.
        costPetId_.WriteTo(output, _repeated_costPetId_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (PetIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PetId);
      }
      if (CostPetIdFlag_) {
        // Counts the tag, the length varint and the packed values together; for {1, 300} that is 1
        // + 1 + 3 = 5 bytes.
        size += costPetId_.CalculateSize(_repeated_costPetId_codec);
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
            PetIdFlag_ = true;
            break;
          }
          // Tag 16 is field 2 sent one varint at a time, and tag 18 is the packed block. Both are
          // accepted and both append to the list, so either sender encoding reads the same.
          case 16:
          case 18: {
            costPetId_.AddEntriesFrom(input, _repeated_costPetId_codec);
            CostPetIdFlag_ = true;
            break;
          }
        }
      }
    }

    /// <summary>
    /// Tag 18 fixes the list as field 2 and selects the packed length-delimited layout that WriteTo
    /// and CalculateSize use. Changing this tag changes the bytes on the wire.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_costPetId_codec
        = pb::FieldCodec.ForInt32(18);
  }

  /// <summary>
  /// Two int32 fields, PetId as field 1 and Type as field 2, with no nested data; an empty instance
  /// serializes to zero bytes.
  /// </summary>
  public sealed class AckCharacterRefresh : pb::IMessage {
    private static readonly pb::MessageParser<AckCharacterRefresh> _parser = new pb::MessageParser<AckCharacterRefresh>(() => new AckCharacterRefresh());

    public static pb::MessageParser<AckCharacterRefresh> Parser { get { return _parser; } }

    // petId
    public bool PetIdFlag_;
    private int petId_;
    public int PetId {
      get { return petId_; }
      set {
        petId_ = value;
        PetIdFlag_ = true;
      }
    }

    // type
    public bool TypeFlag_;
    private int type_;
    public int Type {
      get { return type_; }
      set {
        type_ = value;
        TypeFlag_ = true;
      }
    }
    public void WriteTo(pb::CodedOutputStream output) {
      if (PetIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(PetId);
      }
      if (TypeFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Type);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (PetIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PetId);
      }
      if (TypeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      return size;
    }

    /// <summary>
    /// A Type field that arrives with a non-varint wire type carries a different tag and falls to
    /// the skip branch, leaving Type unset.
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
          case 16: {
            Type = input.ReadInt32();
            TypeFlag_ = true;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Carries only PetId as field 1, laid out exactly like ReqCharacterPage. The two can only be
  /// told apart by which type the receiver parses the bytes as.
  /// </summary>
  public sealed class ReqCharacterConfirm : pb::IMessage {
    private static readonly pb::MessageParser<ReqCharacterConfirm> _parser = new pb::MessageParser<ReqCharacterConfirm>(() => new ReqCharacterConfirm());

    public static pb::MessageParser<ReqCharacterConfirm> Parser { get { return _parser; } }

    // petId
    public bool PetIdFlag_;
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
            PetIdFlag_ = true;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Pairs PetId with a nested character object numbered field 2 (tag 18), not field 3 as in
  /// AckCharacterPage and AckCharacterLvUp, so bytes from one of these replies do not parse
  /// correctly as another.
  /// </summary>
  public sealed class AckCharacterConfirm : pb::IMessage {
    private static readonly pb::MessageParser<AckCharacterConfirm> _parser = new pb::MessageParser<AckCharacterConfirm>(() => new AckCharacterConfirm());

    public static pb::MessageParser<AckCharacterConfirm> Parser { get { return _parser; } }

    // petId
    public bool PetIdFlag_;
    private int petId_;
    public int PetId {
      get { return petId_; }
      set {
        petId_ = value;
        PetIdFlag_ = true;
      }
    }

    // characterObj
    public bool CharacterObjFlag_;
    private PetCharacterObj characterObj_;
    public PetCharacterObj CharacterObj {
      get { return characterObj_; }
      set {
        characterObj_ = value;
        CharacterObjFlag_ = true;
      }
    }
    public void WriteTo(pb::CodedOutputStream output) {
      if (PetIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(PetId);
      }
      if (CharacterObjFlag_) {
        output.WriteRawTag(18);
        output.WriteMessage(CharacterObj);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (PetIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PetId);
      }
      if (CharacterObjFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CharacterObj);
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
            PetIdFlag_ = true;
            break;
          }
          // Tag 18 is field 2 with wire type 2. As in the other replies, the nested object is
          // created once and merged into on repeats.
          case 18: {
            if (characterObj_ == null) {
              characterObj_ = new PetCharacterObj();
            }
            input.ReadMessage(characterObj_);
            CharacterObjFlag_ = true;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Four int32 fields numbered 1, 2, 3 and 5, plus a packed repeated int32 list BoosAttr as field
  /// 4.
  /// </summary>
  public sealed class PBCharacterCopyBossInfo : pb::IMessage {
    private static readonly pb::MessageParser<PBCharacterCopyBossInfo> _parser = new pb::MessageParser<PBCharacterCopyBossInfo>(() => new PBCharacterCopyBossInfo());

    public static pb::MessageParser<PBCharacterCopyBossInfo> Parser { get { return _parser; } }

    // modeId
    public bool ModeIdFlag_;
    private int modeId_;
    public int ModeId {
      get { return modeId_; }
      set {
        modeId_ = value;
        ModeIdFlag_ = true;
      }
    }

    // nameId
    public bool NameIdFlag_;
    private int nameId_;
    public int NameId {
      get { return nameId_; }
      set {
        nameId_ = value;
        NameIdFlag_ = true;
      }
    }

    // magicId
    public bool MagicIdFlag_;
    private int magicId_;
    public int MagicId {
      get { return magicId_; }
      set {
        magicId_ = value;
        MagicIdFlag_ = true;
      }
    }

    // boosAttr
    public bool BoosAttrFlag_;
    private readonly pbc::RepeatedField<int> boosAttr_ = new pbc::RepeatedField<int>();
    public pbc::RepeatedField<int> BoosAttr {
      // As with CostPetId, any read of this getter raises BoosAttrFlag_. Entries accumulate across
      // MergeFrom calls because the list is never cleared here.
      get { BoosAttrFlag_ = true; return boosAttr_; }
    }

    // copyId
    public bool CopyIdFlag_;
    private int copyId_;
    public int CopyId {
      get { return copyId_; }
      set {
        copyId_ = value;
        CopyIdFlag_ = true;
      }
    }
    public void WriteTo(pb::CodedOutputStream output) {
      if (ModeIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(ModeId);
      }
      if (NameIdFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(NameId);
      }
      if (MagicIdFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(MagicId);
      }
      // The list is written between MagicId and CopyId so fields go out in number order 1 to 5.
      // The codec carries its own tag 34, so no WriteRawTag comes before it.
      if (BoosAttrFlag_) {
        boosAttr_.WriteTo(output, _repeated_boosAttr_codec);
      }
      if (CopyIdFlag_) {
        output.WriteRawTag(40);
        output.WriteInt32(CopyId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ModeIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ModeId);
      }
      if (NameIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(NameId);
      }
      if (MagicIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MagicId);
      }
      if (BoosAttrFlag_) {
        size += boosAttr_.CalculateSize(_repeated_boosAttr_codec);
      }
      if (CopyIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CopyId);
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
            ModeId = input.ReadInt32();
            ModeIdFlag_ = true;
            break;
          }
          case 16: {
            NameId = input.ReadInt32();
            NameIdFlag_ = true;
            break;
          }
          case 24: {
            MagicId = input.ReadInt32();
            MagicIdFlag_ = true;
            break;
          }
          // Tag 32 is field 4 as single varints and tag 34 is the packed block; both append to the
          // same list.
          case 32:
          case 34: {
            boosAttr_.AddEntriesFrom(input, _repeated_boosAttr_codec);
            BoosAttrFlag_ = true;
            break;
          }
          case 40: {
            CopyId = input.ReadInt32();
            CopyIdFlag_ = true;
            break;
          }
        }
      }
    }

    /// <summary>
    /// 34 is field 4 times 8 plus wire type 2, which selects the packed layout for writing and
    /// sizing.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_boosAttr_codec
        = pb::FieldCodec.ForInt32(34);
  }

  /// <summary>
  /// Has no fields, like ReqBrawlPKLeave: the body is empty on the wire, and MergeFrom only skips
  /// whatever arrives.
  /// </summary>
  public sealed class ReqCharacterCopyPage : pb::IMessage {
    private static readonly pb::MessageParser<ReqCharacterCopyPage> _parser = new pb::MessageParser<ReqCharacterCopyPage>(() => new ReqCharacterCopyPage());

    public static pb::MessageParser<ReqCharacterCopyPage> Parser { get { return _parser; } }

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

}

#endregion Designer generated code
