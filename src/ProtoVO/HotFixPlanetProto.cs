/*
 * Builds and parses protobuf messages for claimed balloon ids, danmaku (bullet comment) lists and
 * parade formations, writing the wire format by hand. Each field has a public boolean flag, and
 * WriteTo and CalculateSize emit exactly the flagged fields in ascending field-number order, so a
 * flagged 0 or empty string is still sent and an unflagged field is left out whatever its value.
 * MergeFrom reads tags until ReadTag returns 0, dispatches on the raw tag (field number times
 * eight plus wire type), sets the matching flag and skips tags it does not know. AckParadeInfo
 * nests PBNationalParadeFormationMessage, which holds single sub-messages and a list of
 * PBNationalParadeFormationPetMessage entries, the same entry type the brawl and rank messages
 * also list. CalculateSize mirrors WriteTo field by field, so a change to one has to be made to
 * the other.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

  /// <summary>
  /// [1107] 已领取气球id列表(仅本人)
  /// </summary>
  public sealed class AckReleaseBalloons : pb::IMessage {
    /// <summary>
    /// MergeFrom sets this flag when ids arrive, and so does every read of the ConfigId getter, so
    /// just inspecting the list marks it for output. Setting the flag to false by hand removes the
    /// field from both WriteTo and CalculateSize. An empty flagged list still adds no bytes,
    /// because RepeatedField writes nothing when it has no elements.
    /// </summary>
    public bool ConfigIdFlag_;
    /// <summary>
    /// Tag 10 is field 1 with wire type 2, so the ints are packed: one tag, one length prefix, then
    /// the varints back to back. For ids {3, 200} that is tag 10, length 3, then 3 in one byte and
    /// 200 in two bytes, five bytes in all.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_configId_codec
        = pb::FieldCodec.ForInt32(10);
    /// <summary>
    /// The list instance is never replaced, so callers add to it or clear it through ConfigId
    /// instead of assigning a new list.
    /// </summary>
    private readonly pbc::RepeatedField<int> configId_ = new pbc::RepeatedField<int>();
    public static pb::MessageParser<AckReleaseBalloons> Parser { get { return _parser; } }
    public pbc::RepeatedField<int> ConfigId {
      get { ConfigIdFlag_ = true; return configId_; }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ConfigIdFlag_) {
        configId_.WriteTo(output, _repeated_configId_codec);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (ConfigIdFlag_) {
        size += configId_.CalculateSize(_repeated_configId_codec);
      }
      return size;
    }
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, or at the end of the length limit that
      // ReadMessage sets for a nested message, and that ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped rather than rejected, so input carrying extra fields still
            // parses.
            input.SkipLastField();
            break;
          // Both encodings of field 1 are accepted. Tag 10 is the packed run and tag 8 (field 1,
          // wire type 0) is a single unpacked varint. AddEntriesFrom reads one element for 8 and
          // the whole run for 10, and it appends to any ids already in the list.
          case 10:
          case 8: {
            configId_.AddEntriesFrom(input, _repeated_configId_codec);
            ConfigIdFlag_ = true;
            break;
          }
        }
      }
    }

    /// <summary>
    /// The factory gives the parser a fresh instance for each parse, and MergeFrom then fills it.
    /// </summary>
    private static readonly pb::MessageParser<AckReleaseBalloons> _parser = new pb::MessageParser<AckReleaseBalloons>(() => new AckReleaseBalloons());
  }

  /// <summary>
  /// [190] 获取弹幕列表
  /// </summary>
  public sealed class ReqDanmakuInfo : pb::IMessage {
    /// <summary>
    /// Only the Content setter and MergeFrom raise this flag, so a request built without assigning
    /// Content serializes to zero bytes.
    /// </summary>
    public bool ContentFlag_;
    private string content_ = "";
    public static pb::MessageParser<ReqDanmakuInfo> Parser { get { return _parser; } }
    public string Content {
      get { return content_; }
      set {
        // CheckNotNull throws ArgumentNullException on null before the flag line runs, so content_
        // is never null and a rejected value leaves the flag unchanged.
        content_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        ContentFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ContentFlag_) {
        // Tag 10 is field 1, length-delimited, so the string follows as a length varint plus its
        // UTF-8 bytes.
        output.WriteRawTag(10);
        output.WriteString(Content);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (ContentFlag_) {
        // The 1 is the single tag byte, and ComputeStringSize adds the length varint and the UTF-8
        // byte count. A flagged empty string therefore still costs 2 bytes.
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
          case 10: {
            // If tag 10 appears more than once, each read overwrites the previous one, so the last
            // value wins.
            Content = input.ReadString();
            ContentFlag_ = true;
            break;
          }
        }
      }
    }

    private static readonly pb::MessageParser<ReqDanmakuInfo> _parser = new pb::MessageParser<ReqDanmakuInfo>(() => new ReqDanmakuInfo());
  }

  /// <summary>
  /// [191] 获取弹幕列表应答
  /// </summary>
  public sealed class AckDanmakuInfo : pb::IMessage {
    /// <summary>
    /// This flag behaves like the other list flags: MergeFrom raises it, and so does any read of
    /// the Infos getter.
    /// </summary>
    public bool InfosFlag_;
    /// <summary>
    /// Message elements are never packed. Each entry goes out as its own tag 10, a length prefix
    /// and the entry's bytes.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PBDanmakuInfo> _repeated_infos_codec
        = pb::FieldCodec.ForMessage(10, global::ProtoVO.PBDanmakuInfo.Parser);
    private readonly pbc::RepeatedField<global::ProtoVO.PBDanmakuInfo> infos_ = new pbc::RepeatedField<global::ProtoVO.PBDanmakuInfo>();
    public static pb::MessageParser<AckDanmakuInfo> Parser { get { return _parser; } }
    public pbc::RepeatedField<global::ProtoVO.PBDanmakuInfo> Infos {
      get { InfosFlag_ = true; return infos_; }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (InfosFlag_) {
        infos_.WriteTo(output, _repeated_infos_codec);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (InfosFlag_) {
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
            // Each tag 10 carries one entry, which the codec parses with PBDanmakuInfo.Parser and
            // appends. The loop meets tag 10 again for the next entry.
            infos_.AddEntriesFrom(input, _repeated_infos_codec);
            InfosFlag_ = true;
            break;
          }
        }
      }
    }

    private static readonly pb::MessageParser<AckDanmakuInfo> _parser = new pb::MessageParser<AckDanmakuInfo>(() => new AckDanmakuInfo());
  }

  /// <summary>
  /// 弹幕信息
  /// </summary>
  public sealed class PBDanmakuInfo : pb::IMessage {
    /// <summary>
    /// Three scalar fields (1 to 3) each have their own flag. A setter both stores the value and
    /// raises the flag, so assigning 0 or an empty string still puts the field on the wire.
    /// </summary>
    public bool PlayerIdFlag_;
    private int playerId_;
    public bool PlayerNameFlag_;
    private string playerName_ = "";
    public bool ContentFlag_;
    private string content_ = "";
    public static pb::MessageParser<PBDanmakuInfo> Parser { get { return _parser; } }
    public int PlayerId {
      get { return playerId_; }
      set {
        playerId_ = value;
        PlayerIdFlag_ = true;
      }
    }
    public string PlayerName {
      get { return playerName_; }
      set {
        playerName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        PlayerNameFlag_ = true;
      }
    }
    public string Content {
      get { return content_; }
      set {
        content_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        ContentFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (PlayerIdFlag_) {
        // Tag 8 is field 1 as a varint, and 18 and 26 are fields 2 and 3 as length-delimited
        // strings. They are written in field-number order.
        output.WriteRawTag(8);
        output.WriteInt32(PlayerId);
      }
      if (PlayerNameFlag_) {
        output.WriteRawTag(18);
        output.WriteString(PlayerName);
      }
      if (ContentFlag_) {
        output.WriteRawTag(26);
        output.WriteString(Content);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (PlayerIdFlag_) {
        // ComputeInt32Size gives 1 byte for 0 to 127 and 2 bytes for 128 to 16383, so PlayerId 200
        // contributes 1 + 2 = 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PlayerId);
      }
      if (PlayerNameFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(PlayerName);
      }
      if (ContentFlag_) {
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
            PlayerId = input.ReadInt32();
            PlayerIdFlag_ = true;
            break;
          }
          case 18: {
            PlayerName = input.ReadString();
            PlayerNameFlag_ = true;
            break;
          }
          case 26: {
            Content = input.ReadString();
            ContentFlag_ = true;
            break;
          }
        }
      }
    }

    private static readonly pb::MessageParser<PBDanmakuInfo> _parser = new pb::MessageParser<PBDanmakuInfo>(() => new PBDanmakuInfo());
  }

  #region Messages
  /// <summary>
  /// [1109]  获取游行队列信息
  /// </summary>
  public sealed class ReqParadeInfo : pb::IMessage {
    /// <summary>
    /// SerialNumber is the only field, sent under tag 8 (field 1, varint) only once it has been
    /// assigned or parsed.
    /// </summary>
    public bool SerialNumberFlag_;
    private int serialNumber_;
    public static pb::MessageParser<ReqParadeInfo> Parser { get { return _parser; } }
    public int SerialNumber {
      get { return serialNumber_; }
      set {
        serialNumber_ = value;
        SerialNumberFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (SerialNumberFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(SerialNumber);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (SerialNumberFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SerialNumber);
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
            SerialNumber = input.ReadInt32();
            SerialNumberFlag_ = true;
            break;
          }
        }
      }
    }

    private static readonly pb::MessageParser<ReqParadeInfo> _parser = new pb::MessageParser<ReqParadeInfo>(() => new ReqParadeInfo());
  }

  /// <summary>
  /// [1110] 获取游行队列信息响应
  /// </summary>
  public sealed class AckParadeInfo : pb::IMessage {
    /// <summary>
    /// Fields 1, 2, 4, 5 and 6 are varints and field 3 is an embedded message, each with its own
    /// flag. The sentinel values named in the doc comments, such as -1 and 0, are written like any
    /// other value once flagged.
    /// </summary>
    public bool SerialNumberFlag_;
    private int serialNumber_;
    public bool ParadeConfigIdFlag_;
    private int paradeConfigId_;
    public bool FormationInfoFlag_;
    /// <summary>
    /// This starts out null. MergeFrom creates it on the first tag 26 and merges any later
    /// occurrence into the same instance.
    /// </summary>
    private global::ProtoVO.PBNationalParadeFormationMessage formationInfo_;
    public bool TimeFlag_;
    private int time_;
    public bool GroupFlag_;
    private int group_;
    public bool ReplayFlag_;
    private int replay_;
    public static pb::MessageParser<AckParadeInfo> Parser { get { return _parser; } }
    /// <summary>
    /// 计时期数 -1关闭
    /// </summary>
    public int SerialNumber {
      get { return serialNumber_; }
      set {
        serialNumber_ = value;
        SerialNumberFlag_ = true;
      }
    }
    /// <summary>
    /// 游行队列配置ID 0关闭
    /// </summary>
    public int ParadeConfigId {
      get { return paradeConfigId_; }
      set {
        paradeConfigId_ = value;
        ParadeConfigIdFlag_ = true;
      }
    }
    /// <summary>
    /// 游行阵型信息 null此时游行玩法关闭
    /// </summary>
    public global::ProtoVO.PBNationalParadeFormationMessage FormationInfo {
      get { return formationInfo_; }
      set {
        formationInfo_ = value;
        FormationInfoFlag_ = true;
      }
    }
    /// <summary>
    /// 显示时间 -1没有数据
    /// </summary>
    public int Time {
      get { return time_; }
      set {
        time_ = value;
        TimeFlag_ = true;
      }
    }
    /// <summary>
    /// 游行队伍
    /// </summary>
    public int Group {
      get { return group_; }
      set {
        group_ = value;
        GroupFlag_ = true;
      }
    }
    /// <summary>
    /// 重放状态 0未观看 1结果未显示  2胜利 3失败
    /// </summary>
    public int Replay {
      get { return replay_; }
      set {
        replay_ = value;
        ReplayFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (SerialNumberFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(SerialNumber);
      }
      if (ParadeConfigIdFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(ParadeConfigId);
      }
      if (FormationInfoFlag_) {
        output.WriteRawTag(26);
        // WriteMessage writes the nested message's size from its CalculateSize, then its bytes.
        // Which fields appear inside depends only on the nested message's own flags.
        output.WriteMessage(FormationInfo);
      }
      if (TimeFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(Time);
      }
      if (GroupFlag_) {
        output.WriteRawTag(40);
        output.WriteInt32(Group);
      }
      if (ReplayFlag_) {
        output.WriteRawTag(48);
        output.WriteInt32(Replay);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (SerialNumberFlag_) {
        // With SerialNumber at -1, the closed state in its doc comment, this term is 1 + 10 = 11
        // bytes, because negative int32 values are encoded as ten-byte varints.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SerialNumber);
      }
      if (ParadeConfigIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ParadeConfigId);
      }
      if (FormationInfoFlag_) {
        // ComputeMessageSize is the nested size plus the varint that holds that size.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(FormationInfo);
      }
      if (TimeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Time);
      }
      if (GroupFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Group);
      }
      if (ReplayFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Replay);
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
            SerialNumber = input.ReadInt32();
            SerialNumberFlag_ = true;
            break;
          }
          case 16: {
            ParadeConfigId = input.ReadInt32();
            ParadeConfigIdFlag_ = true;
            break;
          }
          case 26: {
            // Reusing an existing instance means a second field-3 occurrence, or a value set
            // before MergeFrom, is merged into rather than replaced.
            if (formationInfo_ == null) {
              formationInfo_ = new global::ProtoVO.PBNationalParadeFormationMessage();
            }
            // ReadMessage reads the length prefix and limits the nested MergeFrom to that many
            // bytes, so the inner tag loop stops at the end of the embedded message.
            input.ReadMessage(formationInfo_);
            FormationInfoFlag_ = true;
            break;
          }
          case 32: {
            Time = input.ReadInt32();
            TimeFlag_ = true;
            break;
          }
          case 40: {
            Group = input.ReadInt32();
            GroupFlag_ = true;
            break;
          }
          case 48: {
            Replay = input.ReadInt32();
            ReplayFlag_ = true;
            break;
          }
        }
      }
    }

    private static readonly pb::MessageParser<AckParadeInfo> _parser = new pb::MessageParser<AckParadeInfo>(() => new AckParadeInfo());
  }

  /// <summary>
  ////***************游行队列消息******************/
  /// </summary>
  public sealed class PBNationalParadeFormationMessage : pb::IMessage {
    /// <summary>
    /// ModuleType is field 1 as a varint. Fields 2, 4 and 5 are single sub-messages and field 3 is
    /// the pet list. Nothing in this class links ModuleType to which sub-message is present; each
    /// is written whenever its own flag is set.
    /// </summary>
    public bool ModuleTypeFlag_;
    private int moduleType_;
    public bool FamilyMessageFlag_;
    private global::ProtoVO.PBNationalFamilyMessage familyMessage_;
    public bool PetMessageFlag_;
    /// <summary>
    /// Tag 26 places the pet list at field 3 here, whereas the brawl and rank messages carry the
    /// same entry type at field 2 (tag 18).
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PBNationalParadeFormationPetMessage> _repeated_petMessage_codec
        = pb::FieldCodec.ForMessage(26, global::ProtoVO.PBNationalParadeFormationPetMessage.Parser);
    private readonly pbc::RepeatedField<global::ProtoVO.PBNationalParadeFormationPetMessage> petMessage_ = new pbc::RepeatedField<global::ProtoVO.PBNationalParadeFormationPetMessage>();
    public bool BrawlPKMessageFlag_;
    private global::ProtoVO.PBNationalBrawlPKMessage brawlPKMessage_;
    public bool RankPKMessageFlag_;
    private global::ProtoVO.PBNationalRankPKMessage rankPKMessage_;
    public static pb::MessageParser<PBNationalParadeFormationMessage> Parser { get { return _parser; } }
    public int ModuleType {
      get { return moduleType_; }
      set {
        moduleType_ = value;
        ModuleTypeFlag_ = true;
      }
    }
    public global::ProtoVO.PBNationalFamilyMessage FamilyMessage {
      get { return familyMessage_; }
      set {
        familyMessage_ = value;
        FamilyMessageFlag_ = true;
      }
    }
    public pbc::RepeatedField<global::ProtoVO.PBNationalParadeFormationPetMessage> PetMessage {
      get { PetMessageFlag_ = true; return petMessage_; }
    }
    public global::ProtoVO.PBNationalBrawlPKMessage BrawlPKMessage {
      get { return brawlPKMessage_; }
      set {
        brawlPKMessage_ = value;
        BrawlPKMessageFlag_ = true;
      }
    }
    public global::ProtoVO.PBNationalRankPKMessage RankPKMessage {
      get { return rankPKMessage_; }
      set {
        rankPKMessage_ = value;
        RankPKMessageFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ModuleTypeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(ModuleType);
      }
      if (FamilyMessageFlag_) {
        output.WriteRawTag(18);
        output.WriteMessage(FamilyMessage);
      }
      if (PetMessageFlag_) {
        // The list writes its own tag before each element, so no WriteRawTag comes before it. It
        // sits between fields 2 and 4 to keep field-number order.
        petMessage_.WriteTo(output, _repeated_petMessage_codec);
      }
      if (BrawlPKMessageFlag_) {
        output.WriteRawTag(34);
        output.WriteMessage(BrawlPKMessage);
      }
      if (RankPKMessageFlag_) {
        output.WriteRawTag(42);
        output.WriteMessage(RankPKMessage);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (ModuleTypeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ModuleType);
      }
      if (FamilyMessageFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(FamilyMessage);
      }
      if (PetMessageFlag_) {
        // There is no extra 1 here, because the codec's size already counts one tag byte per
        // element.
        size += petMessage_.CalculateSize(_repeated_petMessage_codec);
      }
      if (BrawlPKMessageFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(BrawlPKMessage);
      }
      if (RankPKMessageFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(RankPKMessage);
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
            ModuleType = input.ReadInt32();
            ModuleTypeFlag_ = true;
            break;
          }
          case 18: {
            // As with the other sub-messages, an existing instance is merged into instead of being
            // replaced.
            if (familyMessage_ == null) {
              familyMessage_ = new global::ProtoVO.PBNationalFamilyMessage();
            }
            input.ReadMessage(familyMessage_);
            FamilyMessageFlag_ = true;
            break;
          }
          case 26: {
            // Each tag 26 appends one pet entry, so entries from separate records build up in
            // arrival order.
            petMessage_.AddEntriesFrom(input, _repeated_petMessage_codec);
            PetMessageFlag_ = true;
            break;
          }
          case 34: {
            if (brawlPKMessage_ == null) {
              brawlPKMessage_ = new global::ProtoVO.PBNationalBrawlPKMessage();
            }
            input.ReadMessage(brawlPKMessage_);
            BrawlPKMessageFlag_ = true;
            break;
          }
          case 42: {
            if (rankPKMessage_ == null) {
              rankPKMessage_ = new global::ProtoVO.PBNationalRankPKMessage();
            }
            input.ReadMessage(rankPKMessage_);
            RankPKMessageFlag_ = true;
            break;
          }
        }
      }
    }

    private static readonly pb::MessageParser<PBNationalParadeFormationMessage> _parser = new pb::MessageParser<PBNationalParadeFormationMessage>(() => new PBNationalParadeFormationMessage());
  }

  /// <summary>
  /// 游行玩法阵容宠物信息
  /// </summary>
  public sealed class PBNationalParadeFormationPetMessage : pb::IMessage {
    /// <summary>
    /// This message has two sub-message fields, tag 10 for field 1 and tag 18 for field 2. Three
    /// container messages use it as their list element type.
    /// </summary>
    public bool PlayerInfoFlag_;
    private global::ProtoVO.PBSimplePlayerInfo playerInfo_;
    public bool FightPetInfoFlag_;
    private global::ProtoVO.PBPet fightPetInfo_;
    public static pb::MessageParser<PBNationalParadeFormationPetMessage> Parser { get { return _parser; } }
    /// <summary>
    /// 用户信息
    /// </summary>
    public global::ProtoVO.PBSimplePlayerInfo PlayerInfo {
      get { return playerInfo_; }
      set {
        playerInfo_ = value;
        PlayerInfoFlag_ = true;
      }
    }
    /// <summary>
    /// 战斗宠物信息
    /// </summary>
    public global::ProtoVO.PBPet FightPetInfo {
      get { return fightPetInfo_; }
      set {
        fightPetInfo_ = value;
        FightPetInfoFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (PlayerInfoFlag_) {
        output.WriteRawTag(10);
        output.WriteMessage(PlayerInfo);
      }
      if (FightPetInfoFlag_) {
        output.WriteRawTag(18);
        output.WriteMessage(FightPetInfo);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (PlayerInfoFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(PlayerInfo);
      }
      if (FightPetInfoFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(FightPetInfo);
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
            // A repeated tag 10 merges into the player info already read instead of starting over.
            if (playerInfo_ == null) {
              playerInfo_ = new global::ProtoVO.PBSimplePlayerInfo();
            }
            input.ReadMessage(playerInfo_);
            PlayerInfoFlag_ = true;
            break;
          }
          case 18: {
            if (fightPetInfo_ == null) {
              fightPetInfo_ = new global::ProtoVO.PBPet();
            }
            input.ReadMessage(fightPetInfo_);
            FightPetInfoFlag_ = true;
            break;
          }
        }
      }
    }

    private static readonly pb::MessageParser<PBNationalParadeFormationPetMessage> _parser = new pb::MessageParser<PBNationalParadeFormationPetMessage>(() => new PBNationalParadeFormationPetMessage());
  }

  /// <summary>
  /// 全服战遗迹战信息
  /// </summary>
  public sealed class PBNationalBrawlPKMessage : pb::IMessage {
    /// <summary>
    /// The layout matches PBNationalRankPKMessage exactly: field 1 is a string, field 2 is repeated
    /// pet entries and field 3 is a varint. Bytes written by one therefore parse as the other.
    /// </summary>
    public bool ServerNameFlag_;
    private string serverName_ = "";
    public bool PetMessageFlag_;
    private static readonly pb::FieldCodec<global::ProtoVO.PBNationalParadeFormationPetMessage> _repeated_petMessage_codec
        = pb::FieldCodec.ForMessage(18, global::ProtoVO.PBNationalParadeFormationPetMessage.Parser);
    private readonly pbc::RepeatedField<global::ProtoVO.PBNationalParadeFormationPetMessage> petMessage_ = new pbc::RepeatedField<global::ProtoVO.PBNationalParadeFormationPetMessage>();
    public bool BattleModeFlag_;
    private int battleMode_;
    public static pb::MessageParser<PBNationalBrawlPKMessage> Parser { get { return _parser; } }
    public string ServerName {
      get { return serverName_; }
      set {
        serverName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        ServerNameFlag_ = true;
      }
    }
    public pbc::RepeatedField<global::ProtoVO.PBNationalParadeFormationPetMessage> PetMessage {
      get { PetMessageFlag_ = true; return petMessage_; }
    }
    public int BattleMode {
      get { return battleMode_; }
      set {
        battleMode_ = value;
        BattleModeFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ServerNameFlag_) {
        output.WriteRawTag(10);
        output.WriteString(ServerName);
      }
      if (PetMessageFlag_) {
        petMessage_.WriteTo(output, _repeated_petMessage_codec);
      }
      if (BattleModeFlag_) {
        // Tag 24 is field 3, wire type 0.
        output.WriteRawTag(24);
        output.WriteInt32(BattleMode);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (ServerNameFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ServerName);
      }
      if (PetMessageFlag_) {
        size += petMessage_.CalculateSize(_repeated_petMessage_codec);
      }
      if (BattleModeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BattleMode);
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
            ServerName = input.ReadString();
            ServerNameFlag_ = true;
            break;
          }
          case 18: {
            // Entries are appended, so parsing into an instance that already holds pets adds to
            // them. Call Clear on PetMessage first if they should be replaced.
            petMessage_.AddEntriesFrom(input, _repeated_petMessage_codec);
            PetMessageFlag_ = true;
            break;
          }
          case 24: {
            BattleMode = input.ReadInt32();
            BattleModeFlag_ = true;
            break;
          }
        }
      }
    }

    private static readonly pb::MessageParser<PBNationalBrawlPKMessage> _parser = new pb::MessageParser<PBNationalBrawlPKMessage>(() => new PBNationalBrawlPKMessage());
  }

  /// <summary>
  /// 跨服竞技排名榜玩家信息
  /// </summary>
  public sealed class PBNationalRankPKMessage : pb::IMessage {
    /// <summary>
    /// An instance read from the stream keeps the flags MergeFrom set, so writing it back emits
    /// exactly the fields it received, including ones whose value is 0 or empty.
    /// </summary>
    public bool ServerNameFlag_;
    private string serverName_ = "";
    public bool PetMessageFlag_;
    private static readonly pb::FieldCodec<global::ProtoVO.PBNationalParadeFormationPetMessage> _repeated_petMessage_codec
        = pb::FieldCodec.ForMessage(18, global::ProtoVO.PBNationalParadeFormationPetMessage.Parser);
    private readonly pbc::RepeatedField<global::ProtoVO.PBNationalParadeFormationPetMessage> petMessage_ = new pbc::RepeatedField<global::ProtoVO.PBNationalParadeFormationPetMessage>();
    public bool BattleModeFlag_;
    private int battleMode_;
    public static pb::MessageParser<PBNationalRankPKMessage> Parser { get { return _parser; } }
    public string ServerName {
      get { return serverName_; }
      set {
        serverName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        ServerNameFlag_ = true;
      }
    }
    public pbc::RepeatedField<global::ProtoVO.PBNationalParadeFormationPetMessage> PetMessage {
      get { PetMessageFlag_ = true; return petMessage_; }
    }
    public int BattleMode {
      get { return battleMode_; }
      set {
        battleMode_ = value;
        BattleModeFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ServerNameFlag_) {
        output.WriteRawTag(10);
        output.WriteString(ServerName);
      }
      if (PetMessageFlag_) {
        petMessage_.WriteTo(output, _repeated_petMessage_codec);
      }
      if (BattleModeFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(BattleMode);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (ServerNameFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ServerName);
      }
      if (PetMessageFlag_) {
        // Like the other list terms, this already includes the per-element tag and length bytes,
        // and it is 0 when the list is empty.
        size += petMessage_.CalculateSize(_repeated_petMessage_codec);
      }
      if (BattleModeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BattleMode);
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
            ServerName = input.ReadString();
            ServerNameFlag_ = true;
            break;
          }
          case 18: {
            // Each tag 18 record is one pet entry, parsed with
            // PBNationalParadeFormationPetMessage.Parser and appended after any entries already
            // present.
            petMessage_.AddEntriesFrom(input, _repeated_petMessage_codec);
            PetMessageFlag_ = true;
            break;
          }
          case 24: {
            BattleMode = input.ReadInt32();
            BattleModeFlag_ = true;
            break;
          }
        }
      }
    }

    private static readonly pb::MessageParser<PBNationalRankPKMessage> _parser = new pb::MessageParser<PBNationalRankPKMessage>(() => new PBNationalRankPKMessage());
  }

  #endregion

}
