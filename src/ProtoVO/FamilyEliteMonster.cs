/*
 * Defines protobuf message classes for a family elite monster feature, each keeping a public
 * presence flag beside every field. Setting a property, or merely reading a repeated-field getter,
 * turns its flag on. WriteTo and CalculateSize emit only flagged fields, so a zero or false value
 * is still sent once its flag is set, and clearing a flag drops the field from output. MergeFrom
 * reads tags until the stream ends, routes each to the matching setter or collection, and skips
 * unknown ones. PBFamilyEliteMonsterInfo nests Statistics (which holds Top entries) and Drop and
 * Record lists, and is itself nested in AckFamilyEliteMonsterBattleResult beside DamageOutput
 * entries.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scm = global::System.Collections.Generic;
using sco = global::System.Collections.ObjectModel;
namespace ProtoVO {

  #region Messages
  /// <summary>
  /// Monster status message with thirteen fields, numbered 1 to 13 on the wire. Scalars 1–6 and
  /// 10–13 are varints, field 7 is a nested Statistics message, and fields 8 and 9 are repeated
  /// messages.
  /// </summary>
  public sealed class PBFamilyEliteMonsterInfo : pb::IMessage {
    /// <summary>
    /// Flags are public, so callers can set or clear presence directly; a flag set without a value
    /// sends the field's default.
    /// </summary>
    public bool ConfigIdFlag_ = default(bool);
    private int configId_ = default(int);
    public bool MaxHpFlag_ = default(bool);
    private int maxHp_ = default(int);
    public bool HpFlag_ = default(bool);
    private int hp_ = default(int);
    public bool StateFlag_ = default(bool);
    private int state_ = default(int);
    public bool ReadyEndTimeFlag_ = default(bool);
    private int readyEndTime_ = default(int);
    public bool ChallengeEndTimeFlag_ = default(bool);
    private int challengeEndTime_ = default(int);
    public bool StatisticsFlag_ = default(bool);
    /// <summary>
    /// Stays null until the Statistics setter or MergeFrom supplies an instance.
    /// </summary>
    private global::ProtoVO.PBFamilyEliteMonsterStatistics statistics_ = default(global::ProtoVO.PBFamilyEliteMonsterStatistics);
    /// <summary>
    /// Readonly, so the list is never replaced; callers change its contents through the Drops
    /// getter, and MergeFrom appends to it.
    /// </summary>
    private readonly pbc::RepeatedField<global::ProtoVO.PBFamilyEliteMonsterDrop> drops_ = new pbc::RepeatedField<global::ProtoVO.PBFamilyEliteMonsterDrop>();
    public bool DropsFlag_ = default(bool);
    private readonly pbc::RepeatedField<global::ProtoVO.PBFamilyEliteMonsterRecord> record_ = new pbc::RepeatedField<global::ProtoVO.PBFamilyEliteMonsterRecord>();
    public bool RecordFlag_ = default(bool);
    public bool RefreshLocationFlag_ = default(bool);
    private int refreshLocation_ = default(int);
    public bool LevelFlag_ = default(bool);
    private int level_ = default(int);
    public bool EnableLaunchAuctionFlag_ = default(bool);
    private bool enableLaunchAuction_ = default(bool);
    public bool LaunchAuctionDeadlineFlag_ = default(bool);
    private int launchAuctionDeadline_ = default(int);
    /// <summary>
    /// Parser builds a fresh instance through this factory and fills it with MergeFrom, so every
    /// parsed message starts with all flags false.
    /// </summary>
    private static readonly pb::MessageParser<global::ProtoVO.PBFamilyEliteMonsterInfo> _parser = new pb::MessageParser<global::ProtoVO.PBFamilyEliteMonsterInfo>(() => new PBFamilyEliteMonsterInfo());
    /// <summary>
    /// Tag 66 is field 8 shifted left by three, OR'd with wire type 2 (length-delimited); the codec
    /// writes this tag before each element.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PBFamilyEliteMonsterDrop> _repeated_drops_codec
        = pb::FieldCodec.ForMessage(66, global::ProtoVO.PBFamilyEliteMonsterDrop.Parser);
    /// <summary>
    /// Tag 74 is field 9 with wire type 2, so each record travels as its own length-prefixed entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PBFamilyEliteMonsterRecord> _repeated_record_codec
        = pb::FieldCodec.ForMessage(74, global::ProtoVO.PBFamilyEliteMonsterRecord.Parser);

    public static pb::MessageParser<PBFamilyEliteMonsterInfo> Parser { get { return _parser; } }

    /// <summary>
    /// The setter raises the flag even for 0, so an explicit zero is written while an untouched
    /// field is not.
    /// </summary>
    public int ConfigId {
      get { return configId_; }
      set {
        configId_ = value;
        ConfigIdFlag_ = true;
      }
    }

    public int MaxHp {
      get { return maxHp_; }
      set {
        maxHp_ = value;
        MaxHpFlag_ = true;
      }
    }

    public int Hp {
      get { return hp_; }
      set {
        hp_ = value;
        HpFlag_ = true;
      }
    }

    public int State {
      get { return state_; }
      set {
        state_ = value;
        StateFlag_ = true;
      }
    }

    public int ReadyEndTime {
      get { return readyEndTime_; }
      set {
        readyEndTime_ = value;
        ReadyEndTimeFlag_ = true;
      }
    }

    public int ChallengeEndTime {
      get { return challengeEndTime_; }
      set {
        challengeEndTime_ = value;
        ChallengeEndTimeFlag_ = true;
      }
    }

    public global::ProtoVO.PBFamilyEliteMonsterStatistics Statistics {
      get { return statistics_; }
      set {
        statistics_ = value;
        StatisticsFlag_ = true;
      }
    }

    /// <summary>
    /// Any read of this getter marks the field present, even without a change; an empty list still
    /// writes and sizes to nothing, so the flag only matters once entries exist.
    /// </summary>
    public pbc::RepeatedField<global::ProtoVO.PBFamilyEliteMonsterDrop> Drops {
      get {
        DropsFlag_ = true;
        return drops_;
      }
    }

    /// <summary>
    /// Same read-marks-present rule as Drops; the list is appended to by MergeFrom and never
    /// cleared here.
    /// </summary>
    public pbc::RepeatedField<global::ProtoVO.PBFamilyEliteMonsterRecord> Record {
      get {
        RecordFlag_ = true;
        return record_;
      }
    }

    public int RefreshLocation {
      get { return refreshLocation_; }
      set {
        refreshLocation_ = value;
        RefreshLocationFlag_ = true;
      }
    }

    public int Level {
      get { return level_; }
      set {
        level_ = value;
        LevelFlag_ = true;
      }
    }

    public bool EnableLaunchAuction {
      get { return enableLaunchAuction_; }
      set {
        enableLaunchAuction_ = value;
        EnableLaunchAuctionFlag_ = true;
      }
    }

    public int LaunchAuctionDeadline {
      get { return launchAuctionDeadline_; }
      set {
        launchAuctionDeadline_ = value;
        LaunchAuctionDeadlineFlag_ = true;
      }
    }

    /// <summary>
    /// Writes flagged fields in ascending field number; the order must stay the same as in
    /// CalculateSize's checks only for clarity, but every written byte must be counted there or a
    /// framing caller will size the buffer wrongly.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (ConfigIdFlag_) {
        // Tag 8 is field 1 with wire type 0 (varint).
        output.WriteRawTag(8);
        output.WriteInt32(ConfigId);
      }
      if (MaxHpFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(MaxHp);
      }
      if (HpFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(Hp);
      }
      if (StateFlag_) {
        // Tag 32 is field 4 as a varint; fields 2–6 follow the same pattern with tags 16, 24, 32,
        // 40 and 48.
        output.WriteRawTag(32);
        output.WriteInt32(State);
      }
      if (ReadyEndTimeFlag_) {
        output.WriteRawTag(40);
        output.WriteInt32(ReadyEndTime);
      }
      if (ChallengeEndTimeFlag_) {
        output.WriteRawTag(48);
        output.WriteInt32(ChallengeEndTime);
      }
      if (StatisticsFlag_) {
        // Tag 58 is field 7 with wire type 2; WriteMessage writes the nested message's length as a
        // varint and then its bytes.
        output.WriteRawTag(58);
        output.WriteMessage(Statistics);
      }
      if (DropsFlag_) {
        // Writes nothing for an empty list; otherwise each element gets its own tag 66, length and
        // body.
        drops_.WriteTo(output, _repeated_drops_codec);
      }
      if (RecordFlag_) {
        record_.WriteTo(output, _repeated_record_codec);
      }
      if (RefreshLocationFlag_) {
        // Tag 80 is field 10 as a varint; tags 88 and 104 below are fields 11 and 13 in the same
        // way.
        output.WriteRawTag(80);
        output.WriteInt32(RefreshLocation);
      }
      if (LevelFlag_) {
        output.WriteRawTag(88);
        output.WriteInt32(Level);
      }
      if (EnableLaunchAuctionFlag_) {
        // Tag 96 is field 12 as a varint; the bool is written as a single byte 0 or 1.
        output.WriteRawTag(96);
        output.WriteBool(EnableLaunchAuction);
      }
      if (LaunchAuctionDeadlineFlag_) {
        output.WriteRawTag(104);
        output.WriteInt32(LaunchAuctionDeadline);
      }
    }
    
    /// <summary>
    /// Returns the exact byte count WriteTo would produce, checking the same flags; any field added
    /// to one method must be added to the other.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (ConfigIdFlag_) {
        // The leading 1 is the one-byte tag, since every tag here is below 128. For example
        // ConfigId 300 takes a two-byte varint, giving 3; a negative int32 is sign-extended to ten
        // bytes, giving 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
      }
      if (MaxHpFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MaxHp);
      }
      if (HpFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Hp);
      }
      if (StateFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(State);
      }
      if (ReadyEndTimeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ReadyEndTime);
      }
      if (ChallengeEndTimeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ChallengeEndTime);
      }
      if (StatisticsFlag_) {
        // ComputeMessageSize already includes the nested message's length prefix, so only the tag
        // byte is added here.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Statistics);
      }
      if (DropsFlag_) {
        // The codec's size covers a tag, length and body for every element, so no separate tag
        // byte is added.
        size += drops_.CalculateSize(_repeated_drops_codec);
      }
      if (RecordFlag_) {
        size += record_.CalculateSize(_repeated_record_codec);
      }
      if (RefreshLocationFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RefreshLocation);
      }
      if (LevelFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
      }
      if (EnableLaunchAuctionFlag_) {
        // One byte of tag plus one byte for the bool varint, whatever its value.
        size += 1 + 1;
      }
      if (LaunchAuctionDeadlineFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LaunchAuctionDeadline);
      }
      return size;
    }

    /// <summary>
    /// Merges wire data into this instance instead of replacing it: scalars read later overwrite
    /// earlier ones, nested messages merge, and repeated fields append.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown or unexpected tags are skipped, not kept, so fields this class lacks are
            // lost on re-serialization.
            input.SkipLastField();
            break;
          case 8: {
            // Assigning through the setter also raises ConfigIdFlag_, so every field seen on the
            // wire is written back out.
            ConfigId = input.ReadInt32();
            break;
          }
          case 16: {
            MaxHp = input.ReadInt32();
            break;
          }
          case 24: {
            Hp = input.ReadInt32();
            break;
          }
          case 32: {
            State = input.ReadInt32();
            break;
          }
          case 40: {
            ReadyEndTime = input.ReadInt32();
            break;
          }
          case 48: {
            ChallengeEndTime = input.ReadInt32();
            break;
          }
          case 58: {
            // An existing Statistics instance is reused, so repeated occurrences of field 7 merge
            // into one object instead of replacing it.
            if (statistics_ == null) {
              statistics_ = new global::ProtoVO.PBFamilyEliteMonsterStatistics();
            }
            input.ReadMessage(statistics_);
            // The flag is raised by hand because the private field was filled directly and the
            // setter was not used.
            StatisticsFlag_ = true;
            break;
          }
          case 66: {
            // Appends to any entries already present; merging the same bytes twice doubles the
            // list.
            drops_.AddEntriesFrom(input, _repeated_drops_codec);
            DropsFlag_ = true;
            break;
          }
          case 74: {
            record_.AddEntriesFrom(input, _repeated_record_codec);
            RecordFlag_ = true;
            break;
          }
          case 80: {
            RefreshLocation = input.ReadInt32();
            break;
          }
          case 88: {
            Level = input.ReadInt32();
            break;
          }
          case 96: {
            // ReadBool treats any nonzero varint as true.
            EnableLaunchAuction = input.ReadBool();
            break;
          }
          case 104: {
            LaunchAuctionDeadline = input.ReadInt32();
            break;
          }
        }
      }
    }
    /// <summary>
    /// Leaves all fields at their defaults with every flag false.
    /// </summary>
    public PBFamilyEliteMonsterInfo() {
    }

  }
  /// <summary>
  /// Ranking data: a repeated list of Top entries as field 1 and a bool as field 2.
  /// </summary>
  public sealed class PBFamilyEliteMonsterStatistics : pb::IMessage {
    public bool TopFlag_ = default(bool);
    private readonly pbc::RepeatedField<global::ProtoVO.PBFamilyEliteMonsterTop> top_ = new pbc::RepeatedField<global::ProtoVO.PBFamilyEliteMonsterTop>();
    public bool FamilyWarInvolvedFlag_ = default(bool);
    private bool familyWarInvolved_ = default(bool);
    private static readonly pb::MessageParser<global::ProtoVO.PBFamilyEliteMonsterStatistics> _parser = new pb::MessageParser<global::ProtoVO.PBFamilyEliteMonsterStatistics>(() => new PBFamilyEliteMonsterStatistics());
    /// <summary>
    /// Tag 10 is field 1 with wire type 2, one length-prefixed Top message per entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PBFamilyEliteMonsterTop> _repeated_top_codec
        = pb::FieldCodec.ForMessage(10, global::ProtoVO.PBFamilyEliteMonsterTop.Parser);

    public static pb::MessageParser<PBFamilyEliteMonsterStatistics> Parser { get { return _parser; } }

    /// <summary>
    /// Reading this getter marks the list present, as in the other repeated fields.
    /// </summary>
    public pbc::RepeatedField<global::ProtoVO.PBFamilyEliteMonsterTop> Top {
      get {
        TopFlag_ = true;
        return top_;
      }
    }

    public bool FamilyWarInvolved {
      get { return familyWarInvolved_; }
      set {
        familyWarInvolved_ = value;
        FamilyWarInvolvedFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (TopFlag_) {
        // An empty list writes nothing even when TopFlag_ is true.
        top_.WriteTo(output, _repeated_top_codec);
      }
      if (FamilyWarInvolvedFlag_) {
        output.WriteRawTag(16);
        output.WriteBool(FamilyWarInvolved);
      }
    }
    
    public int CalculateSize() {
      int size = 0;
      if (TopFlag_) {
        size += top_.CalculateSize(_repeated_top_codec);
      }
      if (FamilyWarInvolvedFlag_) {
        // Tag byte plus one byte for the bool, matching the tag 16 write above.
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
            // Appends parsed entries to any already in the list.
            top_.AddEntriesFrom(input, _repeated_top_codec);
            TopFlag_ = true;
            break;
          }
          case 16: {
            FamilyWarInvolved = input.ReadBool();
            break;
          }
        }
      }
    }
    public PBFamilyEliteMonsterStatistics() {
    }

  }
  /// <summary>
  /// One ranking entry: an int id (field 1), a nested player message (field 2), and two int values
  /// (fields 3 and 4).
  /// </summary>
  public sealed class PBFamilyEliteMonsterTop : pb::IMessage {
    public bool TopIdFlag_ = default(bool);
    private int topId_ = default(int);
    public bool PlayerInfoFlag_ = default(bool);
    /// <summary>
    /// Null until set or parsed.
    /// </summary>
    private global::ProtoVO.PBSimplePlayerInfo playerInfo_ = default(global::ProtoVO.PBSimplePlayerInfo);
    public bool TopValueFlag_ = default(bool);
    private int topValue_ = default(int);
    public bool MyValueFlag_ = default(bool);
    private int myValue_ = default(int);
    private static readonly pb::MessageParser<global::ProtoVO.PBFamilyEliteMonsterTop> _parser = new pb::MessageParser<global::ProtoVO.PBFamilyEliteMonsterTop>(() => new PBFamilyEliteMonsterTop());

    public static pb::MessageParser<PBFamilyEliteMonsterTop> Parser { get { return _parser; } }

    public int TopId {
      get { return topId_; }
      set {
        topId_ = value;
        TopIdFlag_ = true;
      }
    }

    public global::ProtoVO.PBSimplePlayerInfo PlayerInfo {
      get { return playerInfo_; }
      set {
        playerInfo_ = value;
        PlayerInfoFlag_ = true;
      }
    }

    public int TopValue {
      get { return topValue_; }
      set {
        topValue_ = value;
        TopValueFlag_ = true;
      }
    }

    public int MyValue {
      get { return myValue_; }
      set {
        myValue_ = value;
        MyValueFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (TopIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(TopId);
      }
      if (PlayerInfoFlag_) {
        // Tag 18 is field 2 with wire type 2, so the player message is length-prefixed.
        output.WriteRawTag(18);
        output.WriteMessage(PlayerInfo);
      }
      if (TopValueFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(TopValue);
      }
      if (MyValueFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(MyValue);
      }
    }
    
    public int CalculateSize() {
      int size = 0;
      if (TopIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TopId);
      }
      if (PlayerInfoFlag_) {
        // ComputeMessageSize includes the player message's length prefix; 1 adds its tag byte.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(PlayerInfo);
      }
      if (TopValueFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TopValue);
      }
      if (MyValueFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MyValue);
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
            TopId = input.ReadInt32();
            break;
          }
          case 18: {
            // Reuses an existing player object, so a second field 2 on the wire merges into the
            // first.
            if (playerInfo_ == null) {
              playerInfo_ = new global::ProtoVO.PBSimplePlayerInfo();
            }
            input.ReadMessage(playerInfo_);
            PlayerInfoFlag_ = true;
            break;
          }
          case 24: {
            TopValue = input.ReadInt32();
            break;
          }
          case 32: {
            MyValue = input.ReadInt32();
            break;
          }
        }
      }
    }
    public PBFamilyEliteMonsterTop() {
    }

  }
  /// <summary>
  /// Drop entry: an int id (field 1) and a repeated int32 list (field 2).
  /// </summary>
  public sealed class PBFamilyEliteMonsterDrop : pb::IMessage {
    public bool ConfigIdFlag_ = default(bool);
    private int configId_ = default(int);
    public bool DropIdFlag_ = default(bool);
    private readonly pbc::RepeatedField<int> dropId_ = new pbc::RepeatedField<int>();
    private static readonly pb::MessageParser<global::ProtoVO.PBFamilyEliteMonsterDrop> _parser = new pb::MessageParser<global::ProtoVO.PBFamilyEliteMonsterDrop>(() => new PBFamilyEliteMonsterDrop());
    /// <summary>
    /// Tag 18 gives field 2 the length-delimited wire type, so the list is written packed: one tag,
    /// one byte count, then the varints.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_dropId_codec
        = pb::FieldCodec.ForInt32(18);

    public static pb::MessageParser<PBFamilyEliteMonsterDrop> Parser { get { return _parser; } }

    public int ConfigId {
      get { return configId_; }
      set {
        configId_ = value;
        ConfigIdFlag_ = true;
      }
    }

    /// <summary>
    /// Reading marks the list present; values are added through the returned collection.
    /// </summary>
    public pbc::RepeatedField<int> DropId {
      get {
        DropIdFlag_ = true;
        return dropId_;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ConfigIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(ConfigId);
      }
      if (DropIdFlag_) {
        // For DropId values 1, 2 and 3 this writes tag 18, length 3, then bytes 1, 2, 3, five
        // bytes in all; an empty list writes nothing.
        dropId_.WriteTo(output, _repeated_dropId_codec);
      }
    }
    
    public int CalculateSize() {
      int size = 0;
      if (ConfigIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
      }
      if (DropIdFlag_) {
        // The codec's size covers the single tag, the length prefix and every packed varint,
        // matching the packed form WriteTo emits.
        size += dropId_.CalculateSize(_repeated_dropId_codec);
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
            ConfigId = input.ReadInt32();
            break;
          }
          // Tag 18 is the packed form and tag 16 the unpacked one-value-per-tag form of field 2;
          // AddEntriesFrom reads either, so both encodings are accepted.
          case 18:
          case 16: {
            dropId_.AddEntriesFrom(input, _repeated_dropId_codec);
            DropIdFlag_ = true;
            break;
          }
        }
      }
    }
    public PBFamilyEliteMonsterDrop() {
    }

  }
  /// <summary>
  /// Log entry: an int Time (field 1) and a string Content (field 2).
  /// </summary>
  public sealed class PBFamilyEliteMonsterRecord : pb::IMessage {
    public bool TimeFlag_ = default(bool);
    private int time_ = default(int);
    public bool ContentFlag_ = default(bool);
    /// <summary>
    /// Starts non-null so the getter never returns null; ContentFlag_ stays false until a value is
    /// assigned, so nothing is written by default.
    /// </summary>
    private string content_ = "";
    private static readonly pb::MessageParser<global::ProtoVO.PBFamilyEliteMonsterRecord> _parser = new pb::MessageParser<global::ProtoVO.PBFamilyEliteMonsterRecord>(() => new PBFamilyEliteMonsterRecord());

    public static pb::MessageParser<PBFamilyEliteMonsterRecord> Parser { get { return _parser; } }

    public int Time {
      get { return time_; }
      set {
        time_ = value;
        TimeFlag_ = true;
      }
    }

    public string Content {
      get { return content_; }
      set {
        // A null value throws ArgumentNullException from CheckNotNull before the flag is touched,
        // so the field's state stays unchanged.
        content_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        ContentFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (TimeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Time);
      }
      if (ContentFlag_) {
        output.WriteRawTag(18);
        // Tag 18 is field 2 with wire type 2; the string goes out as UTF-8 with a varint
        // byte-length prefix.
        output.WriteString(Content);
      }
    }
    
    public int CalculateSize() {
      int size = 0;
      if (TimeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Time);
      }
      if (ContentFlag_) {
        // ComputeStringSize counts the UTF-8 byte length plus its prefix, which can exceed the
        // character count for non-ASCII text.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Content);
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
            Time = input.ReadInt32();
            break;
          }
          case 18: {
            // Going through the setter raises ContentFlag_ for a parsed string, including an empty
            // one.
            Content = input.ReadString();
            break;
          }
        }
      }
    }
    public PBFamilyEliteMonsterRecord() {
    }

  }
  /// <summary>
  /// Battle result message: a repeated list of damage entries (field 1) and the updated monster
  /// status (field 2).
  /// </summary>
  public sealed class AckFamilyEliteMonsterBattleResult : pb::IMessage {
    public bool DamageOutputFlag_ = default(bool);
    private readonly pbc::RepeatedField<global::ProtoVO.PBFamilyEliteMonsterDamageOutput> damageOutput_ = new pbc::RepeatedField<global::ProtoVO.PBFamilyEliteMonsterDamageOutput>();
    public bool MonsterInfoFlag_ = default(bool);
    private global::ProtoVO.PBFamilyEliteMonsterInfo monsterInfo_ = default(global::ProtoVO.PBFamilyEliteMonsterInfo);
    private static readonly pb::MessageParser<global::ProtoVO.AckFamilyEliteMonsterBattleResult> _parser = new pb::MessageParser<global::ProtoVO.AckFamilyEliteMonsterBattleResult>(() => new AckFamilyEliteMonsterBattleResult());
    /// <summary>
    /// Tag 10 is field 1 with wire type 2, one length-prefixed damage entry per element.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PBFamilyEliteMonsterDamageOutput> _repeated_damageOutput_codec
        = pb::FieldCodec.ForMessage(10, global::ProtoVO.PBFamilyEliteMonsterDamageOutput.Parser);

    public static pb::MessageParser<AckFamilyEliteMonsterBattleResult> Parser { get { return _parser; } }

    /// <summary>
    /// Reading this getter marks the list present even if it stays empty.
    /// </summary>
    public pbc::RepeatedField<global::ProtoVO.PBFamilyEliteMonsterDamageOutput> DamageOutput {
      get {
        DamageOutputFlag_ = true;
        return damageOutput_;
      }
    }

    public global::ProtoVO.PBFamilyEliteMonsterInfo MonsterInfo {
      get { return monsterInfo_; }
      set {
        monsterInfo_ = value;
        MonsterInfoFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (DamageOutputFlag_) {
        damageOutput_.WriteTo(output, _repeated_damageOutput_codec);
      }
      if (MonsterInfoFlag_) {
        // Tag 18 is field 2 with wire type 2; the whole monster status message is nested with a
        // length prefix.
        output.WriteRawTag(18);
        output.WriteMessage(MonsterInfo);
      }
    }
    
    public int CalculateSize() {
      int size = 0;
      if (DamageOutputFlag_) {
        size += damageOutput_.CalculateSize(_repeated_damageOutput_codec);
      }
      if (MonsterInfoFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MonsterInfo);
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
            damageOutput_.AddEntriesFrom(input, _repeated_damageOutput_codec);
            DamageOutputFlag_ = true;
            break;
          }
          case 18: {
            // An existing monster status object is merged into, so its lists keep earlier entries
            // and gain the new ones.
            if (monsterInfo_ == null) {
              monsterInfo_ = new global::ProtoVO.PBFamilyEliteMonsterInfo();
            }
            input.ReadMessage(monsterInfo_);
            MonsterInfoFlag_ = true;
            break;
          }
        }
      }
    }
    public AckFamilyEliteMonsterBattleResult() {
    }

  }
  /// <summary>
  /// Per-player damage entry: a nested player message (field 1) and two int values (fields 2 and
  /// 3).
  /// </summary>
  public sealed class PBFamilyEliteMonsterDamageOutput : pb::IMessage {
    public bool PlayerInfoFlag_ = default(bool);
    private global::ProtoVO.PBSimplePlayerInfo playerInfo_ = default(global::ProtoVO.PBSimplePlayerInfo);
    public bool DamageFlag_ = default(bool);
    private int damage_ = default(int);
    public bool LastHistoryHighestDamageFlag_ = default(bool);
    private int lastHistoryHighestDamage_ = default(int);
    private static readonly pb::MessageParser<global::ProtoVO.PBFamilyEliteMonsterDamageOutput> _parser = new pb::MessageParser<global::ProtoVO.PBFamilyEliteMonsterDamageOutput>(() => new PBFamilyEliteMonsterDamageOutput());

    public static pb::MessageParser<PBFamilyEliteMonsterDamageOutput> Parser { get { return _parser; } }

    public global::ProtoVO.PBSimplePlayerInfo PlayerInfo {
      get { return playerInfo_; }
      set {
        playerInfo_ = value;
        PlayerInfoFlag_ = true;
      }
    }

    public int Damage {
      get { return damage_; }
      set {
        damage_ = value;
        DamageFlag_ = true;
      }
    }

    public int LastHistoryHighestDamage {
      get { return lastHistoryHighestDamage_; }
      set {
        lastHistoryHighestDamage_ = value;
        LastHistoryHighestDamageFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (PlayerInfoFlag_) {
        // Tag 10 is field 1 with wire type 2 for the nested player message.
        output.WriteRawTag(10);
        output.WriteMessage(PlayerInfo);
      }
      if (DamageFlag_) {
        output.WriteRawTag(16);
        // Tag 16 is field 2 as a varint; a negative damage value would take ten bytes.
        output.WriteInt32(Damage);
      }
      if (LastHistoryHighestDamageFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(LastHistoryHighestDamage);
      }
    }
    
    public int CalculateSize() {
      int size = 0;
      if (PlayerInfoFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(PlayerInfo);
      }
      if (DamageFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Damage);
      }
      if (LastHistoryHighestDamageFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LastHistoryHighestDamage);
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
            // Creates the player object on first sight and merges into it after that.
            if (playerInfo_ == null) {
              playerInfo_ = new global::ProtoVO.PBSimplePlayerInfo();
            }
            input.ReadMessage(playerInfo_);
            PlayerInfoFlag_ = true;
            break;
          }
          case 16: {
            Damage = input.ReadInt32();
            break;
          }
          case 24: {
            LastHistoryHighestDamage = input.ReadInt32();
            break;
          }
        }
      }
    }
    public PBFamilyEliteMonsterDamageOutput() {
    }

  }
  /// <summary>
  /// Request carrying a single int field, NpcId, as field 1.
  /// </summary>
  public sealed class ReqFamilyEliteMonsterVote : pb::IMessage {
    public bool NpcIdFlag_ = default(bool);
    private int npcId_ = default(int);
    private static readonly pb::MessageParser<global::ProtoVO.ReqFamilyEliteMonsterVote> _parser = new pb::MessageParser<global::ProtoVO.ReqFamilyEliteMonsterVote>(() => new ReqFamilyEliteMonsterVote());

    public static pb::MessageParser<ReqFamilyEliteMonsterVote> Parser { get { return _parser; } }

    /// <summary>
    /// Setting NpcId, even to 0, raises the flag so the value is sent; an unset request serializes
    /// to zero bytes.
    /// </summary>
    public int NpcId {
      get { return npcId_; }
      set {
        npcId_ = value;
        NpcIdFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (NpcIdFlag_) {
        // Tag 8 is field 1 with wire type 0 (varint).
        output.WriteRawTag(8);
        output.WriteInt32(NpcId);
      }
    }
    
    public int CalculateSize() {
      int size = 0;
      if (NpcIdFlag_) {
        // For NpcId 5 this is one tag byte plus one varint byte, 2 in all.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(NpcId);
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
            // A repeated field 1 on the wire leaves the last value read.
            NpcId = input.ReadInt32();
            break;
          }
        }
      }
    }
    public ReqFamilyEliteMonsterVote() {
    }

  }

  #endregion

}
