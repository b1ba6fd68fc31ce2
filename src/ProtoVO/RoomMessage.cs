/*
 * Protobuf wire messages with explicit presence. Each scalar or string field pairs a value with a
 * public bool flag, and the property setter turns that flag on. WriteTo, CalculateSize and
 * MergeFrom all key off those flags, so a field goes out only after it was assigned, even to zero.
 * Record types (sign-up entry, rank row, current grade row, hamlet) travel inside the Ack messages
 * as lists through a per-field message codec. Of the Req types, two carry no fields and one holds
 * two ints. Callers size with CalculateSize and write with WriteTo, and reading goes through each
 * static Parser, which builds a fresh instance and fills it with MergeFrom.
 */
using global::System;
using global::System.Collections.Generic;
using sys = global::System;
using gpcr = global::Google.Protobuf.Collections;
using pb = global::Google.Protobuf;

namespace ProtoVO {

/// <summary>
/// 公会战报名信息
/// </summary>
public sealed class PBFamilyWarSignUpInfo : pb::IMessage {
  #region Fields
  /// <summary>
  /// Each Flag_ field records that its value was set through the property or read from input, and
  /// WriteTo and CalculateSize skip the value while the flag is false. The flags are public, so one
  /// can be cleared by hand to drop a field from output without resetting the stored value.
  /// </summary>
  public bool ConfigIdFlag_;
  private int configId_;
  public bool EndTimeFlag_;
  private int endTime_;
  public bool BasePriceFlag_;
  private int basePrice_;
  public bool JoinFamilyNumFlag_;
  private int joinFamilyNum_;
  public bool MaxPriceFlag_;
  private int maxPrice_;
  public bool MyPriceFlag_;
  private int myPrice_;
  public bool PvpTypeFlag_;
  private int pvpType_;
  #endregion

  /// <summary>
  /// One parser is shared per type, and its factory gives each parse a new instance, so parsed
  /// messages never share state.
  /// </summary>
  private static readonly pb::MessageParser<PBFamilyWarSignUpInfo> _parser = new pb::MessageParser<PBFamilyWarSignUpInfo>(() => new PBFamilyWarSignUpInfo());
  public static pb::MessageParser<PBFamilyWarSignUpInfo> Parser { get { return _parser; } }

  #region Properties
  /// <summary>
  /// Assigning any value, 0 included, sets the flag, so an explicit zero is still sent on the wire,
  /// unlike a field left untouched.
  /// </summary>
  public int ConfigId {
    get { return configId_; }
    set { configId_ = value; ConfigIdFlag_ = true;}
  }

  public int EndTime {
    get { return endTime_; }
    set { endTime_ = value; EndTimeFlag_ = true;}
  }

  public int BasePrice {
    get { return basePrice_; }
    set { basePrice_ = value; BasePriceFlag_ = true;}
  }

  public int JoinFamilyNum {
    get { return joinFamilyNum_; }
    set { joinFamilyNum_ = value; JoinFamilyNumFlag_ = true;}
  }

  public int MaxPrice {
    get { return maxPrice_; }
    set { maxPrice_ = value; MaxPriceFlag_ = true;}
  }

  public int MyPrice {
    get { return myPrice_; }
    set { myPrice_ = value; MyPriceFlag_ = true;}
  }

  public int PvpType {
    get { return pvpType_; }
    set { pvpType_ = value; PvpTypeFlag_ = true;}
  }
  #endregion

  #region IMessage
  /// <summary>
  /// Tags are (field number &lt;&lt; 3) | wire type, with wire type 0 (varint) here, so 8 is field
  /// 1, 16 is field 2 and so on. No tag 40 appears, so MaxPrice is field 6 (48), MyPrice field 7
  /// (56) and PvpType field 8 (64). Fields go out in ascending order, and the flag checks must stay
  /// in step with CalculateSize.
  /// </summary>
  public void WriteTo(pb::CodedOutputStream output) {
    if (ConfigIdFlag_) {
      output.WriteRawTag(8);
      output.WriteInt32(ConfigId);
    }
    if (EndTimeFlag_) {
      output.WriteRawTag(16);
      output.WriteInt32(EndTime);
    }
    if (BasePriceFlag_) {
      output.WriteRawTag(24);
      output.WriteInt32(BasePrice);
    }
    if (JoinFamilyNumFlag_) {
      output.WriteRawTag(32);
      output.WriteInt32(JoinFamilyNum);
    }
    if (MaxPriceFlag_) {
      output.WriteRawTag(48);
      output.WriteInt32(MaxPrice);
    }
    if (MyPriceFlag_) {
      output.WriteRawTag(56);
      output.WriteInt32(MyPrice);
    }
    if (PvpTypeFlag_) {
      output.WriteRawTag(64);
      output.WriteInt32(PvpType);
    }
  }

  /// <summary>
  /// Adds one tag byte per present field, which holds while the field number stays at 15 or below,
  /// plus the varint length of the value. Example: ConfigId = 300 takes 2 varint bytes, giving 3. A
  /// negative int32 is sign-extended to 10 varint bytes, giving 11.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (ConfigIdFlag_) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
    }
    if (EndTimeFlag_) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(EndTime);
    }
    if (BasePriceFlag_) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(BasePrice);
    }
    if (JoinFamilyNumFlag_) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(JoinFamilyNum);
    }
    if (MaxPriceFlag_) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(MaxPrice);
    }
    if (MyPriceFlag_) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(MyPrice);
    }
    if (PvpTypeFlag_) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(PvpType);
    }
    return size;
  }

  /// <summary>
  /// ReadTag returns 0 at end of input, which ends the loop. Values go through the property
  /// setters, so each field read also sets its flag, and a field seen twice keeps the later value.
  /// Any other tag, including a known field number with a different wire type, is skipped by
  /// SkipLastField rather than failing.
  /// </summary>
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    switch (tag) {
      case 8: {
        ConfigId = input.ReadInt32();
        break;
      }
      case 16: {
        EndTime = input.ReadInt32();
        break;
      }
      case 24: {
        BasePrice = input.ReadInt32();
        break;
      }
      case 32: {
        JoinFamilyNum = input.ReadInt32();
        break;
      }
      case 48: {
        MaxPrice = input.ReadInt32();
        break;
      }
      case 56: {
        MyPrice = input.ReadInt32();
        break;
      }
      case 64: {
        PvpType = input.ReadInt32();
        break;
      }
      default:
        input.SkipLastField();
        break;
      }
    }
  }

  #endregion
}

/// <summary>
/// Row with an id, a name and three ints, using the same flag-gated scheme as above, with
/// FamilyName as its one length-delimited field.
/// </summary>
public sealed class PBFamilyWarRank : pb::IMessage {
  #region Fields
  public bool FamilyIdFlag_;
  private int familyId_;
  public bool FamilyNameFlag_;
  /// <summary>
  /// Starts as an empty string rather than null, so the getter never returns null on a new
  /// instance.
  /// </summary>
  private string familyName_ = "";
  public bool Grade1Flag_;
  private int grade1_;
  public bool Grade2Flag_;
  private int grade2_;
  public bool Grade3Flag_;
  private int grade3_;
  #endregion

  private static readonly pb::MessageParser<PBFamilyWarRank> _parser = new pb::MessageParser<PBFamilyWarRank>(() => new PBFamilyWarRank());
  public static pb::MessageParser<PBFamilyWarRank> Parser { get { return _parser; } }

  #region Properties
  public int FamilyId {
    get { return familyId_; }
    set { familyId_ = value; FamilyIdFlag_ = true;}
  }

  public string FamilyName {
    get { return familyName_; }
    // CheckNotNull throws ArgumentNullException for null, so the field never holds null and
    // WriteString never receives one.
    set { familyName_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); FamilyNameFlag_ = true;}
  }

  public int Grade1 {
    get { return grade1_; }
    set { grade1_ = value; Grade1Flag_ = true;}
  }

  public int Grade2 {
    get { return grade2_; }
    set { grade2_ = value; Grade2Flag_ = true;}
  }

  public int Grade3 {
    get { return grade3_; }
    set { grade3_ = value; Grade3Flag_ = true;}
  }
  #endregion

  #region IMessage
  /// <summary>
  /// Tag 18 is field 2 with wire type 2 (length-delimited) and carries the string. The ints use
  /// wire type 0, with Grade1 to Grade3 as fields 3 to 5.
  /// </summary>
  public void WriteTo(pb::CodedOutputStream output) {
    if (FamilyIdFlag_) {
      output.WriteRawTag(8);
      output.WriteInt32(FamilyId);
    }
    if (FamilyNameFlag_) {
      output.WriteRawTag(18);
      output.WriteString(FamilyName);
    }
    if (Grade1Flag_) {
      output.WriteRawTag(24);
      output.WriteInt32(Grade1);
    }
    if (Grade2Flag_) {
      output.WriteRawTag(32);
      output.WriteInt32(Grade2);
    }
    if (Grade3Flag_) {
      output.WriteRawTag(40);
      output.WriteInt32(Grade3);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (FamilyIdFlag_) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(FamilyId);
    }
    if (FamilyNameFlag_) {
      // ComputeStringSize counts UTF-8 bytes plus their varint length prefix, not chars. For
      // example, four characters that each take three UTF-8 bytes make 12 bytes plus 1 prefix
      // byte, and with the tag byte that totals 14.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(FamilyName);
    }
    if (Grade1Flag_) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Grade1);
    }
    if (Grade2Flag_) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Grade2);
    }
    if (Grade3Flag_) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Grade3);
    }
    return size;
  }

  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    switch (tag) {
      case 8: {
        FamilyId = input.ReadInt32();
        break;
      }
      case 18: {
        // ReadString decodes a length-prefixed UTF-8 value, and assigning it through FamilyName
        // sets FamilyNameFlag_.
        FamilyName = input.ReadString();
        break;
      }
      case 24: {
        Grade1 = input.ReadInt32();
        break;
      }
      case 32: {
        Grade2 = input.ReadInt32();
        break;
      }
      case 40: {
        Grade3 = input.ReadInt32();
        break;
      }
      default:
        input.SkipLastField();
        break;
      }
    }
  }

  #endregion
}

/// <summary>
/// 服务器当前对战信息
/// </summary>
public sealed class PBFamilyWarCurrentGrade : pb::IMessage {
  #region Fields
  /// <summary>
  /// Field numbers follow tag order: Rank 1, FamilyId 2, FamilyName 3, Grade 4, ServerId 5,
  /// ServerName 6.
  /// </summary>
  public bool RankFlag_;
  private int rank_;
  public bool FamilyIdFlag_;
  private int familyId_;
  public bool FamilyNameFlag_;
  private string familyName_ = "";
  public bool GradeFlag_;
  private int grade_;
  public bool ServerIdFlag_;
  private int serverId_;
  public bool ServerNameFlag_;
  private string serverName_ = "";
  #endregion

  private static readonly pb::MessageParser<PBFamilyWarCurrentGrade> _parser = new pb::MessageParser<PBFamilyWarCurrentGrade>(() => new PBFamilyWarCurrentGrade());
  public static pb::MessageParser<PBFamilyWarCurrentGrade> Parser { get { return _parser; } }

  #region Properties
  public int Rank {
    get { return rank_; }
    set { rank_ = value; RankFlag_ = true;}
  }

  public int FamilyId {
    get { return familyId_; }
    set { familyId_ = value; FamilyIdFlag_ = true;}
  }

  public string FamilyName {
    get { return familyName_; }
    set { familyName_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); FamilyNameFlag_ = true;}
  }

  public int Grade {
    get { return grade_; }
    set { grade_ = value; GradeFlag_ = true;}
  }

  public int ServerId {
    get { return serverId_; }
    set { serverId_ = value; ServerIdFlag_ = true;}
  }

  public string ServerName {
    get { return serverName_; }
    set { serverName_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); ServerNameFlag_ = true;}
  }
  #endregion

  #region IMessage
  /// <summary>
  /// Both strings are length-delimited: FamilyName is field 3 (tag 26) and ServerName field 6 (tag
  /// 50). Rank, FamilyId, Grade and ServerId are varint fields 1, 2, 4 and 5.
  /// </summary>
  public void WriteTo(pb::CodedOutputStream output) {
    if (RankFlag_) {
      output.WriteRawTag(8);
      output.WriteInt32(Rank);
    }
    if (FamilyIdFlag_) {
      output.WriteRawTag(16);
      output.WriteInt32(FamilyId);
    }
    if (FamilyNameFlag_) {
      output.WriteRawTag(26);
      output.WriteString(FamilyName);
    }
    if (GradeFlag_) {
      output.WriteRawTag(32);
      output.WriteInt32(Grade);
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

  public int CalculateSize() {
    int size = 0;
    if (RankFlag_) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Rank);
    }
    if (FamilyIdFlag_) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(FamilyId);
    }
    if (FamilyNameFlag_) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(FamilyName);
    }
    if (GradeFlag_) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Grade);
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
  /// Each tag is dispatched on its own, so fields may arrive in any order and still land in the
  /// right property.
  /// </summary>
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    switch (tag) {
      case 8: {
        Rank = input.ReadInt32();
        break;
      }
      case 16: {
        FamilyId = input.ReadInt32();
        break;
      }
      case 26: {
        FamilyName = input.ReadString();
        break;
      }
      case 32: {
        Grade = input.ReadInt32();
        break;
      }
      case 40: {
        ServerId = input.ReadInt32();
        break;
      }
      case 50: {
        ServerName = input.ReadString();
        break;
      }
      default:
        input.SkipLastField();
        break;
      }
    }
  }

  #endregion
}

/// <summary>
/// 请求战报名信息
/// </summary>
public sealed class ReqFamilyWarSignUpInfo : pb::IMessage {

  private static readonly pb::MessageParser<ReqFamilyWarSignUpInfo> _parser = new pb::MessageParser<ReqFamilyWarSignUpInfo>(() => new ReqFamilyWarSignUpInfo());
  public static pb::MessageParser<ReqFamilyWarSignUpInfo> Parser { get { return _parser; } }

  #region IMessage
  /// <summary>
  /// Carries no fields, so nothing is written and the size is 0.
  /// </summary>
  public void WriteTo(pb::CodedOutputStream output) {
  }

  public int CalculateSize() {
    int size = 0;
    return size;
  }

  /// <summary>
  /// Has no known fields, so every field in the input is consumed and discarded and the instance
  /// stays unchanged.
  /// </summary>
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    switch (tag) {
      default:
        input.SkipLastField();
        break;
      }
    }
  }

  #endregion
}

/// <summary>
/// 返回报名信息
/// </summary>
public sealed class AckFamilyWarSignUpInfo : pb::IMessage {
  #region Fields
  /// <summary>
  /// Set when Infos is read or when input holds at least one entry. The getter sets it even for a
  /// read-only look, but an empty list still writes zero bytes.
  /// </summary>
  public bool InfosFlag_;
  private readonly gpcr::RepeatedField<PBFamilyWarSignUpInfo> infos_ = new gpcr::RepeatedField<PBFamilyWarSignUpInfo>();
  /// <summary>
  /// Tag 10 is field 1 with wire type 2. Each element is written as its own length-prefixed
  /// embedded message and read back with the element type's Parser.
  /// </summary>
  private static readonly pb::FieldCodec<PBFamilyWarSignUpInfo> _repeated_infos_codec = pb::FieldCodec.ForMessage(10, PBFamilyWarSignUpInfo.Parser);
  #endregion

  private static readonly pb::MessageParser<AckFamilyWarSignUpInfo> _parser = new pb::MessageParser<AckFamilyWarSignUpInfo>(() => new AckFamilyWarSignUpInfo());
  public static pb::MessageParser<AckFamilyWarSignUpInfo> Parser { get { return _parser; } }

  #region Properties
  /// <summary>
  /// 信息
  /// </summary>
  public gpcr::RepeatedField<PBFamilyWarSignUpInfo> Infos {
    // There is no setter, so callers change the contents of the returned list. Getting it is what
    // turns the flag on, so entries added through it are written unless the public flag is later
    // cleared.
    get { InfosFlag_ = true; return infos_; }
  }
  #endregion

  #region IMessage
  /// <summary>
  /// RepeatedField.WriteTo emits a tag and a length prefix before every element, one record per
  /// entry.
  /// </summary>
  public void WriteTo(pb::CodedOutputStream output) {
    if (InfosFlag_) {
      infos_.WriteTo(output, _repeated_infos_codec);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (InfosFlag_) {
      // Sums, over all entries, the tag byte, the length prefix and the element size. For example,
      // two entries of 3 bytes each give 2 × (1 + 1 + 3) = 10.
      size += infos_.CalculateSize(_repeated_infos_codec);
    }
    return size;
  }

  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    switch (tag) {
      case 10: {
        // AddEntriesFrom appends rather than replaces, so merging into an instance that already
        // holds entries, or input that repeats field 1, accumulates elements. The flag is set here
        // directly because the list has no setter to do it.
        infos_.AddEntriesFrom(input, _repeated_infos_codec);
        InfosFlag_ = true;
        break;
      }
      default:
        input.SkipLastField();
        break;
      }
    }
  }

  #endregion
}

/// <summary>
/// 请求报名
/// </summary>
public sealed class ReqFamilyWarSignUp : pb::IMessage {
  #region Fields
  /// <summary>
  /// ConfigId is varint field 1 (tag 8) and Price is field 2 (tag 16), and only fields assigned
  /// through their properties are sent.
  /// </summary>
  public bool ConfigIdFlag_;
  private int configId_;
  public bool PriceFlag_;
  private int price_;
  #endregion

  private static readonly pb::MessageParser<ReqFamilyWarSignUp> _parser = new pb::MessageParser<ReqFamilyWarSignUp>(() => new ReqFamilyWarSignUp());
  public static pb::MessageParser<ReqFamilyWarSignUp> Parser { get { return _parser; } }

  #region Properties
  public int ConfigId {
    get { return configId_; }
    set { configId_ = value; ConfigIdFlag_ = true;}
  }

  public int Price {
    get { return price_; }
    set { price_ = value; PriceFlag_ = true;}
  }
  #endregion

  #region IMessage
  public void WriteTo(pb::CodedOutputStream output) {
    if (ConfigIdFlag_) {
      output.WriteRawTag(8);
      output.WriteInt32(ConfigId);
    }
    if (PriceFlag_) {
      output.WriteRawTag(16);
      output.WriteInt32(Price);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (ConfigIdFlag_) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
    }
    if (PriceFlag_) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Price);
    }
    return size;
  }

  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    switch (tag) {
      case 8: {
        ConfigId = input.ReadInt32();
        break;
      }
      case 16: {
        Price = input.ReadInt32();
        break;
      }
      default:
        input.SkipLastField();
        break;
      }
    }
  }

  #endregion
}

/// <summary>
/// 返回对战信息
/// </summary>
public sealed class AckFamilyWarFightInfo : pb::IMessage {
  #region Fields
  /// <summary>
  /// MyFamilyMember and CurTeamGrade are varint fields 1 and 2, and Ranks and FightPlayers are
  /// repeated message fields 3 and 4. PvpType is varint field 5, and FightOpenTime is a 64-bit
  /// varint field 6.
  /// </summary>
  public bool MyFamilyMemberFlag_;
  private int myFamilyMember_;
  public bool CurTeamGradeFlag_;
  private int curTeamGrade_;
  public bool RanksFlag_;
  private readonly gpcr::RepeatedField<PBFamilyWarCurrentGrade> ranks_ = new gpcr::RepeatedField<PBFamilyWarCurrentGrade>();
  /// <summary>
  /// Tag 26 is field 3 with wire type 2, and its elements are parsed with
  /// PBFamilyWarCurrentGrade.Parser.
  /// </summary>
  private static readonly pb::FieldCodec<PBFamilyWarCurrentGrade> _repeated_ranks_codec = pb::FieldCodec.ForMessage(26, PBFamilyWarCurrentGrade.Parser);
  public bool FightPlayersFlag_;
  private readonly gpcr::RepeatedField<PBSimplePlayerInfo> fightPlayers_ = new gpcr::RepeatedField<PBSimplePlayerInfo>();
  /// <summary>
  /// Tag 34 is field 4 with wire type 2, and its elements are parsed with
  /// PBSimplePlayerInfo.Parser.
  /// </summary>
  private static readonly pb::FieldCodec<PBSimplePlayerInfo> _repeated_fightPlayers_codec = pb::FieldCodec.ForMessage(34, PBSimplePlayerInfo.Parser);
  public bool PvpTypeFlag_;
  private int pvpType_;
  public bool FightOpenTimeFlag_;
  /// <summary>
  /// Unlike the other scalars this is a long, so it goes through WriteInt64, ComputeInt64Size and
  /// ReadInt64. That is what lets a value beyond 32 bits round-trip intact.
  /// </summary>
  private long fightOpenTime_;
  #endregion

  private static readonly pb::MessageParser<AckFamilyWarFightInfo> _parser = new pb::MessageParser<AckFamilyWarFightInfo>(() => new AckFamilyWarFightInfo());
  public static pb::MessageParser<AckFamilyWarFightInfo> Parser { get { return _parser; } }

  #region Properties
  /// <summary>
  /// 自己信息
  /// </summary>
  public int MyFamilyMember {
    get { return myFamilyMember_; }
    set { myFamilyMember_ = value; MyFamilyMemberFlag_ = true;}
  }

  public int CurTeamGrade {
    get { return curTeamGrade_; }
    set { curTeamGrade_ = value; CurTeamGradeFlag_ = true;}
  }

  /// <summary>
  /// 对战信息
  /// </summary>
  public gpcr::RepeatedField<PBFamilyWarCurrentGrade> Ranks {
    // Reading Ranks, even just to count it, sets RanksFlag_, but an empty list adds nothing to
    // output.
    get { RanksFlag_ = true; return ranks_; }
  }

  /// <summary>
  /// 参赛人员信息
  /// </summary>
  public gpcr::RepeatedField<PBSimplePlayerInfo> FightPlayers {
    // Same getter-sets-flag rule as Ranks, and callers fill the returned list in place.
    get { FightPlayersFlag_ = true; return fightPlayers_; }
  }

  public int PvpType {
    get { return pvpType_; }
    set { pvpType_ = value; PvpTypeFlag_ = true;}
  }

  public long FightOpenTime {
    get { return fightOpenTime_; }
    set { fightOpenTime_ = value; FightOpenTimeFlag_ = true;}
  }
  #endregion

  #region IMessage
  /// <summary>
  /// Fields are emitted by ascending number, with both lists between CurTeamGrade and PvpType.
  /// CalculateSize must check the same flags so its predicted size matches what is written here.
  /// </summary>
  public void WriteTo(pb::CodedOutputStream output) {
    if (MyFamilyMemberFlag_) {
      output.WriteRawTag(8);
      output.WriteInt32(MyFamilyMember);
    }
    if (CurTeamGradeFlag_) {
      output.WriteRawTag(16);
      output.WriteInt32(CurTeamGrade);
    }
    if (RanksFlag_) {
      ranks_.WriteTo(output, _repeated_ranks_codec);
    }
    if (FightPlayersFlag_) {
      fightPlayers_.WriteTo(output, _repeated_fightPlayers_codec);
    }
    if (PvpTypeFlag_) {
      output.WriteRawTag(40);
      output.WriteInt32(PvpType);
    }
    if (FightOpenTimeFlag_) {
      output.WriteRawTag(48);
      output.WriteInt64(FightOpenTime);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (MyFamilyMemberFlag_) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(MyFamilyMember);
    }
    if (CurTeamGradeFlag_) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurTeamGrade);
    }
    if (RanksFlag_) {
      size += ranks_.CalculateSize(_repeated_ranks_codec);
    }
    if (FightPlayersFlag_) {
      size += fightPlayers_.CalculateSize(_repeated_fightPlayers_codec);
    }
    if (PvpTypeFlag_) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(PvpType);
    }
    if (FightOpenTimeFlag_) {
      // ComputeInt64Size gives 1 to 10 bytes. For example, 1,700,000,000,000 needs 41 bits, which
      // is 6 varint bytes, so this adds 7.
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(FightOpenTime);
    }
    return size;
  }

  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    switch (tag) {
      case 8: {
        MyFamilyMember = input.ReadInt32();
        break;
      }
      case 16: {
        CurTeamGrade = input.ReadInt32();
        break;
      }
      case 26: {
        // Appends to ranks_ as every repeated field here does, then sets the flag by hand since no
        // setter runs.
        ranks_.AddEntriesFrom(input, _repeated_ranks_codec);
        RanksFlag_ = true;
        break;
      }
      case 34: {
        fightPlayers_.AddEntriesFrom(input, _repeated_fightPlayers_codec);
        FightPlayersFlag_ = true;
        break;
      }
      case 40: {
        PvpType = input.ReadInt32();
        break;
      }
      case 48: {
        FightOpenTime = input.ReadInt64();
        break;
      }
      default:
        input.SkipLastField();
        break;
      }
    }
  }

  #endregion
}

/// <summary>
/// Record with four varint fields, 1 to 4 under tags 8, 16, 24 and 32. CanEnter and CanFight are
/// plain ints, so any value, not only 0 or 1, is carried as-is.
/// </summary>
public sealed class PBFamilyWarHamlet : pb::IMessage {
  #region Fields
  public bool ConfigIdFlag_;
  private int configId_;
  public bool CanEnterFlag_;
  private int canEnter_;
  public bool PvpTypeFlag_;
  private int pvpType_;
  public bool CanFightFlag_;
  private int canFight_;
  #endregion

  private static readonly pb::MessageParser<PBFamilyWarHamlet> _parser = new pb::MessageParser<PBFamilyWarHamlet>(() => new PBFamilyWarHamlet());
  public static pb::MessageParser<PBFamilyWarHamlet> Parser { get { return _parser; } }

  #region Properties
  public int ConfigId {
    get { return configId_; }
    set { configId_ = value; ConfigIdFlag_ = true;}
  }

  public int CanEnter {
    get { return canEnter_; }
    set { canEnter_ = value; CanEnterFlag_ = true;}
  }

  public int PvpType {
    get { return pvpType_; }
    set { pvpType_ = value; PvpTypeFlag_ = true;}
  }

  /// <summary>
  /// 是否可以进攻
  /// </summary>
  public int CanFight {
    get { return canFight_; }
    set { canFight_ = value; CanFightFlag_ = true;}
  }
  #endregion

  #region IMessage
  public void WriteTo(pb::CodedOutputStream output) {
    if (ConfigIdFlag_) {
      output.WriteRawTag(8);
      output.WriteInt32(ConfigId);
    }
    if (CanEnterFlag_) {
      output.WriteRawTag(16);
      output.WriteInt32(CanEnter);
    }
    if (PvpTypeFlag_) {
      output.WriteRawTag(24);
      output.WriteInt32(PvpType);
    }
    if (CanFightFlag_) {
      output.WriteRawTag(32);
      output.WriteInt32(CanFight);
    }
  }

  /// <summary>
  /// Four optional varints, so the size ranges from 0 with no flags set up to 4 × 11 = 44 when all
  /// four hold negative values.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (ConfigIdFlag_) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
    }
    if (CanEnterFlag_) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(CanEnter);
    }
    if (PvpTypeFlag_) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(PvpType);
    }
    if (CanFightFlag_) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(CanFight);
    }
    return size;
  }

  /// <summary>
  /// Unknown tags are skipped, so input with extra fields still parses into the four known ones.
  /// </summary>
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    switch (tag) {
      case 8: {
        ConfigId = input.ReadInt32();
        break;
      }
      case 16: {
        CanEnter = input.ReadInt32();
        break;
      }
      case 24: {
        PvpType = input.ReadInt32();
        break;
      }
      case 32: {
        CanFight = input.ReadInt32();
        break;
      }
      default:
        input.SkipLastField();
        break;
      }
    }
  }

  #endregion
}

/// <summary>
/// 据点列表
/// </summary>
public sealed class AckFamilyWarHamletList : pb::IMessage {
  #region Fields
  /// <summary>
  /// Same repeated-list scheme as AckFamilyWarSignUpInfo, with PBFamilyWarHamlet elements under
  /// field 1 (tag 10).
  /// </summary>
  public bool InfosFlag_;
  private readonly gpcr::RepeatedField<PBFamilyWarHamlet> infos_ = new gpcr::RepeatedField<PBFamilyWarHamlet>();
  private static readonly pb::FieldCodec<PBFamilyWarHamlet> _repeated_infos_codec = pb::FieldCodec.ForMessage(10, PBFamilyWarHamlet.Parser);
  #endregion

  private static readonly pb::MessageParser<AckFamilyWarHamletList> _parser = new pb::MessageParser<AckFamilyWarHamletList>(() => new AckFamilyWarHamletList());
  public static pb::MessageParser<AckFamilyWarHamletList> Parser { get { return _parser; } }

  #region Properties
  /// <summary>
  /// 信息
  /// </summary>
  public gpcr::RepeatedField<PBFamilyWarHamlet> Infos {
    // Getting the list sets InfosFlag_, and entries are added to it in place.
    get { InfosFlag_ = true; return infos_; }
  }
  #endregion

  #region IMessage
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

  /// <summary>
  /// Each tag-10 record adds one hamlet. A stream with no such record leaves Infos and InfosFlag_
  /// as they were.
  /// </summary>
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    switch (tag) {
      case 10: {
        infos_.AddEntriesFrom(input, _repeated_infos_codec);
        InfosFlag_ = true;
        break;
      }
      default:
        input.SkipLastField();
        break;
      }
    }
  }

  #endregion
}

/// <summary>
/// 请求据点列表
/// </summary>
public sealed class ReqFamilyWarHamletList : pb::IMessage {

  private static readonly pb::MessageParser<ReqFamilyWarHamletList> _parser = new pb::MessageParser<ReqFamilyWarHamletList>(() => new ReqFamilyWarHamletList());
  public static pb::MessageParser<ReqFamilyWarHamletList> Parser { get { return _parser; } }

  #region IMessage
  /// <summary>
  /// An empty request, so nothing is written and CalculateSize reports 0.
  /// </summary>
  public void WriteTo(pb::CodedOutputStream output) {
  }

  public int CalculateSize() {
    int size = 0;
    return size;
  }

  /// <summary>
  /// Has no known fields, so every field in the input is skipped and the instance stays unchanged.
  /// </summary>
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    switch (tag) {
      default:
        input.SkipLastField();
        break;
      }
    }
  }

  #endregion
}

}
