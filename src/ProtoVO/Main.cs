/*
 * Protobuf message classes for a fortress battle unit's stats and for the login, role login,
 * random name and name validation requests and their replies. Each field has a public presence
 * flag that its setter (or, for lists, its getter) raises. WriteTo and CalculateSize emit or count
 * only flagged fields, so a field set to 0 or "" is still sent while an untouched one is not.
 * MergeFrom reads tags until the stream returns 0, assigns known fields and skips unknown ones.
 * CalculateSize must keep matching WriteTo byte for byte, because length-prefixed nesting such as
 * the player list depends on it.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace ProtoVO {
  /// <summary>
  /// 冲击要塞战斗数据
  /// </summary>
  public sealed class PBImpactFortFight : pb::IMessage {
    /// <summary>
    /// Shared parser whose factory supplies an empty instance for each parse; parsing then runs
    /// MergeFrom on it, so a parsed message has flags raised only for the fields present on the
    /// wire.
    /// </summary>
    private static readonly pb::MessageParser<PBImpactFortFight> _parser = new pb::MessageParser<PBImpactFortFight>(() => new PBImpactFortFight());

    private int id_;

    private int maxHp_;
    private int hp_;

    private int maxmp_;

    private int mp_;

        public static pb::MessageParser<PBImpactFortFight> Parser { get { return _parser; } }

    /// <summary>
    /// 怪物id（或者队长ID、NPC、水晶id）
    /// </summary>
    public int Id {
      get { return id_; }
      // Assigning any value, including 0, raises IdFlag_, and that flag is what makes WriteTo send
      // the field; because the flag is public, callers can also clear it to leave the field out.
      set {
        id_ = value;
        IdFlag_ = true;
      }
    }
    /// <summary>
    /// False on a new instance and never reset by this class, so once raised the field is sent on
    /// every later WriteTo.
    /// </summary>
    public bool IdFlag_;

    /// <summary>
    /// 最大血量
    /// </summary>
    public int MaxHp {
      get { return maxHp_; }
      set {
        maxHp_ = value;
        MaxHpFlag_ = true;
      }
    }
    public bool MaxHpFlag_;

    /// <summary>
    /// 当前血量
    /// </summary>
    public int Hp {
      get { return hp_; }
      set {
        hp_ = value;
        HpFlag_ = true;
      }
    }
    public bool HpFlag_;

    /// <summary>
    /// 最大魔法(出现顺序)
    /// </summary>
    public int Maxmp {
      get { return maxmp_; }
      set {
        maxmp_ = value;
        MaxmpFlag_ = true;
      }
    }
    public bool MaxmpFlag_;

    public int Mp {
      get { return mp_; }
      set {
        mp_ = value;
        MpFlag_ = true;
      }
    }
    public bool MpFlag_;

    /// <summary>
    /// Writes flagged fields in ascending field-number order, each as a one-byte tag followed by a
    /// varint; a tag is the field number shifted left three bits ORed with the wire type, so 8 is
    /// field 1 varint and 40 is field 5 varint.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (IdFlag_) {
        output.WriteRawTag(8);
        // WriteInt32 encodes a negative value as a ten-byte sign-extended varint, so a negative Id
        // costs 11 bytes with its tag.
        output.WriteInt32(Id);
      }
      if (MaxHpFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(MaxHp);
      }
      if (HpFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(Hp);
      }
      if (MaxmpFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(Maxmp);
      }
      if (MpFlag_) {
        output.WriteRawTag(40);
        output.WriteInt32(Mp);
      }
    }

    /// <summary>
    /// Must test the same flags as WriteTo; each tag adds 1 because every tag here is below 128 and
    /// fits in one varint byte. For example, Id = 300 with only IdFlag_ set gives 1 + 2 = 3 bytes,
    /// and a negative Id gives 1 + 10 = 11.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (IdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
      }
      if (MaxHpFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MaxHp);
      }
      if (HpFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Hp);
      }
      if (MaxmpFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Maxmp);
      }
      if (MpFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Mp);
      }
      return size;
    }

    /// <summary>
    /// Overwrites a field each time its tag appears, so the last occurrence wins; fields absent
    /// from the input keep their current values and flags. A known field number sent with another
    /// wire type produces a different tag, for example field 1 as length-delimited is 10, not 8, so
    /// it falls to SkipLastField.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Id = input.ReadInt32();
            IdFlag_ = true;
            break;
          }
          case 16: {
            MaxHp = input.ReadInt32();
            MaxHpFlag_ = true;
            break;
          }
          case 24: {
            Hp = input.ReadInt32();
            HpFlag_ = true;
            break;
          }
          case 32: {
            Maxmp = input.ReadInt32();
            MaxmpFlag_ = true;
            break;
          }
          case 40: {
            Mp = input.ReadInt32();
            MpFlag_ = true;
            break;
          }
        }
      }
    }
  }
/// <summary>
/// String fields default to the empty string, but like the numbers they are sent only once their
/// flag is raised.
/// </summary>
public sealed class ReqLogin : pb::IMessage
{
        private static readonly pb::MessageParser<ReqLogin> _parser = new pb::MessageParser<ReqLogin>(() => new ReqLogin());

        public bool UserNameFlag_;
        private string userName_ = "";
        public bool ChannelFlag_;
        public bool SessionKeyFlag_;
        private string sessionKey_ = "";
        public bool GameIdFlag_;
        public bool AccIdFlag_;
        public bool DeviceFlag_;
        private string device_ = "";
        public bool InputNameFlag_;
        private string inputName_ = "";
        public bool LangFlag_;
        public bool OsFlag_;
        public bool AppFlag_;
        private string app_ = "";

        public static pb::MessageParser<ReqLogin> Parser { get { return _parser; } }



    public string UserName {
      get { return userName_; }
      set {
        // CheckNotNull throws ArgumentNullException on null before the assignment runs, so a null
        // assignment leaves both the old value and the flag unchanged.
        userName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        UserNameFlag_ = true;
      }
    }

    public int Channel {
      get { return channel_; }
      set {
        channel_ = value;
        ChannelFlag_ = true;
      }
    }
    private int channel_;

    public string SessionKey {
      get { return sessionKey_; }
      set {
        sessionKey_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        SessionKeyFlag_ = true;
      }
    }


    public int GameId {
      get { return gameId_; }
      set {
        gameId_ = value;
        GameIdFlag_ = true;
      }
    }
    private int gameId_;

    public int AccId {
      get { return accId_; }
      set {
        accId_ = value;
        AccIdFlag_ = true;
      }
    }
    private int accId_;

    public string Device {
      get { return device_; }
      set {
        device_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        DeviceFlag_ = true;
      }
    }


    public string InputName {
      get { return inputName_; }
      set {
        inputName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        InputNameFlag_ = true;
      }
    }


    public int Lang {
      get { return lang_; }
      set {
        lang_ = value;
        LangFlag_ = true;
      }
    }
    private int lang_;

    public int Os {
      get { return os_; }
      set {
        os_ = value;
        OsFlag_ = true;
      }
    }
    private int os_;

    public string App {
      get { return app_; }
      set {
        app_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        AppFlag_ = true;
      }
    }


    /// <summary>
    /// Field numbers here run 1 to 5, then 7, 8, 10, 11 and 12. String tags carry wire type 2, so
    /// 10 is field 1, 26 is field 3, 58 is field 7, 66 is field 8 and 98 is field 12; 80 and 88 are
    /// varint fields 10 and 11.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output)
    {
      if (UserNameFlag_) {
        output.WriteRawTag(10);
        output.WriteString(UserName);
      }
      if (ChannelFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Channel);
      }
      if (SessionKeyFlag_) {
        output.WriteRawTag(26);
        output.WriteString(SessionKey);
      }
      if (GameIdFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(GameId);
      }
      if (AccIdFlag_) {
        output.WriteRawTag(40);
        output.WriteInt32(AccId);
      }
      if (DeviceFlag_) {
        output.WriteRawTag(58);
        output.WriteString(Device);
      }
      if (InputNameFlag_) {
        output.WriteRawTag(66);
        output.WriteString(InputName);
      }
      if (LangFlag_) {
        output.WriteRawTag(80);
        output.WriteInt32(Lang);
      }
      if (OsFlag_) {
        output.WriteRawTag(88);
        output.WriteInt32(Os);
      }
      if (AppFlag_) {
        output.WriteRawTag(98);
        output.WriteString(App);
      }
    }

    /// <summary>
    /// ComputeStringSize counts the length prefix plus the UTF-8 bytes, so UserName = "abc" adds 1
    /// + 1 + 3 = 5 bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (UserNameFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserName);
      }
      if (ChannelFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Channel);
      }
      if (SessionKeyFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SessionKey);
      }
      if (GameIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GameId);
      }
      if (AccIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(AccId);
      }
      if (DeviceFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Device);
      }
      if (InputNameFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(InputName);
      }
      if (LangFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Lang);
      }
      if (OsFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Os);
      }
      if (AppFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(App);
      }
      return size;
    }

    /// <summary>
    /// A string field that arrives more than once keeps only its last value, and each read passes
    /// through the setter's null check.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input)
    {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            UserName = input.ReadString();
            UserNameFlag_ = true;
            break;
          }
          case 16: {
            Channel = input.ReadInt32();
            ChannelFlag_ = true;
            break;
          }
          case 26: {
            SessionKey = input.ReadString();
            SessionKeyFlag_ = true;
            break;
          }
          case 32: {
            GameId = input.ReadInt32();
            GameIdFlag_ = true;
            break;
          }
          case 40: {
            AccId = input.ReadInt32();
            AccIdFlag_ = true;
            break;
          }
          case 58: {
            Device = input.ReadString();
            DeviceFlag_ = true;
            break;
          }
          case 66: {
            InputName = input.ReadString();
            InputNameFlag_ = true;
            break;
          }
          case 80: {
            Lang = input.ReadInt32();
            LangFlag_ = true;
            break;
          }
          case 88: {
            Os = input.ReadInt32();
            OsFlag_ = true;
            break;
          }
          case 98: {
            App = input.ReadString();
            AppFlag_ = true;
            break;
          }
        }
      }
    }
}

/// <summary>
/// Login reply with a code, a status, a 64-bit timestamp and a server id, under field numbers 1 to
/// 4 in that order.
/// </summary>
public sealed class AckLogin : pb::IMessage
{
    private static readonly pb::MessageParser<AckLogin> _parser = new pb::MessageParser<AckLogin>(() => new AckLogin());

    private int status_;

    private int serverId_;

        public static pb::MessageParser<AckLogin> Parser { get { return _parser; } }


    public int Code {
      get { return code_; }
      set {
        code_ = value;
        CodeFlag_ = true;
      }
    }
    public bool CodeFlag_;
    private int code_;

    public int Status {
      get { return status_; }
      set {
        status_ = value;
        StatusFlag_ = true;
      }
    }
    public bool StatusFlag_;


    /// <summary>
    /// Written with WriteInt64 under tag 24 (field 3, varint) and sized by ComputeInt64Size; values
    /// 0 to 127 take one byte, each further seven bits adds one byte, and any negative value takes
    /// ten.
    /// </summary>
    public long TimeStamp {
      get { return timeStamp_; }
      set {
        timeStamp_ = value;
        TimeStampFlag_ = true;
      }
    }
    public bool TimeStampFlag_;
    private long timeStamp_;

    public int ServerId {
      get { return serverId_; }
      set {
        serverId_ = value;
        ServerIdFlag_ = true;
      }
    }
    public bool ServerIdFlag_;


    public void WriteTo(pb::CodedOutputStream output)
    {
      if (CodeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Code);
      }
      if (StatusFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Status);
      }
      if (TimeStampFlag_) {
        output.WriteRawTag(24);
        output.WriteInt64(TimeStamp);
      }
      if (ServerIdFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(ServerId);
      }
    }

    public int CalculateSize()
    {
      int size = 0;
      if (CodeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
      }
      if (StatusFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Status);
      }
      if (TimeStampFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(TimeStamp);
      }
      if (ServerIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ServerId);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input)
    {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Code = input.ReadInt32();
            CodeFlag_ = true;
            break;
          }
          case 16: {
            Status = input.ReadInt32();
            StatusFlag_ = true;
            break;
          }
          case 24: {
            TimeStamp = input.ReadInt64();
            TimeStampFlag_ = true;
            break;
          }
          case 32: {
            ServerId = input.ReadInt32();
            ServerIdFlag_ = true;
            break;
          }
        }
      }
    }
}

/// <summary>
/// Reply holding a list of PBSimplePlayerInfo entries as repeated field 1.
/// </summary>
public sealed class AckPlayerList : pb::IMessage {
    private static readonly pb::MessageParser<AckPlayerList> _parser = new pb::MessageParser<AckPlayerList>(() => new AckPlayerList());

    /// <summary>
    /// Encodes field 1 as a length-delimited message with tag 10. Each entry is written as its own
    /// tag, then a length taken from that entry's CalculateSize, then its bytes, so every entry's
    /// CalculateSize must match its WriteTo.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PBSimplePlayerInfo> _repeated_playList_codec = pb::FieldCodec.ForMessage(10, global::ProtoVO.PBSimplePlayerInfo.Parser);
    /// <summary>
    /// Created once and never replaced; callers add to or clear this instance rather than assigning
    /// a new list.
    /// </summary>
    private readonly pbc::RepeatedField<global::ProtoVO.PBSimplePlayerInfo> playList_ = new pbc::RepeatedField<global::ProtoVO.PBSimplePlayerInfo>();

        public static pb::MessageParser<AckPlayerList> Parser { get { return _parser; } }
        public bool PlayListFlag_;

        public pbc::RepeatedField<global::ProtoVO.PBSimplePlayerInfo> PlayList {
      // Reading this property raises PlayListFlag_ as a side effect, because the list can only be
      // changed through the returned instance; even a read that only inspects the list marks it
      // for writing.
      get { PlayListFlag_ = true; return playList_; }
    }

    /// <summary>
    /// Nothing is written unless the flag is raised, however many entries the list holds; with the
    /// flag raised, an empty list still writes no bytes.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (PlayListFlag_) {
        playList_.WriteTo(output, _repeated_playList_codec);
      }
    }

    /// <summary>
    /// The codec adds, for each entry, the one-byte tag, the length prefix and the entry's own
    /// size.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (PlayListFlag_) {
        size += playList_.CalculateSize(_repeated_playList_codec);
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
            // AddEntriesFrom appends, so each tag-10 occurrence adds one player, and merging into
            // a non-empty instance extends the list instead of replacing it.
            playList_.AddEntriesFrom(input, _repeated_playList_codec);
            PlayListFlag_ = true;
            break;
          }
        }
      }
    }
  }
/// <summary>
/// Role login request carrying a user name (field 1, string, tag 10) and a role id (field 2,
/// varint, tag 16).
/// </summary>
public sealed class ReqRoleLogin : pb::IMessage
{
        private static readonly pb::MessageParser<ReqRoleLogin> _parser = new pb::MessageParser<ReqRoleLogin>(() => new ReqRoleLogin());

        public bool UserNameFlag_;
        private string userName_ = "";

        public static pb::MessageParser<ReqRoleLogin> Parser { get { return _parser; } }



    public string UserName {
      get { return userName_; }
      set {
        userName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        UserNameFlag_ = true;
      }
    }

    public int RoleId {
      get { return roleId_; }
      set {
        roleId_ = value;
        RoleIdFlag_ = true;
      }
    }
    public bool RoleIdFlag_;
    private int roleId_;

    public void WriteTo(pb::CodedOutputStream output)
    {
      if (UserNameFlag_) {
        output.WriteRawTag(10);
        output.WriteString(UserName);
      }
      if (RoleIdFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(RoleId);
      }
    }

    public int CalculateSize()
    {
      int size = 0;
      if (UserNameFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserName);
      }
      if (RoleIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RoleId);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input)
    {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            UserName = input.ReadString();
            UserNameFlag_ = true;
            break;
          }
          case 16: {
            RoleId = input.ReadInt32();
            RoleIdFlag_ = true;
            break;
          }
        }
      }
    }
}

/// <summary>
/// Role login reply with a code and a ban time, both int32 varints under tags 8 and 16.
/// </summary>
public sealed class AckRoleLogin : pb::IMessage
{
    private static readonly pb::MessageParser<AckRoleLogin> _parser = new pb::MessageParser<AckRoleLogin>(() => new AckRoleLogin());

    private int banTime_;

        public static pb::MessageParser<AckRoleLogin> Parser { get { return _parser; } }


    public int Code {
      get { return code_; }
      set {
        code_ = value;
        CodeFlag_ = true;
      }
    }
    public bool CodeFlag_;
    private int code_;

    public int BanTime {
      get { return banTime_; }
      set {
        banTime_ = value;
        BanTimeFlag_ = true;
      }
    }
    public bool BanTimeFlag_;

    public void WriteTo(pb::CodedOutputStream output)
    {
      if (CodeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Code);
      }
      if (BanTimeFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(BanTime);
      }
    }

    public int CalculateSize()
    {
      int size = 0;
      if (CodeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
      }
      if (BanTimeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BanTime);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input)
    {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Code = input.ReadInt32();
            CodeFlag_ = true;
            break;
          }
          case 16: {
            BanTime = input.ReadInt32();
            BanTimeFlag_ = true;
            break;
          }
        }
      }
    }
}

/// <summary>
/// Message with no fields: it serializes to zero bytes, and its MergeFrom consumes and skips every
/// field it meets, so any input parses to the same empty result.
/// </summary>
public sealed class ReqRandName : pb::IMessage
{
        private static readonly pb::MessageParser<ReqRandName> _parser = new pb::MessageParser<ReqRandName>(() => new ReqRandName());

        public static pb::MessageParser<ReqRandName> Parser { get { return _parser; } }

        public ReqRandName() {
        }

    public void WriteTo(pb::CodedOutputStream output)
    {
    }

    public int CalculateSize()
    {
      int size = 0;
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input)
    {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          default:
            input.SkipLastField();
            break;
        }
      }
    }
}

/// <summary>
/// Reply carrying a list of names as repeated string field 1.
/// </summary>
public sealed class AckRandName : pb::IMessage {
    private static readonly pb::MessageParser<AckRandName> _parser = new pb::MessageParser<AckRandName>(() => new AckRandName());

    /// <summary>
    /// Repeated strings are not packed, so each name is written as its own tag 10, a length and its
    /// UTF-8 bytes; three names "a", "b", "c" take 3 × 3 = 9 bytes.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_names_codec = pb::FieldCodec.ForString(10);
    private readonly pbc::RepeatedField<string> names_ = new pbc::RepeatedField<string>();

        public static pb::MessageParser<AckRandName> Parser { get { return _parser; } }
        public bool NamesFlag_;

        public pbc::RepeatedField<string> Names {
      // As with the player list, any read of Names raises NamesFlag_, so inspecting the list is
      // enough to mark it for writing.
      get { NamesFlag_ = true; return names_; }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (NamesFlag_) {
        names_.WriteTo(output, _repeated_names_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (NamesFlag_) {
        size += names_.CalculateSize(_repeated_names_codec);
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
            // Appends one name per tag-10 occurrence; names already in the list remain.
            names_.AddEntriesFrom(input, _repeated_names_codec);
            NamesFlag_ = true;
            break;
          }
        }
      }
    }
  }
/// <summary>
/// Request carrying one name under tag 10 (field 1, length-delimited).
/// </summary>
public sealed class ReqValidName : pb::IMessage
{
        private static readonly pb::MessageParser<ReqValidName> _parser = new pb::MessageParser<ReqValidName>(() => new ReqValidName());

        public bool NameFlag_;
        private string name_ = "";

        public static pb::MessageParser<ReqValidName> Parser { get { return _parser; } }


    public string Name {
      get { return name_; }
      set {
        // A null name throws before assignment, so the flag stays as it was.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        NameFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output)
    {
      if (NameFlag_) {
        output.WriteRawTag(10);
        output.WriteString(Name);
      }
    }

    public int CalculateSize()
    {
      int size = 0;
      if (NameFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input)
    {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            Name = input.ReadString();
            NameFlag_ = true;
            break;
          }
        }
      }
    }
}

/// <summary>
/// Reply with only a code; with CodeFlag_ unset it serializes to zero bytes even though Code reads
/// as 0, and a parsed reply leaves the flag false when field 1 is absent.
/// </summary>
public sealed class AckValidName : pb::IMessage
{
        private static readonly pb::MessageParser<AckValidName> _parser = new pb::MessageParser<AckValidName>(() => new AckValidName());

        public static pb::MessageParser<AckValidName> Parser { get { return _parser; } }


    public int Code {
      get { return code_; }
      set {
        code_ = value;
        CodeFlag_ = true;
      }
    }
    public bool CodeFlag_;
    private int code_;

    public void WriteTo(pb::CodedOutputStream output)
    {
      if (CodeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Code);
      }
    }

    public int CalculateSize()
    {
      int size = 0;
      if (CodeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input)
    {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            // Through the setter, a code of 0 read from the wire still raises the flag, so
            // re-serializing this instance sends the field again.
            Code = input.ReadInt32();
            CodeFlag_ = true;
            break;
          }
        }
      }
    }
}
}
