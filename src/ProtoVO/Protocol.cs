/*
 * Defines the tribe feature's request and acknowledgement messages as hand-written protobuf types
 * that encode and decode themselves with Google.Protobuf's coded streams. Every field has a public
 * presence flag that its property setter raises. WriteTo and CalculateSize include a field only
 * when its flag is set, and MergeFrom raises the flag of each field it reads. To encode, set
 * properties, then use CalculateSize for the byte count that WriteTo will produce. Five of the
 * messages have no fields and encode to zero bytes.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace ProtoVO {
  /// <summary>
  /// Carries three int32 fields numbered 1 to 3 (Agree, TargetId, TargetServerId), each with its
  /// own flag; an instance whose properties were never assigned encodes to zero bytes.
  /// </summary>
  public sealed class ReqTribeFlagAgreeReplace : pb::IMessage {
    /// <summary>
    /// A single shared parser; its factory lambda gives every parse a new empty instance, so all
    /// flags start false and only fields found in the input become present.
    /// </summary>
    private static readonly pb::MessageParser<ReqTribeFlagAgreeReplace> _parser = new pb::MessageParser<ReqTribeFlagAgreeReplace>(() => new ReqTribeFlagAgreeReplace());
    public static pb::MessageParser<ReqTribeFlagAgreeReplace> Parser { get { return _parser; } }

    /// <summary>
    /// Becomes true once the setter runs, even with 0, so an explicitly set 0 is still written,
    /// unlike plain proto3 where zero values are left out. Clearing it by hand drops the field from
    /// the output but leaves agree_ holding its old value.
    /// </summary>
    public bool AgreeFlag_;
    private int agree_;
    public int Agree {
      get { return agree_; }
      set {
        agree_ = value;
        AgreeFlag_ = true;
      }
    }

    /// <summary>
    /// Same rule as AgreeFlag_: the flag, not the value, decides whether field 2 is written or
    /// counted.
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
    /// Writes present fields in ascending field number. Each raw tag is (field number &lt;&lt; 3) |
    /// wire type, so 8, 16 and 24 are fields 1, 2 and 3 as varints; all fit in one byte, which is
    /// why CalculateSize counts 1 per tag.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (AgreeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Agree);
      }
      if (TargetIdFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(TargetId);
      }
      if (TargetServerIdFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(TargetServerId);
      }
    }

    /// <summary>
    /// Must test the same flags as WriteTo, or the size will disagree with the bytes written.
    /// Example: Agree = 1 and TargetId = 300 give (1 + 1) + (1 + 2) = 5 bytes. A negative int32 is
    /// sign-extended to a ten-byte varint, so TargetServerId = -1 alone costs 11.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (AgreeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Agree);
      }
      if (TargetIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TargetId);
      }
      if (TargetServerIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TargetServerId);
      }
      return size;
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0 at end of input. Assigning through the properties raises
    /// each flag, so a field found in the bytes counts as present even when its value is 0; if a
    /// tag appears twice, the later value replaces the earlier.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags, and known field numbers that arrive with another wire type (tag 10
            // would be field 1 as length-delimited), are skipped rather than rejected, so extra
            // fields do not stop the parse.
            input.SkipLastField();
            break;
          case 8: {
            Agree = input.ReadInt32();
            break;
          }
          case 16: {
            TargetId = input.ReadInt32();
            break;
          }
          case 24: {
            TargetServerId = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Holds a list of PBSimplePlayerInfo at field 1 plus two int32 fields, TargetMapId and Status,
  /// at fields 2 and 3.
  /// </summary>
  public sealed class AckTribeFollowRoles : pb::IMessage {
    private static readonly pb::MessageParser<AckTribeFollowRoles> _parser = new pb::MessageParser<AckTribeFollowRoles>(() => new AckTribeFollowRoles());
    public static pb::MessageParser<AckTribeFollowRoles> Parser { get { return _parser; } }

    /// <summary>
    /// The list object is created once and is readonly, so it is filled through Players and never
    /// swapped for another list.
    /// </summary>
    private readonly pbc::RepeatedField<ProtoVO.PBSimplePlayerInfo> players_ = new pbc::RepeatedField<ProtoVO.PBSimplePlayerInfo>();
    /// <summary>
    /// Tag 10 = (1 &lt;&lt; 3) | 2: field 1, length-delimited. For each element the codec writes
    /// the tag, a length prefix, then that element's bytes.
    /// </summary>
    private static readonly pb::FieldCodec<ProtoVO.PBSimplePlayerInfo> _repeated_players_codec
        = pb::FieldCodec.ForMessage(10, ProtoVO.PBSimplePlayerInfo.Parser);
    public bool PlayersFlag_;
    /// <summary>
    /// Any read of Players raises PlayersFlag_, even one that only checks Count. An empty list
    /// still writes nothing and sizes to 0, because the repeated field loops over zero elements.
    /// </summary>
    public pbc::RepeatedField<ProtoVO.PBSimplePlayerInfo> Players {
      get {
        PlayersFlag_ = true;
        return players_;
      }
    }

    public bool TargetMapIdFlag_;
    private int targetMapId_;
    public int TargetMapId {
      get { return targetMapId_; }
      set {
        targetMapId_ = value;
        TargetMapIdFlag_ = true;
      }
    }

    public bool StatusFlag_;
    private int status_;
    public int Status {
      get { return status_; }
      set {
        status_ = value;
        StatusFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (PlayersFlag_) {
        // Each player becomes its own tag-10 record, written before fields 2 and 3.
        players_.WriteTo(output, _repeated_players_codec);
      }
      if (TargetMapIdFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(TargetMapId);
      }
      if (StatusFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(Status);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (PlayersFlag_) {
        // The codec's size already includes one tag byte and a length prefix per element, so no
        // extra 1 is added here as it is for the scalar fields.
        size += players_.CalculateSize(_repeated_players_codec);
      }
      if (TargetMapIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TargetMapId);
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
          case 10: {
            // AddEntriesFrom appends to the list and never clears it, so parsing into an instance
            // that already holds players, or merging two inputs, accumulates entries.
            players_.AddEntriesFrom(input, _repeated_players_codec);
            // Set directly because players_ is filled without going through the Players getter.
            PlayersFlag_ = true;
            break;
          }
          case 16: {
            TargetMapId = input.ReadInt32();
            break;
          }
          case 24: {
            Status = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// A single int32 ConfigId at field 1 (tag 8). Its size is 0 when unset, otherwise one tag byte
  /// plus the varint; ConfigId = 5 gives 2 bytes.
  /// </summary>
  public sealed class ReqTribeLaunchJump : pb::IMessage {
    private static readonly pb::MessageParser<ReqTribeLaunchJump> _parser = new pb::MessageParser<ReqTribeLaunchJump>(() => new ReqTribeLaunchJump());
    public static pb::MessageParser<ReqTribeLaunchJump> Parser { get { return _parser; } }

    public bool ConfigIdFlag_;
    private int configId_;
    public int ConfigId {
      get { return configId_; }
      set {
        configId_ = value;
        ConfigIdFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ConfigIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(ConfigId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ConfigIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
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
        }
      }
    }
  }

  /// <summary>
  /// A single int32 Follow at field 1 with the same flag-gated layout. Follow = 0 set explicitly
  /// encodes as the two bytes 0x08 0x00, while an untouched instance encodes as nothing.
  /// </summary>
  public sealed class ReqTribeFollowJump : pb::IMessage {
    private static readonly pb::MessageParser<ReqTribeFollowJump> _parser = new pb::MessageParser<ReqTribeFollowJump>(() => new ReqTribeFollowJump());
    public static pb::MessageParser<ReqTribeFollowJump> Parser { get { return _parser; } }

    public bool FollowFlag_;
    private int follow_;
    public int Follow {
      get { return follow_; }
      set {
        follow_ = value;
        FollowFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (FollowFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Follow);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (FollowFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Follow);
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
            Follow = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Has no fields: WriteTo emits nothing, CalculateSize always returns 0, and MergeFrom reads and
  /// discards whatever the input holds.
  /// </summary>
  public sealed class ReqTribeStartJump : pb::IMessage {
    private static readonly pb::MessageParser<ReqTribeStartJump> _parser = new pb::MessageParser<ReqTribeStartJump>(() => new ReqTribeStartJump());
    public static pb::MessageParser<ReqTribeStartJump> Parser { get { return _parser; } }

    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Every tag goes to the default branch, yet each field must still be skipped so that reading
      // finishes at the end of the input.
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
  /// Carries only a repeated list of KeyValueMap entries at field 1, encoded as tag 10, one
  /// length-delimited record per entry.
  /// </summary>
  public sealed class ReqTribeKickFollowMember : pb::IMessage {
    private static readonly pb::MessageParser<ReqTribeKickFollowMember> _parser = new pb::MessageParser<ReqTribeKickFollowMember>(() => new ReqTribeKickFollowMember());
    public static pb::MessageParser<ReqTribeKickFollowMember> Parser { get { return _parser; } }

    private readonly pbc::RepeatedField<ProtoVO.KeyValueMap> targets_ = new pbc::RepeatedField<ProtoVO.KeyValueMap>();
    private static readonly pb::FieldCodec<ProtoVO.KeyValueMap> _repeated_targets_codec
        = pb::FieldCodec.ForMessage(10, ProtoVO.KeyValueMap.Parser);
    public bool TargetsFlag_;
    /// <summary>
    /// Reading Targets raises TargetsFlag_ as a side effect; with no entries added, nothing is
    /// written either way.
    /// </summary>
    public pbc::RepeatedField<ProtoVO.KeyValueMap> Targets {
      get {
        TargetsFlag_ = true;
        return targets_;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (TargetsFlag_) {
        targets_.WriteTo(output, _repeated_targets_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (TargetsFlag_) {
        size += targets_.CalculateSize(_repeated_targets_codec);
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
            // Appends to targets_ and does not replace it; the flag is raised directly because the
            // getter is bypassed.
            targets_.AddEntriesFrom(input, _repeated_targets_codec);
            TargetsFlag_ = true;
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Another message with no fields, so it encodes to zero bytes; any fields in incoming data are
  /// skipped.
  /// </summary>
  public sealed class ReqTribeMainUi : pb::IMessage {
    private static readonly pb::MessageParser<ReqTribeMainUi> _parser = new pb::MessageParser<ReqTribeMainUi>(() => new ReqTribeMainUi());
    public static pb::MessageParser<ReqTribeMainUi> Parser { get { return _parser; } }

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
  /// Eleven optional fields numbered 1 to 11: ten int32 values and, at field 8, a nested
  /// PBSimplePlayerInfo, each with its own flag.
  /// </summary>
  public sealed class AckTribeMainUi : pb::IMessage {
    private static readonly pb::MessageParser<AckTribeMainUi> _parser = new pb::MessageParser<AckTribeMainUi>(() => new AckTribeMainUi());
    public static pb::MessageParser<AckTribeMainUi> Parser { get { return _parser; } }

    public bool MyPointFlag_;
    private int myPoint_;
    public int MyPoint {
      get { return myPoint_; }
      set {
        myPoint_ = value;
        MyPointFlag_ = true;
      }
    }

    public bool ChiefPointFlag_;
    private int chiefPoint_;
    public int ChiefPoint {
      get { return chiefPoint_; }
      set {
        chiefPoint_ = value;
        ChiefPointFlag_ = true;
      }
    }

    public bool ChiefFlag_;
    private int chief_;
    public int Chief {
      get { return chief_; }
      set {
        chief_ = value;
        ChiefFlag_ = true;
      }
    }

    public bool StatusFlag_;
    private int status_;
    public int Status {
      get { return status_; }
      set {
        status_ = value;
        StatusFlag_ = true;
      }
    }

    public bool SessionFlag_;
    private int session_;
    public int Session {
      get { return session_; }
      set {
        session_ = value;
        SessionFlag_ = true;
      }
    }

    public bool WinChiefFlag_;
    private int winChief_;
    public int WinChief {
      get { return winChief_; }
      set {
        winChief_ = value;
        WinChiefFlag_ = true;
      }
    }

    public bool WinLeaderPointFlag_;
    private int winLeaderPoint_;
    public int WinLeaderPoint {
      get { return winLeaderPoint_; }
      set {
        winLeaderPoint_ = value;
        WinLeaderPointFlag_ = true;
      }
    }

    public bool WinLeaderFlag_;
    private global::ProtoVO.PBSimplePlayerInfo winLeader_;
    /// <summary>
    /// The setter keeps the reference it is given, so later changes to that object show up in what
    /// WriteTo emits and CalculateSize counts.
    /// </summary>
    public global::ProtoVO.PBSimplePlayerInfo WinLeader {
      get { return winLeader_; }
      set {
        winLeader_ = value;
        WinLeaderFlag_ = true;
      }
    }

    public bool WinLeaderFightFlag_;
    private int winLeaderFight_;
    public int WinLeaderFight {
      get { return winLeaderFight_; }
      set {
        winLeaderFight_ = value;
        WinLeaderFightFlag_ = true;
      }
    }

    public bool MyRankFlag_;
    private int myRank_;
    public int MyRank {
      get { return myRank_; }
      set {
        myRank_ = value;
        MyRankFlag_ = true;
      }
    }

    public bool SettlePointFlag_;
    private int settlePoint_;
    public int SettlePoint {
      get { return settlePoint_; }
      set {
        settlePoint_ = value;
        SettlePointFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (MyPointFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(MyPoint);
      }
      if (ChiefPointFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(ChiefPoint);
      }
      if (ChiefFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(Chief);
      }
      if (StatusFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(Status);
      }
      if (SessionFlag_) {
        output.WriteRawTag(40);
        output.WriteInt32(Session);
      }
      if (WinChiefFlag_) {
        output.WriteRawTag(48);
        output.WriteInt32(WinChief);
      }
      if (WinLeaderPointFlag_) {
        output.WriteRawTag(56);
        output.WriteInt32(WinLeaderPoint);
      }
      if (WinLeaderFlag_) {
        // Tag 66 = (8 << 3) | 2: field 8, length-delimited. WriteMessage writes the nested
        // message's size as a varint, then its bytes.
        output.WriteRawTag(66);
        output.WriteMessage(WinLeader);
      }
      if (WinLeaderFightFlag_) {
        output.WriteRawTag(72);
        output.WriteInt32(WinLeaderFight);
      }
      if (MyRankFlag_) {
        output.WriteRawTag(80);
        output.WriteInt32(MyRank);
      }
      if (SettlePointFlag_) {
        output.WriteRawTag(88);
        output.WriteInt32(SettlePoint);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (MyPointFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MyPoint);
      }
      if (ChiefPointFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ChiefPoint);
      }
      if (ChiefFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Chief);
      }
      if (StatusFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Status);
      }
      if (SessionFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Session);
      }
      if (WinChiefFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(WinChief);
      }
      if (WinLeaderPointFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(WinLeaderPoint);
      }
      if (WinLeaderFlag_) {
        // ComputeMessageSize counts the length prefix plus the nested size; a 20-byte WinLeader
        // adds 1 + 1 + 20 = 22.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(WinLeader);
      }
      if (WinLeaderFightFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(WinLeaderFight);
      }
      if (MyRankFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MyRank);
      }
      if (SettlePointFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SettlePoint);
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
            MyPoint = input.ReadInt32();
            break;
          }
          case 16: {
            ChiefPoint = input.ReadInt32();
            break;
          }
          case 24: {
            Chief = input.ReadInt32();
            break;
          }
          case 32: {
            Status = input.ReadInt32();
            break;
          }
          case 40: {
            Session = input.ReadInt32();
            break;
          }
          case 48: {
            WinChief = input.ReadInt32();
            break;
          }
          case 56: {
            WinLeaderPoint = input.ReadInt32();
            break;
          }
          case 66: {
            // An existing winLeader_ is reused, so several tag-66 records merge into one object as
            // protobuf does for embedded messages; a new object is created only when none exists
            // yet.
            if (winLeader_ == null) {
              winLeader_ = new global::ProtoVO.PBSimplePlayerInfo();
            }
            input.ReadMessage(winLeader_);
            // Set directly because winLeader_ was filled without the WinLeader setter.
            WinLeaderFlag_ = true;
            break;
          }
          case 72: {
            WinLeaderFight = input.ReadInt32();
            break;
          }
          case 80: {
            MyRank = input.ReadInt32();
            break;
          }
          case 88: {
            SettlePoint = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Has no fields; its encoded form is empty and MergeFrom only skips input.
  /// </summary>
  public sealed class ReqTribeEnterMap : pb::IMessage {
    private static readonly pb::MessageParser<ReqTribeEnterMap> _parser = new pb::MessageParser<ReqTribeEnterMap>(() => new ReqTribeEnterMap());
    public static pb::MessageParser<ReqTribeEnterMap> Parser { get { return _parser; } }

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
  /// Has no fields; encodes to zero bytes and skips every field it is given.
  /// </summary>
  public sealed class ReqTribeBuffInfo : pb::IMessage {
    private static readonly pb::MessageParser<ReqTribeBuffInfo> _parser = new pb::MessageParser<ReqTribeBuffInfo>(() => new ReqTribeBuffInfo());
    public static pb::MessageParser<ReqTribeBuffInfo> Parser { get { return _parser; } }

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
  /// Three int32 fields at numbers 1, 2 and 4 around a repeated KeyValueMap list at field 3.
  /// </summary>
  public sealed class AckTribeBuffInfo : pb::IMessage {
    private static readonly pb::MessageParser<AckTribeBuffInfo> _parser = new pb::MessageParser<AckTribeBuffInfo>(() => new AckTribeBuffInfo());
    public static pb::MessageParser<AckTribeBuffInfo> Parser { get { return _parser; } }

    public bool MaterialFlag_;
    private int material_;
    public int Material {
      get { return material_; }
      set {
        material_ = value;
        MaterialFlag_ = true;
      }
    }

    public bool DonateDiamondFlag_;
    private int donateDiamond_;
    public int DonateDiamond {
      get { return donateDiamond_; }
      set {
        donateDiamond_ = value;
        DonateDiamondFlag_ = true;
      }
    }

    private readonly pbc::RepeatedField<ProtoVO.KeyValueMap> bufferLv_ = new pbc::RepeatedField<ProtoVO.KeyValueMap>();
    /// <summary>
    /// Tag 26 = (3 &lt;&lt; 3) | 2: field 3, length-delimited.
    /// </summary>
    private static readonly pb::FieldCodec<ProtoVO.KeyValueMap> _repeated_bufferLv_codec
        = pb::FieldCodec.ForMessage(26, ProtoVO.KeyValueMap.Parser);
    public bool BufferLvFlag_;
    /// <summary>
    /// As with the other lists, reading BufferLv raises its flag, but an empty list adds no bytes.
    /// </summary>
    public pbc::RepeatedField<ProtoVO.KeyValueMap> BufferLv {
      get {
        BufferLvFlag_ = true;
        return bufferLv_;
      }
    }

    public bool MyDonateDiamondFlag_;
    private int myDonateDiamond_;
    public int MyDonateDiamond {
      get { return myDonateDiamond_; }
      set {
        myDonateDiamond_ = value;
        MyDonateDiamondFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (MaterialFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Material);
      }
      if (DonateDiamondFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(DonateDiamond);
      }
      if (BufferLvFlag_) {
        // Written between fields 2 and 4 so the output stays in field-number order.
        bufferLv_.WriteTo(output, _repeated_bufferLv_codec);
      }
      if (MyDonateDiamondFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(MyDonateDiamond);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (MaterialFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Material);
      }
      if (DonateDiamondFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DonateDiamond);
      }
      if (BufferLvFlag_) {
        size += bufferLv_.CalculateSize(_repeated_bufferLv_codec);
      }
      if (MyDonateDiamondFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MyDonateDiamond);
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
            Material = input.ReadInt32();
            break;
          }
          case 16: {
            DonateDiamond = input.ReadInt32();
            break;
          }
          case 26: {
            // Entries are appended to bufferLv_, so parsing into a used instance keeps its earlier
            // levels as well.
            bufferLv_.AddEntriesFrom(input, _repeated_bufferLv_codec);
            BufferLvFlag_ = true;
            break;
          }
          case 32: {
            MyDonateDiamond = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// A single int32 BufferId at field 1 (tag 8), written only after the setter has run.
  /// </summary>
  public sealed class ReqTribeBufferBuy : pb::IMessage {
    private static readonly pb::MessageParser<ReqTribeBufferBuy> _parser = new pb::MessageParser<ReqTribeBufferBuy>(() => new ReqTribeBufferBuy());
    public static pb::MessageParser<ReqTribeBufferBuy> Parser { get { return _parser; } }

    public bool BufferIdFlag_;
    private int bufferId_;
    public int BufferId {
      get { return bufferId_; }
      set {
        bufferId_ = value;
        BufferIdFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (BufferIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(BufferId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (BufferIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BufferId);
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
            BufferId = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// A single int32 Num at field 1. A negative Num is a ten-byte varint, so CalculateSize returns
  /// 11 for it, against 2 for any value from 0 to 127.
  /// </summary>
  public sealed class ReqTribeDonate : pb::IMessage {
    private static readonly pb::MessageParser<ReqTribeDonate> _parser = new pb::MessageParser<ReqTribeDonate>(() => new ReqTribeDonate());
    public static pb::MessageParser<ReqTribeDonate> Parser { get { return _parser; } }

    public bool NumFlag_;
    private int num_;
    public int Num {
      get { return num_; }
      set {
        num_ = value;
        NumFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (NumFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Num);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (NumFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Num);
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
            Num = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Has no fields; WriteTo writes nothing and MergeFrom skips every field in the input.
  /// </summary>
  public sealed class ReqTribeExit : pb::IMessage {
    private static readonly pb::MessageParser<ReqTribeExit> _parser = new pb::MessageParser<ReqTribeExit>(() => new ReqTribeExit());
    public static pb::MessageParser<ReqTribeExit> Parser { get { return _parser; } }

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
