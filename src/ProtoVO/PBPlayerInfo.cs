/*
 * Carries a player role's state (identity, position, appearance, experience, currencies, stats,
 * family and scheme lists) and converts it to and from protobuf wire format through
 * Google.Protobuf's coded streams. Every scalar setter and every repeated-field getter raises a
 * matching public flag. WriteTo and CalculateSize check those same flags, so only fields that were
 * assigned, fetched or read from input are emitted, in ascending field-number order. MergeFrom
 * reads tags until the input ends, routes each known tag through a setter or a repeated field, and
 * skips the rest. WriteTo and CalculateSize must match field by field, because the size one
 * reports has to equal the bytes the other writes.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace ProtoVO
{


  /// <summary>
  ///RoleEntity
  /// </summary>
  public sealed class PBPlayerInfo : pb::IMessage
  {
    /// <summary>
    /// One presence flag per field. WriteTo and CalculateSize emit a field only when its flag is
    /// true, so a field that was set to 0 or "" is still sent, while an untouched field is omitted.
    /// Only assigning null to TalentsScheme clears a flag once it is set.
    /// </summary>
    public bool RoleIdFlag_, RoleNameFlag_, SceneIdFlag_, PoxFlag_, PoyFlag_, MapModelIdFlag_, BirthplaceFlag_, DirectionFlag_, MainServerIdFlag_, BattleIdFlag_, UsedNameShowListFlag_, IsAuthorFlag_, MainServerFlag_, RoleIconFlag_, AniFlag_, MouthFlag_, NoseFlag_, EyeFlag_, RideModelIdFlag_, PetRankFlag_, SkinIdFlag_, AuraIdFlag_, TitleIdFlag_, ChubeiExpFlag_, ExpFlag_, MaxExpFlag_, LevelFlag_, TransmigrationFlag_, StoneCoinFlag_, DpFlag_, PointFlag_, HpFlag_, MaxHpFlag_, MpFlag_, MaxMpFlag_, AttributesFlag_, FamilyIdFlag_, FamilyNameFlag_, ChiefIdFlag_, ChiefJobFlag_, TalentsSchemeFlag_, ReqPlayerAttrOptionsFlag_, ShellCoinFlag_, ElementSchemesFlag_, EnableElementSchemeIdFlag_, TalentAllocationSchemesFlag_, EnableTalentAllocationSchemeIdFlag_, BirthVillageFlag_;
    /// <summary>
    /// Shared parser whose factory builds an empty instance with every flag false; parsing then
    /// fills that instance through MergeFrom, so only the fields found in the input end up flagged.
    /// </summary>
    private static readonly pb::MessageParser<PBPlayerInfo> _parser = new pb::MessageParser<PBPlayerInfo>(() => new PBPlayerInfo());

    public static pb::MessageParser<PBPlayerInfo> Parser { get { return _parser; } }

    /// <summary>
    /// 角色id
    /// </summary>
    private int roleId_;
    /// <summary>
    /// Field 1, varint (tag 8). Like every int and long property here, the setter stores any value
    /// without a range check and raises the flag. Assigning 0 therefore still puts the field on the
    /// wire.
    /// </summary>
    public int RoleId
    {
      get { return roleId_; }
      set
      {
        roleId_ = value;
        RoleIdFlag_ = true;
      }
    }

    /// <summary>
    /// 名称
    /// </summary>
    private string roleName_ = "";
    /// <summary>
    /// Field 2, length-delimited (tag 18). CheckNotNull throws ArgumentNullException for null, and
    /// the backing field starts as "", so this string is never null. The same holds for every
    /// string property in this class.
    /// </summary>
    public string RoleName
    {
      get { return roleName_; }
      set
      {
        roleName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        RoleNameFlag_ = true;
      }
    }

    /// <summary>
    /// 当前场景
    /// </summary>
    private int sceneId_;
    public int SceneId
    {
      get { return sceneId_; }
      set
      {
        sceneId_ = value;
        SceneIdFlag_ = true;
      }
    }

    /// <summary>
    /// 当前x坐标
    /// </summary>
    private int pox_;
    public int Pox
    {
      get { return pox_; }
      set
      {
        pox_ = value;
        PoxFlag_ = true;
      }
    }

    /// <summary>
    /// 当前y坐标
    /// </summary>
    private int poy_;
    /// <summary>
    /// Field 5 (tag 40); no bounds are enforced against any map size.
    /// </summary>
    public int Poy
    {
      get { return poy_; }
      set
      {
        poy_ = value;
        PoyFlag_ = true;
      }
    }

    /// <summary>
    /// 角色当前模型
    /// </summary>
    private int mapModelId_;
    public int MapModelId
    {
      get { return mapModelId_; }
      set
      {
        mapModelId_ = value;
        MapModelIdFlag_ = true;
      }
    }

    /// <summary>
    /// 角色出生点
    /// </summary>
    private int birthplace_;
    public int Birthplace
    {
      get { return birthplace_; }
      set
      {
        birthplace_ = value;
        BirthplaceFlag_ = true;
      }
    }

    /// <summary>
    /// 角色的朝向
    /// </summary>
    private int direction_;
    public int Direction
    {
      get { return direction_; }
      set
      {
        direction_ = value;
        DirectionFlag_ = true;
      }
    }

    /// <summary>
    /// 所属主服id
    /// </summary>
    private int mainServerId_;
    /// <summary>
    /// Field 10 (tag 80). Field 9 has no property, so a field-9 entry in input goes to MergeFrom's
    /// default branch and is dropped.
    /// </summary>
    public int MainServerId
    {
      get { return mainServerId_; }
      set
      {
        mainServerId_ = value;
        MainServerIdFlag_ = true;
      }
    }

    /// <summary>
    /// 战斗实例的id
    /// </summary>
    private long battleId_;
    /// <summary>
    /// Field 11 is written as an int64 varint (tag 88). Values of 2^31 and above fit here, which
    /// the int fields cannot hold.
    /// </summary>
    public long BattleId
    {
      get { return battleId_; }
      set
      {
        battleId_ = value;
        BattleIdFlag_ = true;
      }
    }

    /// <summary>
    /// Tag 98 is field 12 with wire type 2. Each string in the list gets its own tag and length
    /// prefix, because strings are never packed.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_usedNameShowList_codec
        = pb::FieldCodec.ForString(98);
    private readonly pbc::RepeatedField<string> usedNameShowList_ = new pbc::RepeatedField<string>();
    public pbc::RepeatedField<string> UsedNameShowList
    {
      // Fetching the list raises the flag even if nothing is added. The backing list is private,
      // so entries can only arrive through this getter or MergeFrom, and both raise the flag. An
      // empty list still writes zero bytes.
      get { UsedNameShowListFlag_ = true; return usedNameShowList_; }
    }

    /// <summary>
    /// 0代表创作者 1代表游戏玩家
    /// </summary>
    private int isAuthor_;
    /// <summary>
    /// Field 13 (tag 104). Only 0 and 1 carry the meaning in the summary; the setter does not
    /// reject other values.
    /// </summary>
    public int IsAuthor
    {
      get { return isAuthor_; }
      set
      {
        isAuthor_ = value;
        IsAuthorFlag_ = true;
      }
    }

    /// <summary>
    /// 主服
    /// </summary>
    private string mainServer_ = "";
    public string MainServer
    {
      get { return mainServer_; }
      set
      {
        mainServer_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        MainServerFlag_ = true;
      }
    }

    /// <summary>
    /// 头像
    /// </summary>
    private string roleIcon_ = "";
    /// <summary>
    /// Field 20, the first field whose tag needs two varint bytes. In WriteTo, (162, 1) decodes as
    /// 0x22 + 1*128 = 162 = 20&lt;&lt;3 | 2. MergeFrom matches that decoded 162, not the raw bytes.
    /// </summary>
    public string RoleIcon
    {
      get { return roleIcon_; }
      set
      {
        roleIcon_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        RoleIconFlag_ = true;
      }
    }

    /// <summary>
    /// 性别, 1 是MAN, 2 是WOMAN
    /// </summary>
    private int ani_;
    /// <summary>
    /// Field 21 (tag 168). The 1/2 coding in the summary is not checked, and any int is stored and
    /// sent.
    /// </summary>
    public int Ani
    {
      get { return ani_; }
      set
      {
        ani_ = value;
        AniFlag_ = true;
      }
    }

    /// <summary>
    /// 外观-嘴-0~inf 活动皮肤id
    /// </summary>
    private string mouth_ = "";
    /// <summary>
    /// The summary describes these appearance parts as numbers, but the field is sent as a
    /// length-delimited string (field 22). Callers must convert numbers to text themselves.
    /// </summary>
    public string Mouth
    {
      get { return mouth_; }
      set
      {
        mouth_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        MouthFlag_ = true;
      }
    }

    /// <summary>
    /// 外观-鼻-0~inf
    /// </summary>
    private string nose_ = "";
    public string Nose
    {
      get { return nose_; }
      set
      {
        nose_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        NoseFlag_ = true;
      }
    }

    /// <summary>
    /// 外观-眼-0~inf
    /// </summary>
    private string eye_ = "";
    public string Eye
    {
      get { return eye_; }
      set
      {
        eye_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        EyeFlag_ = true;
      }
    }

    /// <summary>
    /// 角色 坐骑模型
    /// </summary>
    private int rideModelId_;
    public int RideModelId
    {
      get { return rideModelId_; }
      set
      {
        rideModelId_ = value;
        RideModelIdFlag_ = true;
      }
    }

    /// <summary>
    /// 当前宠物阶段
    /// </summary>
    private int petRank_;
    /// <summary>
    /// Field 26 (tag 208), stored unchecked.
    /// </summary>
    public int PetRank
    {
      get { return petRank_; }
      set
      {
        petRank_ = value;
        PetRankFlag_ = true;
      }
    }

    /// <summary>
    /// 角色 皮肤
    /// </summary>
    private int skinId_;
    public int SkinId
    {
      get { return skinId_; }
      set
      {
        skinId_ = value;
        SkinIdFlag_ = true;
      }
    }

    /// <summary>
    /// 光环id(当前选中)
    /// </summary>
    private int auraId_;
    public int AuraId
    {
      get { return auraId_; }
      set
      {
        auraId_ = value;
        AuraIdFlag_ = true;
      }
    }

    /// <summary>
    /// 称号id(当前选中)
    /// </summary>
    private int titleId_;
    public int TitleId
    {
      get { return titleId_; }
      set
      {
        titleId_ = value;
        TitleIdFlag_ = true;
      }
    }

    /// <summary>
    /// 储备经验
    /// </summary>
    private long chubeiExp_;
    /// <summary>
    /// Field 39 (tag 312). WriteTo's (184, 2) decodes as 56 + 2*128 = 312 = 39&lt;&lt;3 | 0, which
    /// is a varint int64.
    /// </summary>
    public long ChubeiExp
    {
      get { return chubeiExp_; }
      set
      {
        chubeiExp_ = value;
        ChubeiExpFlag_ = true;
      }
    }

    /// <summary>
    /// 当前经验
    /// </summary>
    private long exp_;
    public long Exp
    {
      get { return exp_; }
      set
      {
        exp_ = value;
        ExpFlag_ = true;
      }
    }

    /// <summary>
    /// 当前境界最大经验
    /// </summary>
    private long maxExp_;
    /// <summary>
    /// Field 41 (tag 328). Nothing checks that Exp stays at or below this value.
    /// </summary>
    public long MaxExp
    {
      get { return maxExp_; }
      set
      {
        maxExp_ = value;
        MaxExpFlag_ = true;
      }
    }

    /// <summary>
    /// 当前等级 人物是境界 宠物是等级
    /// </summary>
    private int level_;
    /// <summary>
    /// Field 42 (tag 336), stored without bounds.
    /// </summary>
    public int Level
    {
      get { return level_; }
      set
      {
        level_ = value;
        LevelFlag_ = true;
      }
    }

    /// <summary>
    /// 转生次数
    /// </summary>
    private int transmigration_;
    public int Transmigration
    {
      get { return transmigration_; }
      set
      {
        transmigration_ = value;
        TransmigrationFlag_ = true;
      }
    }

    /// <summary>
    /// 灵石
    /// </summary>
    private long stoneCoin_;
    /// <summary>
    /// Field 44, written as an int64 varint (tag 352).
    /// </summary>
    public long StoneCoin
    {
      get { return stoneCoin_; }
      set
      {
        stoneCoin_ = value;
        StoneCoinFlag_ = true;
      }
    }

    /// <summary>
    /// PK点
    /// </summary>
    private int dp_;
    public int Dp
    {
      get { return dp_; }
      set
      {
        dp_ = value;
        DpFlag_ = true;
      }
    }

    /// <summary>
    /// 属性点
    /// </summary>
    private int point_;
    public int Point
    {
      get { return point_; }
      set
      {
        point_ = value;
        PointFlag_ = true;
      }
    }

    /// <summary>
    /// 当前生命总值
    /// </summary>
    private int hp_;
    /// <summary>
    /// Field 47 (tag 376). Nothing ties Hp to MaxHp, so a value above MaxHp or below zero is stored
    /// and sent as given.
    /// </summary>
    public int Hp
    {
      get { return hp_; }
      set
      {
        hp_ = value;
        HpFlag_ = true;
      }
    }

    /// <summary>
    /// 最大生命总值
    /// </summary>
    private int maxHp_;
    public int MaxHp
    {
      get { return maxHp_; }
      set
      {
        maxHp_ = value;
        MaxHpFlag_ = true;
      }
    }

    /// <summary>
    /// 当前魔法总值
    /// </summary>
    private int mp_;
    public int Mp
    {
      get { return mp_; }
      set
      {
        mp_ = value;
        MpFlag_ = true;
      }
    }

    /// <summary>
    /// 最大魔法总值
    /// </summary>
    private int maxMp_;
    /// <summary>
    /// Field 50 (tag 400); the last scalar before the attribute list.
    /// </summary>
    public int MaxMp
    {
      get { return maxMp_; }
      set
      {
        maxMp_ = value;
        MaxMpFlag_ = true;
      }
    }

    /// <summary>
    /// Tag 410 is field 51 with wire type 2. Each KeyValueMap element is written as its own tagged,
    /// length-prefixed sub-message.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.KeyValueMap> _repeated_attributes_codec
        = pb::FieldCodec.ForMessage(410, global::ProtoVO.KeyValueMap.Parser);
    private readonly pbc::RepeatedField<global::ProtoVO.KeyValueMap> attributes_ = new pbc::RepeatedField<global::ProtoVO.KeyValueMap>();
    public pbc::RepeatedField<global::ProtoVO.KeyValueMap> Attributes
    {
      // Like the other repeated getters, this marks the list for output on every read.
      get { AttributesFlag_ = true; return attributes_; }
    }

    /// <summary>
    /// 帮派id
    /// </summary>
    private int familyId_;
    public int FamilyId
    {
      get { return familyId_; }
      set
      {
        familyId_ = value;
        FamilyIdFlag_ = true;
      }
    }

    /// <summary>
    /// 帮派名称
    /// </summary>
    private string familyName_ = "";
    /// <summary>
    /// Field 61, length-delimited (tag 490).
    /// </summary>
    public string FamilyName
    {
      get { return familyName_; }
      set
      {
        familyName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        FamilyNameFlag_ = true;
      }
    }

    /// <summary>
    /// 首领
    /// </summary>
    private int chiefId_;
    /// <summary>
    /// Field 70 (tag 560); fields 62 to 69 have no properties and are skipped on input.
    /// </summary>
    public int ChiefId
    {
      get { return chiefId_; }
      set
      {
        chiefId_ = value;
        ChiefIdFlag_ = true;
      }
    }

    /// <summary>
    /// 职业
    /// </summary>
    private int chiefJob_;
    public int ChiefJob
    {
      get { return chiefJob_; }
      set
      {
        chiefJob_ = value;
        ChiefJobFlag_ = true;
      }
    }

    /// <summary>
    ///可加点属性集合配置 书籍属性和仙职属性
    /// </summary>
    private global::ProtoVO.PBTalentsScheme talentsScheme_;
    /// <summary>
    /// Field 72, a nested message (tag 578). Assigning null clears the flag, so WriteTo never calls
    /// WriteMessage with null after a null assignment. Assigning an object keeps the caller's
    /// reference, and a later MergeFrom merges into that same object.
    /// </summary>
    public global::ProtoVO.PBTalentsScheme TalentsScheme
    {
      get { return talentsScheme_; }
      set
      {
        talentsScheme_ = value;
        TalentsSchemeFlag_ = value != null;
      }
    }

    /// <summary>
    /// //请求可加点属性配置ID
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_reqPlayerAttrOptions_codec
        = pb::FieldCodec.ForInt32(586);
    /// <summary>
    /// The codec tag 586 is field 73 with wire type 2, so the ints are written packed: one tag, one
    /// length, then the varints. For example, [1, 300] gives tag bytes 202,4, length 1 byte, then 1
    /// and 172,2, which is 6 bytes. An empty list writes nothing.
    /// </summary>
    private readonly pbc::RepeatedField<int> reqPlayerAttrOptions_ = new pbc::RepeatedField<int>();
    public pbc::RepeatedField<int> ReqPlayerAttrOptions
    {
      // Fetching raises the flag. Because empty packed lists write nothing, the flag only affects
      // output once entries exist.
      get { ReqPlayerAttrOptionsFlag_ = true; return reqPlayerAttrOptions_; }
    }

    /// <summary>
    /// 贝壳值
    /// </summary>
    private long shellCoin_;
    /// <summary>
    /// Field 74 (tag 592), an int64 varint.
    /// </summary>
    public long ShellCoin
    {
      get { return shellCoin_; }
      set
      {
        shellCoin_ = value;
        ShellCoinFlag_ = true;
      }
    }

    /// <summary>
    /// Tag 602 is field 75 with wire type 2. Each PBElementScheme is framed as its own
    /// length-prefixed sub-message.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PBElementScheme> _repeated_elementSchemes_codec
        = pb::FieldCodec.ForMessage(602, global::ProtoVO.PBElementScheme.Parser);
    private readonly pbc::RepeatedField<global::ProtoVO.PBElementScheme> elementSchemes_ = new pbc::RepeatedField<global::ProtoVO.PBElementScheme>();
    public pbc::RepeatedField<global::ProtoVO.PBElementScheme> ElementSchemes
    {
      get { ElementSchemesFlag_ = true; return elementSchemes_; }
    }

    /// <summary>
    /// 玩家切换过的元素方案id
    /// </summary>
    private int enableElementSchemeId_;
    /// <summary>
    /// Field 76 (tag 608). Nothing checks that this id matches an entry in ElementSchemes.
    /// </summary>
    public int EnableElementSchemeId
    {
      get { return enableElementSchemeId_; }
      set
      {
        enableElementSchemeId_ = value;
        EnableElementSchemeIdFlag_ = true;
      }
    }

    /// <summary>
    /// 天赋分配方案 可切换
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PBTalentAllocationScheme> _repeated_talentAllocationSchemes_codec
        = pb::FieldCodec.ForMessage(618, global::ProtoVO.PBTalentAllocationScheme.Parser);
    /// <summary>
    /// Field 77 (tag 618). Elements are framed one by one as sub-messages, like the element
    /// schemes.
    /// </summary>
    private readonly pbc::RepeatedField<global::ProtoVO.PBTalentAllocationScheme> talentAllocationSchemes_ = new pbc::RepeatedField<global::ProtoVO.PBTalentAllocationScheme>();
    public pbc::RepeatedField<global::ProtoVO.PBTalentAllocationScheme> TalentAllocationSchemes
    {
      get { TalentAllocationSchemesFlag_ = true; return talentAllocationSchemes_; }
    }

    /// <summary>
    /// 玩家切换过的天赋分配方案id
    /// </summary>
    private int enableTalentAllocationSchemeId_;
    /// <summary>
    /// Field 78 (tag 624). Nothing checks that this id matches an entry in TalentAllocationSchemes.
    /// </summary>
    public int EnableTalentAllocationSchemeId
    {
      get { return enableTalentAllocationSchemeId_; }
      set
      {
        enableTalentAllocationSchemeId_ = value;
        EnableTalentAllocationSchemeIdFlag_ = true;
      }
    }

    /// <summary>
    /// 出生洲id
    /// </summary>
    private int birthVillage_;
    /// <summary>
    /// Field 79 (tag 632), the highest field number in the message. Its tag still fits in two
    /// varint bytes.
    /// </summary>
    public int BirthVillage
    {
      get { return birthVillage_; }
      set
      {
        birthVillage_ = value;
        BirthVillageFlag_ = true;
      }
    }

  /// <summary>
  /// Emits each flagged field in ascending field-number order, using the same tag and encoder that
  /// CalculateSize counts. Unflagged fields are skipped even when they hold non-default values.
  /// Flagged fields are written even when they are 0 or "".
  /// </summary>
  public void WriteTo(pb::CodedOutputStream output) {
      // A single-byte raw tag is used for field numbers 1 to 15, since (field<<3 | wiretype) stays
      // below 128. For example, 8 = 1<<3 | 0.
      if (RoleIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(RoleId);
      }
      if (RoleNameFlag_) {
        output.WriteRawTag(18);
        output.WriteString(RoleName);
      }
      if (SceneIdFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(SceneId);
      }
      if (PoxFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(Pox);
      }
      if (PoyFlag_) {
        output.WriteRawTag(40);
        output.WriteInt32(Poy);
      }
      if (MapModelIdFlag_) {
        output.WriteRawTag(48);
        output.WriteInt32(MapModelId);
      }
      if (BirthplaceFlag_) {
        output.WriteRawTag(56);
        output.WriteInt32(Birthplace);
      }
      if (DirectionFlag_) {
        output.WriteRawTag(64);
        output.WriteInt32(Direction);
      }
      if (MainServerIdFlag_) {
        output.WriteRawTag(80);
        output.WriteInt32(MainServerId);
      }
      if (BattleIdFlag_) {
        output.WriteRawTag(88);
        output.WriteInt64(BattleId);
      }
      // Repeated fields write their own tags through the codec, so no WriteRawTag precedes them.
      if(UsedNameShowListFlag_) {
        usedNameShowList_.WriteTo(output, _repeated_usedNameShowList_codec);
      }
      if (IsAuthorFlag_) {
        output.WriteRawTag(104);
        output.WriteInt32(IsAuthor);
      }
      if (MainServerFlag_) {
        output.WriteRawTag(114);
        output.WriteString(MainServer);
      }
      if (RoleIconFlag_) {
        // From field 16 on, each tag takes two varint bytes, given here as the low byte with its
        // continuation bit set, then the high part.
        output.WriteRawTag(162, 1);
        output.WriteString(RoleIcon);
      }
      if (AniFlag_) {
        output.WriteRawTag(168, 1);
        output.WriteInt32(Ani);
      }
      if (MouthFlag_) {
        output.WriteRawTag(178, 1);
        output.WriteString(Mouth);
      }
      if (NoseFlag_) {
        output.WriteRawTag(186, 1);
        output.WriteString(Nose);
      }
      if (EyeFlag_) {
        output.WriteRawTag(194, 1);
        output.WriteString(Eye);
      }
      if (RideModelIdFlag_) {
        output.WriteRawTag(200, 1);
        output.WriteInt32(RideModelId);
      }
      if (PetRankFlag_) {
        output.WriteRawTag(208, 1);
        output.WriteInt32(PetRank);
      }
      if (SkinIdFlag_) {
        output.WriteRawTag(216, 1);
        output.WriteInt32(SkinId);
      }
      if (AuraIdFlag_) {
        output.WriteRawTag(224, 1);
        output.WriteInt32(AuraId);
      }
      if (TitleIdFlag_) {
        output.WriteRawTag(232, 1);
        output.WriteInt32(TitleId);
      }
      if (ChubeiExpFlag_) {
        // The high byte grows to 2 at field 32 and up. Fields 30 to 38 are absent, so the jump
        // from 232,1 to 184,2 is expected.
        output.WriteRawTag(184, 2);
        output.WriteInt64(ChubeiExp);
      }
      if (ExpFlag_) {
        output.WriteRawTag(192, 2);
        output.WriteInt64(Exp);
      }
      if (MaxExpFlag_) {
        output.WriteRawTag(200, 2);
        output.WriteInt64(MaxExp);
      }
      if (LevelFlag_) {
        output.WriteRawTag(208, 2);
        output.WriteInt32(Level);
      }
      if (TransmigrationFlag_) {
        output.WriteRawTag(216, 2);
        output.WriteInt32(Transmigration);
      }
      if (StoneCoinFlag_) {
        output.WriteRawTag(224, 2);
        output.WriteInt64(StoneCoin);
      }
      if (DpFlag_) {
        output.WriteRawTag(232, 2);
        output.WriteInt32(Dp);
      }
      if (PointFlag_) {
        output.WriteRawTag(240, 2);
        output.WriteInt32(Point);
      }
      if (HpFlag_) {
        output.WriteRawTag(248, 2);
        output.WriteInt32(Hp);
      }
      if (MaxHpFlag_) {
        // Field 48 decodes as 0 + 3*128 = 384 = 48<<3 | 0, so a low byte of 128 is correct here.
        output.WriteRawTag(128, 3);
        output.WriteInt32(MaxHp);
      }
      if (MpFlag_) {
        output.WriteRawTag(136, 3);
        output.WriteInt32(Mp);
      }
      if (MaxMpFlag_) {
        output.WriteRawTag(144, 3);
        output.WriteInt32(MaxMp);
      }
      // The attribute list sits between field 50 and field 60 so that the field numbers stay in
      // ascending order.
      if(AttributesFlag_) {
        attributes_.WriteTo(output, _repeated_attributes_codec);
      }
      if (FamilyIdFlag_) {
        output.WriteRawTag(224, 3);
        output.WriteInt32(FamilyId);
      }
      if (FamilyNameFlag_) {
        output.WriteRawTag(234, 3);
        output.WriteString(FamilyName);
      }
      if (ChiefIdFlag_) {
        output.WriteRawTag(176, 4);
        output.WriteInt32(ChiefId);
      }
      if (ChiefJobFlag_) {
        output.WriteRawTag(184, 4);
        output.WriteInt32(ChiefJob);
      }
      // WriteMessage writes a length prefix and then the nested message. The length comes from the
      // nested object's size calculation, so that object must not change during the write.
      if (TalentsSchemeFlag_) {
        output.WriteRawTag(194, 4);
        output.WriteMessage(TalentsScheme);
      }
      // Packed output happens here only if the list holds entries. Otherwise nothing is written
      // for field 73.
      if(ReqPlayerAttrOptionsFlag_) {
        reqPlayerAttrOptions_.WriteTo(output, _repeated_reqPlayerAttrOptions_codec);
      }
      if (ShellCoinFlag_) {
        output.WriteRawTag(208, 4);
        output.WriteInt64(ShellCoin);
      }
      if(ElementSchemesFlag_) {
        elementSchemes_.WriteTo(output, _repeated_elementSchemes_codec);
      }
      if (EnableElementSchemeIdFlag_) {
        output.WriteRawTag(224, 4);
        output.WriteInt32(EnableElementSchemeId);
      }
      if(TalentAllocationSchemesFlag_) {
        talentAllocationSchemes_.WriteTo(output, _repeated_talentAllocationSchemes_codec);
      }
      if (EnableTalentAllocationSchemeIdFlag_) {
        output.WriteRawTag(240, 4);
        output.WriteInt32(EnableTalentAllocationSchemeId);
      }
      if (BirthVillageFlag_) {
        output.WriteRawTag(248, 4);
        output.WriteInt32(BirthVillage);
      }
    }

  /// <summary>
  /// Returns the exact byte count WriteTo would produce for the current flags and values. Each
  /// branch counts the tag bytes (1 for fields below 16, 2 from field 16 on) plus the encoded
  /// value. If this method and WriteTo disagree, a buffer sized by this method will not match the
  /// bytes actually written.
  /// </summary>
  public int CalculateSize() {
      int size = 0;
      if (RoleIdFlag_) {
        // The 1 is the single tag byte. A varint int32 takes 1 to 5 bytes for non-negative values.
        // A negative int32 is sign-extended to 10 bytes, so RoleId = -1 counts 1 + 10 = 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RoleId);
      }
      if (RoleNameFlag_) {
        // ComputeStringSize includes the length prefix. For example, "abc" is 1 + 3 UTF-8 bytes,
        // so the field totals 1 + 4 = 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RoleName);
      }
      if (SceneIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SceneId);
      }
      if (PoxFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Pox);
      }
      if (PoyFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Poy);
      }
      if (MapModelIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MapModelId);
      }
      if (BirthplaceFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Birthplace);
      }
      if (DirectionFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Direction);
      }
      if (MainServerIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MainServerId);
      }
      if (BattleIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(BattleId);
      }
      if(UsedNameShowListFlag_) {
        // Repeated sizes come from the codec and already include every element's tag and length.
        // Adding a tag constant here would count it twice.
        size += usedNameShowList_.CalculateSize(_repeated_usedNameShowList_codec);
      }
      if (IsAuthorFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(IsAuthor);
      }
      if (MainServerFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(MainServer);
      }
      if (RoleIconFlag_) {
        // Two tag bytes, then the string. For RoleIcon = "ab", that is 2 + (1 + 2) = 5.
        size += 2 + pb::CodedOutputStream.ComputeStringSize(RoleIcon);
      }
      if (AniFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Ani);
      }
      if (MouthFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Mouth);
      }
      if (NoseFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Nose);
      }
      if (EyeFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Eye);
      }
      if (RideModelIdFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(RideModelId);
      }
      if (PetRankFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(PetRank);
      }
      if (SkinIdFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(SkinId);
      }
      if (AuraIdFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(AuraId);
      }
      if (TitleIdFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(TitleId);
      }
      if (ChubeiExpFlag_) {
        // A long is a varint of up to 10 bytes. For example, ChubeiExp = 300 gives 2 + 2 = 4.
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(ChubeiExp);
      }
      if (ExpFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(Exp);
      }
      if (MaxExpFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(MaxExp);
      }
      if (LevelFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Level);
      }
      if (TransmigrationFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Transmigration);
      }
      if (StoneCoinFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(StoneCoin);
      }
      if (DpFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Dp);
      }
      if (PointFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Point);
      }
      if (HpFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Hp);
      }
      if (MaxHpFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(MaxHp);
      }
      if (MpFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Mp);
      }
      if (MaxMpFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(MaxMp);
      }
      if(AttributesFlag_) {
        size += attributes_.CalculateSize(_repeated_attributes_codec);
      }
      if (FamilyIdFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(FamilyId);
      }
      if (FamilyNameFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(FamilyName);
      }
      if (ChiefIdFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(ChiefId);
      }
      if (ChiefJobFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(ChiefJob);
      }
      if (TalentsSchemeFlag_) {
        // ComputeMessageSize counts the nested message's length prefix plus its body. The 2 covers
        // tag 578 in two bytes.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(TalentsScheme);
      }
      if(ReqPlayerAttrOptionsFlag_) {
        // For [1, 300] this adds 2 (tag) + 1 (length) + 3 (data) = 6, matching the packed layout
        // WriteTo produces.
        size += reqPlayerAttrOptions_.CalculateSize(_repeated_reqPlayerAttrOptions_codec);
      }
      if (ShellCoinFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(ShellCoin);
      }
      if(ElementSchemesFlag_) {
        size += elementSchemes_.CalculateSize(_repeated_elementSchemes_codec);
      }
      if (EnableElementSchemeIdFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(EnableElementSchemeId);
      }
      if(TalentAllocationSchemesFlag_) {
        size += talentAllocationSchemes_.CalculateSize(_repeated_talentAllocationSchemes_codec);
      }
      if (EnableTalentAllocationSchemeIdFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(EnableTalentAllocationSchemeId);
      }
      if (BirthVillageFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(BirthVillage);
      }
      // An instance with no flags set returns 0, which matches WriteTo emitting nothing.
      return size;
    }

  /// <summary>
  /// Reads tagged fields into this instance until ReadTag returns 0, at the end of the input or the
  /// end of the enclosing sub-message. Scalars overwrite what was there, so the last occurrence
  /// wins. Repeated fields append, so merging the same bytes twice doubles their entries. Fields
  /// absent from the input keep both their old values and their old flags.
  /// </summary>
  public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unknown field numbers are skipped and not retained, so they are lost if the message is
          // re-serialized. A known field number with an unexpected wire type also lands here; for
          // example, tag 10 (field 1 as length-delimited) is skipped rather than read as RoleId.
          default:
            input.SkipLastField();
            break;
          case 8: {
            // Values go through the public setters, which already raise the flag. Strings read
            // this way are never null, so CheckNotNull does not throw.
            RoleId = input.ReadInt32();
            RoleIdFlag_ = true;
            break;
          }
          case 18: {
            RoleName = input.ReadString();
            RoleNameFlag_ = true;
            break;
          }
          case 24: {
            SceneId = input.ReadInt32();
            SceneIdFlag_ = true;
            break;
          }
          case 32: {
            Pox = input.ReadInt32();
            PoxFlag_ = true;
            break;
          }
          case 40: {
            Poy = input.ReadInt32();
            PoyFlag_ = true;
            break;
          }
          case 48: {
            MapModelId = input.ReadInt32();
            MapModelIdFlag_ = true;
            break;
          }
          case 56: {
            Birthplace = input.ReadInt32();
            BirthplaceFlag_ = true;
            break;
          }
          case 64: {
            Direction = input.ReadInt32();
            DirectionFlag_ = true;
            break;
          }
          case 80: {
            MainServerId = input.ReadInt32();
            MainServerIdFlag_ = true;
            break;
          }
          case 88: {
            BattleId = input.ReadInt64();
            BattleIdFlag_ = true;
            break;
          }
          case 98: {
            // The codec reads consecutive field-12 entries in one call and appends them to the
            // existing list rather than replacing it.
            usedNameShowList_.AddEntriesFrom(input, _repeated_usedNameShowList_codec);
            UsedNameShowListFlag_ = true;
            break;
          }
          case 104: {
            IsAuthor = input.ReadInt32();
            IsAuthorFlag_ = true;
            break;
          }
          case 114: {
            MainServer = input.ReadString();
            MainServerFlag_ = true;
            break;
          }
          case 162: {
            RoleIcon = input.ReadString();
            RoleIconFlag_ = true;
            break;
          }
          case 168: {
            Ani = input.ReadInt32();
            AniFlag_ = true;
            break;
          }
          case 178: {
            Mouth = input.ReadString();
            MouthFlag_ = true;
            break;
          }
          case 186: {
            Nose = input.ReadString();
            NoseFlag_ = true;
            break;
          }
          case 194: {
            Eye = input.ReadString();
            EyeFlag_ = true;
            break;
          }
          case 200: {
            RideModelId = input.ReadInt32();
            RideModelIdFlag_ = true;
            break;
          }
          case 208: {
            PetRank = input.ReadInt32();
            PetRankFlag_ = true;
            break;
          }
          case 216: {
            SkinId = input.ReadInt32();
            SkinIdFlag_ = true;
            break;
          }
          case 224: {
            AuraId = input.ReadInt32();
            AuraIdFlag_ = true;
            break;
          }
          case 232: {
            TitleId = input.ReadInt32();
            TitleIdFlag_ = true;
            break;
          }
          // Case values are the decoded tag numbers. For example, 312 here is the same tag that
          // WriteTo emits as the bytes (184, 2).
          case 312: {
            ChubeiExp = input.ReadInt64();
            ChubeiExpFlag_ = true;
            break;
          }
          case 320: {
            Exp = input.ReadInt64();
            ExpFlag_ = true;
            break;
          }
          case 328: {
            MaxExp = input.ReadInt64();
            MaxExpFlag_ = true;
            break;
          }
          case 336: {
            Level = input.ReadInt32();
            LevelFlag_ = true;
            break;
          }
          case 344: {
            Transmigration = input.ReadInt32();
            TransmigrationFlag_ = true;
            break;
          }
          case 352: {
            StoneCoin = input.ReadInt64();
            StoneCoinFlag_ = true;
            break;
          }
          case 360: {
            Dp = input.ReadInt32();
            DpFlag_ = true;
            break;
          }
          case 368: {
            Point = input.ReadInt32();
            PointFlag_ = true;
            break;
          }
          case 376: {
            Hp = input.ReadInt32();
            HpFlag_ = true;
            break;
          }
          case 384: {
            MaxHp = input.ReadInt32();
            MaxHpFlag_ = true;
            break;
          }
          case 392: {
            Mp = input.ReadInt32();
            MpFlag_ = true;
            break;
          }
          case 400: {
            MaxMp = input.ReadInt32();
            MaxMpFlag_ = true;
            break;
          }
          case 410: {
            // Each KeyValueMap is parsed from its own length-delimited block by the codec's parser
            // and appended.
            attributes_.AddEntriesFrom(input, _repeated_attributes_codec);
            AttributesFlag_ = true;
            break;
          }
          case 480: {
            FamilyId = input.ReadInt32();
            FamilyIdFlag_ = true;
            break;
          }
          case 490: {
            FamilyName = input.ReadString();
            FamilyNameFlag_ = true;
            break;
          }
          case 560: {
            ChiefId = input.ReadInt32();
            ChiefIdFlag_ = true;
            break;
          }
          case 568: {
            ChiefJob = input.ReadInt32();
            ChiefJobFlag_ = true;
            break;
          }
          case 578: {
            // An existing nested object is reused, so its fields merge with the incoming ones
            // instead of being replaced. A fresh object is created only when none exists yet.
            if (talentsScheme_ == null) {
              talentsScheme_ = new global::ProtoVO.PBTalentsScheme();
            }
            input.ReadMessage(talentsScheme_);
            TalentsSchemeFlag_ = true;
            break;
          }
          // Field 73 is accepted both unpacked (584, one varint per tag) and packed (586, a
          // length-prefixed run). AddEntriesFrom reads either form with the same codec, so both
          // cases share one body.
          case 584:
          case 586: {
            reqPlayerAttrOptions_.AddEntriesFrom(input, _repeated_reqPlayerAttrOptions_codec);
            ReqPlayerAttrOptionsFlag_ = true;
            break;
          }
          case 592: {
            ShellCoin = input.ReadInt64();
            ShellCoinFlag_ = true;
            break;
          }
          case 602: {
            // Each length-delimited block becomes one PBElementScheme appended to the list;
            // earlier entries remain.
            elementSchemes_.AddEntriesFrom(input, _repeated_elementSchemes_codec);
            ElementSchemesFlag_ = true;
            break;
          }
          case 608: {
            EnableElementSchemeId = input.ReadInt32();
            EnableElementSchemeIdFlag_ = true;
            break;
          }
          case 618: {
            // Schemes from the input are appended after any already present, so a second merge
            // does not replace the first set.
            talentAllocationSchemes_.AddEntriesFrom(input, _repeated_talentAllocationSchemes_codec);
            TalentAllocationSchemesFlag_ = true;
            break;
          }
          case 624: {
            EnableTalentAllocationSchemeId = input.ReadInt32();
            EnableTalentAllocationSchemeIdFlag_ = true;
            break;
          }
          case 632: {
            // Field 79 is the last case. Any higher field number falls to the default branch.
            BirthVillage = input.ReadInt32();
            BirthVillageFlag_ = true;
            break;
          }
        }
      }
    }

    /// <summary>
    /// Leaves every flag false and every repeated list empty. A new instance therefore writes zero
    /// bytes and reports size 0 until a property is set or a list is fetched.
    /// </summary>
    public PBPlayerInfo() {
    }
  }
}
