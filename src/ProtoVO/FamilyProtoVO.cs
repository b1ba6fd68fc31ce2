/*
 * Defines the wire messages for the family and family-war features, each of which can write itself
 * to a protobuf CodedOutputStream, report its encoded byte length and read itself back from a
 * CodedInputStream. Each field has a public Flag_ boolean that its setter turns on, and only
 * fields whose flag is on are written or counted, so a field set to zero, false or an empty string
 * is still sent. CalculateSize adds up exactly the bytes WriteTo emits. MergeFrom reads tags until
 * end of input, fills matching fields and skips unknown ones. Nested and repeated messages use the
 * same pattern.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

  /// <summary>
  /// ------------------ 家族捍卫战 -----------------------
  /// </summary>
  public sealed class ReqEnterFamilyWarHamlet : pb::IMessage {
    /// <summary>
    /// Shared parser instance; callers use it to build a fresh message from bytes instead of
    /// constructing one and calling MergeFrom themselves.
    /// </summary>
    public static pb::MessageParser<ReqEnterFamilyWarHamlet> Parser { get { return _parser; } }

    /// <summary>
    /// The factory lambda gives the parser a new empty instance for every parse, so parsed messages
    /// never share state.
    /// </summary>
    private static readonly pb::MessageParser<ReqEnterFamilyWarHamlet> _parser = new pb::MessageParser<ReqEnterFamilyWarHamlet>(() => { return new ReqEnterFamilyWarHamlet(); });

    /// <summary>
    /// Presence flag for ConfigId. Only the setter and MergeFrom turn it on, and no code here
    /// clears it, so once set the field is always serialized, even when its value is 0.
    /// </summary>
    public bool ConfigIdFlag_;
    private int configId_;
    public int ConfigId {
      get { return configId_; }
      set {
        configId_ = value;
        ConfigIdFlag_ = true;
      }
    }

    /// <summary>
    /// Writes each flagged field as a one-byte tag followed by its value. An instance with no flags
    /// set writes zero bytes.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (ConfigIdFlag_) {
        // Tag 8 is field number 1 with varint wire type (1 << 3 | 0). The reader's case label must
        // use the same value.
        output.WriteRawTag(8);
        output.WriteInt32(ConfigId);
      }
    }

    /// <summary>
    /// Must agree byte for byte with WriteTo, because the library uses this result for length
    /// prefixes and buffer sizing.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (ConfigIdFlag_) {
        // The leading 1 is the tag byte. For example, ConfigId = 300 encodes as a 2-byte varint,
        // giving 3. A negative int32 is sign-extended to a 10-byte varint, giving 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
      }
      return size;
    }

    /// <summary>
    /// Merges into the current instance rather than resetting it, so fields absent from the input
    /// keep their previous values and flags.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. Fields may arrive in any
      // order.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped, not rejected, so input that carries extra fields still
            // parses.
            input.SkipLastField();
            break;
          case 8: {
            // When the same field appears more than once, each occurrence overwrites the value, so
            // the last one wins.
            ConfigId = input.ReadInt32();
            ConfigIdFlag_ = true;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 出手
  /// </summary>
  public sealed class ReqPvpForFamilyWar : pb::IMessage {
    public static pb::MessageParser<ReqPvpForFamilyWar> Parser { get { return _parser; } }

    private static readonly pb::MessageParser<ReqPvpForFamilyWar> _parser = new pb::MessageParser<ReqPvpForFamilyWar>(() => { return new ReqPvpForFamilyWar(); });

    /// <summary>
    /// The three fields have independent flags, so a request can carry any subset of them. An unset
    /// field reads back as 0 after parsing, the same as one set to 0.
    /// </summary>
    public bool ConfigIdFlag_;
    private int configId_;
    public int ConfigId {
      get { return configId_; }
      set {
        configId_ = value;
        ConfigIdFlag_ = true;
      }
    }

    public bool TargetIdFlag_;
    private int targetId_;
    public int TargetId {
      get { return targetId_; }
      set {
        targetId_ = value;
        TargetIdFlag_ = true;
      }
    }

    public bool TargetServerIdFlag_;
    private int targetServerId_;
    public int TargetServerId {
      get { return targetServerId_; }
      set {
        targetServerId_ = value;
        TargetServerIdFlag_ = true;
      }
    }

    /// <summary>
    /// Fields are written in ascending field-number order, which is the order the numbered tags 8,
    /// 16, 24 follow.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (ConfigIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(ConfigId);
      }
      if (TargetIdFlag_) {
        // Tag 16 is field 2, varint.
        output.WriteRawTag(16);
        output.WriteInt32(TargetId);
      }
      if (TargetServerIdFlag_) {
        // Tag 24 is field 3, varint.
        output.WriteRawTag(24);
        output.WriteInt32(TargetServerId);
      }
    }

    /// <summary>
    /// With all three flags set and values 1, 2 and 3, each field costs 1 tag byte plus 1 value
    /// byte, giving 6.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (ConfigIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
      }
      if (TargetIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TargetId);
      }
      if (TargetServerIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TargetServerId);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        // The switch order does not matter, because each tag is matched by value whatever position
        // it has in the stream.
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            ConfigId = input.ReadInt32();
            ConfigIdFlag_ = true;
            break;
          }
          case 16: {
            TargetId = input.ReadInt32();
            TargetIdFlag_ = true;
            break;
          }
          case 24: {
            TargetServerId = input.ReadInt32();
            TargetServerIdFlag_ = true;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// ------------------ 家族 -------------------------
  /// 邀请族员入族
  /// </summary>
  public sealed class ReqInvitationJoinFamily : pb::IMessage {
    public static pb::MessageParser<ReqInvitationJoinFamily> Parser { get { return _parser; } }

    private static readonly pb::MessageParser<ReqInvitationJoinFamily> _parser = new pb::MessageParser<ReqInvitationJoinFamily>(() => { return new ReqInvitationJoinFamily(); });

    /// <summary>
    /// TargetId is field 1 here, with tag 8. Field numbers belong to each message, so this tag
    /// value means a different field in other messages.
    /// </summary>
    public bool TargetIdFlag_;
    private int targetId_;
    public int TargetId {
      get { return targetId_; }
      set {
        targetId_ = value;
        TargetIdFlag_ = true;
      }
    }

    /// <summary>
    /// Emits either nothing or exactly tag 8 and the varint, depending on the flag.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (TargetIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(TargetId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (TargetIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TargetId);
      }
      return size;
    }

    /// <summary>
    /// Same loop as the other messages: tag 8 fills TargetId, and anything else is skipped.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            TargetId = input.ReadInt32();
            TargetIdFlag_ = true;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 家族邀请响应
  /// </summary>
  public sealed class AckInvitationJoinFamily : pb::IMessage {
    public static pb::MessageParser<AckInvitationJoinFamily> Parser { get { return _parser; } }

    private static readonly pb::MessageParser<AckInvitationJoinFamily> _parser = new pb::MessageParser<AckInvitationJoinFamily>(() => { return new AckInvitationJoinFamily(); });

    /// <summary>
    /// Invitee is field 1 (varint). It is read back into an int, so values must fit in 32 bits.
    /// </summary>
    public bool InviteeFlag_;
    private int invitee_;
    public int Invitee {
      get { return invitee_; }
      set {
        invitee_ = value;
        InviteeFlag_ = true;
      }
    }

    /// <summary>
    /// The backing string starts as "", so the getter never returns null even when the field was
    /// never set or received.
    /// </summary>
    public bool InviteeNameFlag_;
    private string inviteeName_ = "";
    public string InviteeName {
      get { return inviteeName_; }
      set {
        // CheckNotNull throws on a null value before the flag line runs, so a failed assignment
        // leaves both value and flag unchanged.
        inviteeName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        InviteeNameFlag_ = true;
      }
    }

    public bool FamilyIdFlag_;
    private int familyId_;
    public int FamilyId {
      get { return familyId_; }
      set {
        familyId_ = value;
        FamilyIdFlag_ = true;
      }
    }

    public bool FamilyNameFlag_;
    private string familyName_ = "";
    public string FamilyName {
      get { return familyName_; }
      set {
        familyName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        FamilyNameFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (InviteeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Invitee);
      }
      if (InviteeNameFlag_) {
        // Tag 18 is field 2 with length-delimited wire type (2 << 3 | 2). The string is written as
        // a length prefix followed by its UTF-8 bytes.
        output.WriteRawTag(18);
        output.WriteString(InviteeName);
      }
      if (FamilyIdFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(FamilyId);
      }
      if (FamilyNameFlag_) {
        output.WriteRawTag(34);
        output.WriteString(FamilyName);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (InviteeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Invitee);
      }
      if (InviteeNameFlag_) {
        // ComputeStringSize counts the length prefix plus the UTF-8 byte count, not the character
        // count. For example, "abc" costs 1 + 3, so with the tag byte the field totals 5. A name
        // with multi-byte characters costs more bytes than it has characters.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(InviteeName);
      }
      if (FamilyIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FamilyId);
      }
      if (FamilyNameFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(FamilyName);
      }
      return size;
    }

    /// <summary>
    /// Reads the four fields by tag: 8 and 24 are varints, and 18 and 34 are strings. Other tags
    /// are skipped.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Invitee = input.ReadInt32();
            InviteeFlag_ = true;
            break;
          }
          case 18: {
            // ReadString decodes UTF-8 and goes through the InviteeName setter, so the null check
            // also runs on parsed data.
            InviteeName = input.ReadString();
            InviteeNameFlag_ = true;
            break;
          }
          case 24: {
            FamilyId = input.ReadInt32();
            FamilyIdFlag_ = true;
            break;
          }
          case 34: {
            FamilyName = input.ReadString();
            FamilyNameFlag_ = true;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 同意邀请
  /// </summary>
  public sealed class ReqAgreeInvitation : pb::IMessage {
    public static pb::MessageParser<ReqAgreeInvitation> Parser { get { return _parser; } }

    private static readonly pb::MessageParser<ReqAgreeInvitation> _parser = new pb::MessageParser<ReqAgreeInvitation>(() => { return new ReqAgreeInvitation(); });

    public bool InviteeFlag_;
    private int invitee_;
    public int Invitee {
      get { return invitee_; }
      set {
        invitee_ = value;
        InviteeFlag_ = true;
      }
    }

    /// <summary>
    /// FamilyId is field 2 (tag 16) in this message, but field 3 (tag 24) in
    /// AckInvitationJoinFamily. The numbers must not be copied between messages.
    /// </summary>
    public bool FamilyIdFlag_;
    private int familyId_;
    public int FamilyId {
      get { return familyId_; }
      set {
        familyId_ = value;
        FamilyIdFlag_ = true;
      }
    }

    /// <summary>
    /// Writes Invitee, then FamilyId, each only if flagged. A request with neither set is zero
    /// bytes long.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (InviteeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Invitee);
      }
      if (FamilyIdFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(FamilyId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (InviteeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Invitee);
      }
      if (FamilyIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FamilyId);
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
            Invitee = input.ReadInt32();
            InviteeFlag_ = true;
            break;
          }
          // Tag 16 is field 2, varint. A duplicate occurrence overwrites the earlier FamilyId.
          case 16: {
            FamilyId = input.ReadInt32();
            FamilyIdFlag_ = true;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 家族占领状况
  /// </summary>
  public sealed class PBHamletOccupyInfo : pb::IMessage {
    /// <summary>
    /// This parser is also what AckFamilyHamletOccupy's repeated-field codec uses to build each
    /// list element.
    /// </summary>
    public static pb::MessageParser<PBHamletOccupyInfo> Parser { get { return _parser; } }

    private static readonly pb::MessageParser<PBHamletOccupyInfo> _parser = new pb::MessageParser<PBHamletOccupyInfo>(() => { return new PBHamletOccupyInfo(); });

    public bool MapIdFlag_;
    private int mapId_;
    public int MapId {
      get { return mapId_; }
      set {
        mapId_ = value;
        MapIdFlag_ = true;
      }
    }

    public bool FamilyIdFlag_;
    private int familyId_;
    public int FamilyId {
      get { return familyId_; }
      set {
        familyId_ = value;
        FamilyIdFlag_ = true;
      }
    }

    /// <summary>
    /// Field 3, carried as a length-delimited UTF-8 string. Like the other string fields, it
    /// defaults to "" and rejects null.
    /// </summary>
    public bool FamilyNameFlag_;
    private string familyName_ = "";
    public string FamilyName {
      get { return familyName_; }
      set {
        familyName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        FamilyNameFlag_ = true;
      }
    }

    /// <summary>
    /// Day is a plain int32 varint (field 4). No range check is applied when it is set or parsed.
    /// </summary>
    public bool DayFlag_;
    private int day_;
    public int Day {
      get { return day_; }
      set {
        day_ = value;
        DayFlag_ = true;
      }
    }

    public bool ServerIdFlag_;
    private int serverId_;
    public int ServerId {
      get { return serverId_; }
      set {
        serverId_ = value;
        ServerIdFlag_ = true;
      }
    }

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
    /// The six fields mix varints and strings. The low three bits of each tag give the wire type: 0
    /// for the ints (8, 16, 32, 40) and 2 for the strings (26, 50).
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (MapIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(MapId);
      }
      if (FamilyIdFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(FamilyId);
      }
      if (FamilyNameFlag_) {
        // Tag 26 is field 3, length-delimited.
        output.WriteRawTag(26);
        output.WriteString(FamilyName);
      }
      if (DayFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(Day);
      }
      if (ServerIdFlag_) {
        output.WriteRawTag(40);
        output.WriteInt32(ServerId);
      }
      if (ServerNameFlag_) {
        output.WriteRawTag(50);
        output.WriteString(ServerName);
      }
    }

    /// <summary>
    /// Each flagged field adds one tag byte plus its payload. For example, MapId = 5 and ServerName
    /// = "s1" give 2 + 4 = 6 bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (MapIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MapId);
      }
      if (FamilyIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FamilyId);
      }
      if (FamilyNameFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(FamilyName);
      }
      if (DayFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Day);
      }
      if (ServerIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ServerId);
      }
      if (ServerNameFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ServerName);
      }
      return size;
    }

    /// <summary>
    /// Each case matches one of the tags WriteTo uses. Adding a field means adding a tag in
    /// WriteTo, CalculateSize and here with the same value.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            MapId = input.ReadInt32();
            MapIdFlag_ = true;
            break;
          }
          case 16: {
            FamilyId = input.ReadInt32();
            FamilyIdFlag_ = true;
            break;
          }
          case 26: {
            FamilyName = input.ReadString();
            FamilyNameFlag_ = true;
            break;
          }
          case 32: {
            Day = input.ReadInt32();
            DayFlag_ = true;
            break;
          }
          case 40: {
            ServerId = input.ReadInt32();
            ServerIdFlag_ = true;
            break;
          }
          // Tag 50 is field 6, length-delimited, read as a UTF-8 string.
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
  /// 请求家族占领关系
  /// </summary>
  public sealed class ReqFamilyHamletOccupy : pb::IMessage {
    public static pb::MessageParser<ReqFamilyHamletOccupy> Parser { get { return _parser; } }

    private static readonly pb::MessageParser<ReqFamilyHamletOccupy> _parser = new pb::MessageParser<ReqFamilyHamletOccupy>(() => { return new ReqFamilyHamletOccupy(); });

    /// <summary>
    /// The message has no fields, so it serializes to zero bytes. Sending it means sending the
    /// message itself with nothing in it.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    /// <summary>
    /// The loop still runs so that any fields in the input are consumed and skipped, not left
    /// unread.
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
  /// 家族占领关系
  /// </summary>
  public sealed class AckFamilyHamletOccupy : pb::IMessage {
    public static pb::MessageParser<AckFamilyHamletOccupy> Parser { get { return _parser; } }

    private static readonly pb::MessageParser<AckFamilyHamletOccupy> _parser = new pb::MessageParser<AckFamilyHamletOccupy>(() => { return new AckFamilyHamletOccupy(); });
    /// <summary>
    /// The codec uses tag 10 (field 1, length-delimited) and PBHamletOccupyInfo.Parser to read and
    /// write each list element.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PBHamletOccupyInfo> _repeated_infos_codec = pb::FieldCodec.ForMessage(10, global::ProtoVO.PBHamletOccupyInfo.Parser);
    /// <summary>
    /// The list is readonly and created with the message, so Infos is never null. Callers fill it
    /// in place rather than replacing it.
    /// </summary>
    private readonly pbc::RepeatedField<global::ProtoVO.PBHamletOccupyInfo> infos_ = new pbc::RepeatedField<global::ProtoVO.PBHamletOccupyInfo>();

    /// <summary>
    /// This flag is turned on by the Infos getter itself, not by a setter, since the list has none.
    /// </summary>
    public bool InfosFlag_;
    public pbc::RepeatedField<global::ProtoVO.PBHamletOccupyInfo> Infos {
      get { 
        // Any read of Infos sets the flag, including a read just to inspect it. This costs nothing
        // on the wire because an empty list encodes to zero bytes.
        InfosFlag_ = true;
        return infos_; 
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (InfosFlag_) {
        // Each element is written as its own tag 10, a length prefix and the element's bytes.
        // Three entries therefore produce three tagged records.
        infos_.WriteTo(output, _repeated_infos_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (InfosFlag_) {
        // The codec adds tag, length prefix and body size for every element, matching what WriteTo
        // emits.
        size += infos_.CalculateSize(_repeated_infos_codec);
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
            // AddEntriesFrom appends, so merging two inputs into one instance gives the combined
            // list. To replace the list, a caller must clear it first.
            infos_.AddEntriesFrom(input, _repeated_infos_codec);
            InfosFlag_ = true;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 离开家族捍卫战
  /// </summary>
  public sealed class ReqFamilyWarLeave : pb::IMessage {
    public static pb::MessageParser<ReqFamilyWarLeave> Parser { get { return _parser; } }

    private static readonly pb::MessageParser<ReqFamilyWarLeave> _parser = new pb::MessageParser<ReqFamilyWarLeave>(() => { return new ReqFamilyWarLeave(); });

    /// <summary>
    /// No fields, so nothing is written and CalculateSize returns 0.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    /// <summary>
    /// Consumes and discards any fields in the input, the same as the other empty messages.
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
  /// 家族捍卫战boss面板
  /// </summary>
  public sealed class ReqFamilyEliteMonsterPanel : pb::IMessage {
    public static pb::MessageParser<ReqFamilyEliteMonsterPanel> Parser { get { return _parser; } }

    private static readonly pb::MessageParser<ReqFamilyEliteMonsterPanel> _parser = new pb::MessageParser<ReqFamilyEliteMonsterPanel>(() => { return new ReqFamilyEliteMonsterPanel(); });

    /// <summary>
    /// An empty request: only its arrival matters, and its body is zero bytes.
    /// </summary>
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
  /// 家族捍卫战boss面板数据
  /// </summary>
  public sealed class AckFamilyEliteMonsterPanel : pb::IMessage {
    public static pb::MessageParser<AckFamilyEliteMonsterPanel> Parser { get { return _parser; } }

    private static readonly pb::MessageParser<AckFamilyEliteMonsterPanel> _parser = new pb::MessageParser<AckFamilyEliteMonsterPanel>(() => { return new AckFamilyEliteMonsterPanel(); });

    /// <summary>
    /// Flag for a nested message field. The backing reference starts out null.
    /// </summary>
    public bool LastMonsterInfoFlag_;
    private global::ProtoVO.PBFamilyEliteMonsterInfo lastMonsterInfo_;
    public global::ProtoVO.PBFamilyEliteMonsterInfo LastMonsterInfo {
      get { return lastMonsterInfo_; }
      // The setter stores the given reference as is, with no null check, unlike the string
      // setters.
      set {
        lastMonsterInfo_ = value;
        LastMonsterInfoFlag_ = true;
      }
    }

    public bool NextMonsterInfoFlag_;
    private global::ProtoVO.PBFamilyEliteMonsterInfo nextMonsterInfo_;
    public global::ProtoVO.PBFamilyEliteMonsterInfo NextMonsterInfo {
      get { return nextMonsterInfo_; }
      set {
        nextMonsterInfo_ = value;
        NextMonsterInfoFlag_ = true;
      }
    }

    public bool CurrMonsterInfoFlag_;
    private global::ProtoVO.PBFamilyEliteMonsterInfo currMonsterInfo_;
    public global::ProtoVO.PBFamilyEliteMonsterInfo CurrMonsterInfo {
      get { return currMonsterInfo_; }
      set {
        currMonsterInfo_ = value;
        CurrMonsterInfoFlag_ = true;
      }
    }

    /// <summary>
    /// BossPhase, SummonDeadline and EnableSummon are fields 4 to 6, all varints, following the
    /// three nested messages in fields 1 to 3.
    /// </summary>
    public bool BossPhaseFlag_;
    private int bossPhase_;
    public int BossPhase {
      get { return bossPhase_; }
      set {
        bossPhase_ = value;
        BossPhaseFlag_ = true;
      }
    }

    public bool SummonDeadlineFlag_;
    private int summonDeadline_;
    public int SummonDeadline {
      get { return summonDeadline_; }
      set {
        summonDeadline_ = value;
        SummonDeadlineFlag_ = true;
      }
    }

    /// <summary>
    /// Because of the flag, EnableSummon = false is still written as tag 48 and a 0 byte, so the
    /// reader can tell "false" apart from "not sent".
    /// </summary>
    public bool EnableSummonFlag_;
    private bool enableSummon_;
    public bool EnableSummon {
      get { return enableSummon_; }
      set {
        enableSummon_ = value;
        EnableSummonFlag_ = true;
      }
    }

    /// <summary>
    /// Writes the three nested messages first (tags 10, 18, 26), then the scalars (32, 40, 48).
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (LastMonsterInfoFlag_) {
        output.WriteRawTag(10);
        // WriteMessage writes a length prefix and then the nested message's own fields, so the
        // reader knows where the nested message ends.
        output.WriteMessage(LastMonsterInfo);
      }
      if (NextMonsterInfoFlag_) {
        output.WriteRawTag(18);
        output.WriteMessage(NextMonsterInfo);
      }
      if (CurrMonsterInfoFlag_) {
        output.WriteRawTag(26);
        output.WriteMessage(CurrMonsterInfo);
      }
      if (BossPhaseFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(BossPhase);
      }
      if (SummonDeadlineFlag_) {
        output.WriteRawTag(40);
        output.WriteInt32(SummonDeadline);
      }
      if (EnableSummonFlag_) {
        output.WriteRawTag(48);
        output.WriteBool(EnableSummon);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (LastMonsterInfoFlag_) {
        // ComputeMessageSize counts the nested message's length prefix as well as its body. The 1
        // adds the outer tag byte.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(LastMonsterInfo);
      }
      if (NextMonsterInfoFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(NextMonsterInfo);
      }
      if (CurrMonsterInfoFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CurrMonsterInfo);
      }
      if (BossPhaseFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BossPhase);
      }
      if (SummonDeadlineFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SummonDeadline);
      }
      if (EnableSummonFlag_) {
        // A bool is always a single varint byte, so with the tag byte the field is always exactly
        // 2 bytes.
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
            // A nested instance is created only if none exists. An instance already set by the
            // caller is reused, and the parsed fields are merged into it.
            if (lastMonsterInfo_ == null) {
              lastMonsterInfo_ = new global::ProtoVO.PBFamilyEliteMonsterInfo();
            }
            // ReadMessage reads the length prefix and merges that many bytes into the instance. If
            // that object is shared elsewhere, the change is visible there too.
            input.ReadMessage(lastMonsterInfo_);
            LastMonsterInfoFlag_ = true;
            break;
          }
          case 18: {
            if (nextMonsterInfo_ == null) {
              nextMonsterInfo_ = new global::ProtoVO.PBFamilyEliteMonsterInfo();
            }
            input.ReadMessage(nextMonsterInfo_);
            NextMonsterInfoFlag_ = true;
            break;
          }
          case 26: {
            if (currMonsterInfo_ == null) {
              currMonsterInfo_ = new global::ProtoVO.PBFamilyEliteMonsterInfo();
            }
            input.ReadMessage(currMonsterInfo_);
            CurrMonsterInfoFlag_ = true;
            break;
          }
          case 32: {
            BossPhase = input.ReadInt32();
            BossPhaseFlag_ = true;
            break;
          }
          case 40: {
            SummonDeadline = input.ReadInt32();
            SummonDeadlineFlag_ = true;
            break;
          }
          case 48: {
            // ReadBool decodes the varint as a bool, with any nonzero value read as true.
            EnableSummon = input.ReadBool();
            EnableSummonFlag_ = true;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 召唤终极boss
  /// </summary>
  public sealed class ReqFamilyEliteMonsterSummon : pb::IMessage {
    public static pb::MessageParser<ReqFamilyEliteMonsterSummon> Parser { get { return _parser; } }

    private static readonly pb::MessageParser<ReqFamilyEliteMonsterSummon> _parser = new pb::MessageParser<ReqFamilyEliteMonsterSummon>(() => { return new ReqFamilyEliteMonsterSummon(); });

    /// <summary>
    /// No fields: the request is an empty body.
    /// </summary>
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
  /// 跳跃boss
  /// </summary>
  public sealed class AckFamilyEliteMonsterJump : pb::IMessage {
    public static pb::MessageParser<AckFamilyEliteMonsterJump> Parser { get { return _parser; } }

    private static readonly pb::MessageParser<AckFamilyEliteMonsterJump> _parser = new pb::MessageParser<AckFamilyEliteMonsterJump>(() => { return new AckFamilyEliteMonsterJump(); });

    /// <summary>
    /// MonsterInfo is field 1, a nested message (tag 10), and is null until set or parsed.
    /// </summary>
    public bool MonsterInfoFlag_;
    private global::ProtoVO.PBFamilyEliteMonsterInfo monsterInfo_;
    public global::ProtoVO.PBFamilyEliteMonsterInfo MonsterInfo {
      get { return monsterInfo_; }
      set {
        monsterInfo_ = value;
        MonsterInfoFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (MonsterInfoFlag_) {
        output.WriteRawTag(10);
        output.WriteMessage(MonsterInfo);
      }
    }

    public int CalculateSize() {
      int size = 0;
      // Adds one tag byte plus the nested message's length prefix and body, matching WriteTo.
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
            // As in AckFamilyEliteMonsterPanel, an existing instance is merged into rather than
            // replaced, so repeated occurrences of tag 10 combine their fields.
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

  }

}

#endregion Designer generated code
