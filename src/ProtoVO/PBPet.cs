/*
 * Holds one pet record as a Protocol Buffers message and converts it to and from the wire format
 * by hand. Every field has a public presence flag beside its value. Setters and collection getters
 * raise that flag, and MergeFrom raises it for each field it reads. WriteTo and CalculateSize act
 * only on flagged fields. The two must agree byte for byte, because a size computed by one frames
 * the bytes written by the other when this message is nested. Each tag literal is (field number <<
 * 3) | wire type, so WriteTo, CalculateSize and MergeFrom must be edited together whenever a field
 * changes.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using ProtoVO;
#region Designer generated code
namespace ProtoVO
{
	/// <summary>宠物信息</summary>
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	public sealed class PBPet : pb::IMessage {
	/// <summary>
	/// Shared parser whose factory creates a fresh PBPet for each parse, so parsed data lands in an
	/// instance with every flag false and every list empty before MergeFrom runs.
	/// </summary>
	private static readonly pb::MessageParser<PBPet> _parser = new pb::MessageParser<PBPet>(() => new PBPet());
    /// <summary>
    /// Use Parser for a new instance; call MergeFrom directly to fold more input into an existing
    /// one.
    /// </summary>
    public static pb::MessageParser<PBPet> Parser { get { return _parser; } }

    /// <summary>
    /// Leaves every flag false and every collection empty, so a new instance sizes to 0 and writes
    /// nothing until something is set, read or merged.
    /// </summary>
    public PBPet() {
    }

    /// <summary>
    /// Presence flag for Id (field 1, tag 8). It is public, so callers can clear it to drop the
    /// field from output or set it to send the current value. The flag, not a nonzero test, decides
    /// output, so Id = 0 still writes the two bytes 8, 0.
    /// </summary>
    public bool IdFlag_;
    private int id_;
    public int Id {
      get { return id_; }
      // Any assignment raises the flag, including assigning the value the field already holds.
      set {
        id_ = value;
        IdFlag_ = true;
      }
    }
	/// <summary>Field number for the "configId" field.</summary>
	public const int ConfigIdFieldNumber = 2;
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
    /// Name is field 3, tag 26 = (3 &lt;&lt; 3) | 2, a length-delimited string.
    /// </summary>
    public bool NameFlag_;
    /// <summary>
    /// Starts as the empty string rather than null, and the setter rejects null, so WriteTo and
    /// CalculateSize always get a string here.
    /// </summary>
    private string name_ = "";
    public string Name {
      get { return name_; }
      set {
        // CheckNotNull throws ArgumentNullException for null and otherwise returns the value. The
        // flag line runs only after the check passes, so a rejected null leaves both value and
        // flag unchanged.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        NameFlag_ = true;
      }
    }
	/// <summary>Field number for the "level" field.</summary>
	public const int LevelFieldNumber = 4;
    public bool LevelFlag_;
    private int level_;
    public int Level {
      get { return level_; }
      set {
        level_ = value;
        LevelFlag_ = true;
      }
    }
	/// <summary>Field number for the "transmigration" field.</summary>
	public const int TransmigrationFieldNumber = 5;
    public bool TransmigrationFlag_;
    private int transmigration_;
    public int Transmigration {
      get { return transmigration_; }
      set {
        transmigration_ = value;
        TransmigrationFlag_ = true;
      }
    }
	/// <summary>Field number for the "exp" field.</summary>
	public const int ExpFieldNumber = 6;
    public bool ExpFlag_;
    /// <summary>
    /// Exp is the only 64-bit scalar in the message. It is written with WriteInt64 and sized with
    /// ComputeInt64Size, so values beyond int range survive the round trip.
    /// </summary>
    private long exp_;
    public long Exp {
      get { return exp_; }
      set {
        exp_ = value;
        ExpFlag_ = true;
      }
    }
	/// <summary>Field number for the "status" field.</summary>
	public const int StatusFieldNumber = 7;
    public bool StatusFlag_;
    private int status_;
    public int Status {
      get { return status_; }
      set {
        status_ = value;
        StatusFlag_ = true;
      }
    }
	/// <summary>Field number for the "attributes" field.</summary>
	public const int AttributesFieldNumber = 9;
    public bool AttributesFlag_;
	/// <summary>
	/// Codec for field 9 carrying the complete tag 74 = (9 &lt;&lt; 3) | 2. Each KeyValueMap
	/// element is written as its own length-delimited record under that tag.
	/// </summary>
	private static readonly pb::FieldCodec<global::ProtoVO.KeyValueMap> _repeated_attributes_codec
        = pb::FieldCodec.ForMessage(74, global::ProtoVO.KeyValueMap.Parser);
    /// <summary>
    /// The list object is readonly and never replaced, so a reference taken from Attributes keeps
    /// seeing later merges into it.
    /// </summary>
    private readonly pbc::RepeatedField<global::ProtoVO.KeyValueMap> attributes_ = new pbc::RepeatedField<global::ProtoVO.KeyValueMap>();
    public pbc::RepeatedField<global::ProtoVO.KeyValueMap> Attributes {
      get {
        // Unlike the scalar flags, this one is raised by any get, including a plain read or a
        // Count check, because callers fill the list in place and there is no setter to hook. An
        // empty list still costs nothing: writing and sizing an empty RepeatedField produce zero
        // bytes.
        AttributesFlag_ = true;
        return attributes_;
      }
    }
    /// <summary>Field number for the "baseAttrs" field.</summary>
	public const int BaseAttrsFieldNumber = 10;
    public bool BaseAttrsFlag_;
	private static readonly pb::FieldCodec<global::ProtoVO.KeyValueMap> _repeated_baseAttrs_codec
        = pb::FieldCodec.ForMessage(82, global::ProtoVO.KeyValueMap.Parser);
    private readonly pbc::RepeatedField<global::ProtoVO.KeyValueMap> baseAttrs_ = new pbc::RepeatedField<global::ProtoVO.KeyValueMap>();
    public pbc::RepeatedField<global::ProtoVO.KeyValueMap> BaseAttrs {
      get {
        BaseAttrsFlag_ = true;
        return baseAttrs_;
      }
    }
    /// <summary>Field number for the "position" field.</summary>
	public const int PositionFieldNumber = 11;
    public bool PositionFlag_;
    private int position_;
    public int Position {
      get { return position_; }
      set {
        position_ = value;
        PositionFlag_ = true;
      }
    }
	/// <summary>Field number for the "loyal" field.</summary>
	public const int LoyalFieldNumber = 12;
    public bool LoyalFlag_;
    private int loyal_;
    public int Loyal {
      get { return loyal_; }
      set {
        loyal_ = value;
        LoyalFlag_ = true;
      }
    }
	/// <summary>Field number for the "binding" field.</summary>
	public const int BindingFieldNumber = 13;
    public bool BindingFlag_;
    private int binding_;
    public int Binding {
      get { return binding_; }
      set {
        binding_ = value;
        BindingFlag_ = true;
      }
    }
	/// <summary>Field number for the "blood" field.</summary>
	public const int BloodFieldNumber = 14;
    public bool BloodFlag_;
    private int blood_;
    public int Blood {
      get { return blood_; }
      set {
        blood_ = value;
        BloodFlag_ = true;
      }
    }
	/// <summary>Field number for the "equips" field.</summary>
	public const int EquipsFieldNumber = 15;
    public bool EquipsFlag_;
	private static readonly pb::FieldCodec<global::ProtoVO.KeyValueMap> _repeated_equips_codec
        = pb::FieldCodec.ForMessage(122, global::ProtoVO.KeyValueMap.Parser);
    private readonly pbc::RepeatedField<global::ProtoVO.KeyValueMap> equips_ = new pbc::RepeatedField<global::ProtoVO.KeyValueMap>();
    public pbc::RepeatedField<global::ProtoVO.KeyValueMap> Equips {
      get {
        EquipsFlag_ = true;
        return equips_;
      }
    }
    /// <summary>Field number for the "skills" field.</summary>
	public const int SkillsFieldNumber = 16;
    public bool SkillsFlag_;
	/// <summary>
	/// Tag 130 = (16 &lt;&lt; 3) | 2 makes skills go out packed: one tag, one length, then the
	/// varints back to back. For skills 3 and 300 the bytes are 130 1, then length 3, then 3, then
	/// 172 2.
	/// </summary>
	private static readonly pb::FieldCodec<int> _repeated_skills_codec
        = pb::FieldCodec.ForInt32(130);
    private readonly pbc::RepeatedField<int> skills_ = new pbc::RepeatedField<int>();
    public pbc::RepeatedField<int> Skills {
      get {
        SkillsFlag_ = true;
        return skills_;
      }
    }
    /// <summary>Field number for the "skillSize" field.</summary>
	public const int SkillSizeFieldNumber = 17;
    public bool SkillSizeFlag_;
    private int skillSize_;
    public int SkillSize {
      get { return skillSize_; }
      set {
        skillSize_ = value;
        SkillSizeFlag_ = true;
      }
    }
	/// <summary>Field number for the "attackShows" field.</summary>
	public const int AttackShowsFieldNumber = 18;
    public bool AttackShowsFlag_;
	private static readonly pb::FieldCodec<int> _repeated_attackShows_codec
        = pb::FieldCodec.ForInt32(146);
    private readonly pbc::RepeatedField<int> attackShows_ = new pbc::RepeatedField<int>();
    public pbc::RepeatedField<int> AttackShows {
      get {
        AttackShowsFlag_ = true;
        return attackShows_;
      }
    }
	/// <summary>Field number for the "wearShow" field.</summary>
	public const int WearShowFieldNumber = 19;
    public bool WearShowFlag_;
    private int wearShow_;
    public int WearShow {
      get { return wearShow_; }
      set {
        wearShow_ = value;
        WearShowFlag_ = true;
      }
    }
	/// <summary>Field number for the "createPlayerId" field.</summary>
	public const int CreatePlayerIdFieldNumber = 20;
    public bool CreatePlayerIdFlag_;
    private int createPlayerId_;
    public int CreatePlayerId {
      get { return createPlayerId_; }
      set {
        createPlayerId_ = value;
        CreatePlayerIdFlag_ = true;
      }
    }
	/// <summary>Field number for the "createPlayerName" field.</summary>
	public const int CreatePlayerNameFieldNumber = 21;
    public bool CreatePlayerNameFlag_;
    private string createPlayerName_ = "";
    public string CreatePlayerName {
      get { return createPlayerName_; }
      set {
        createPlayerName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        CreatePlayerNameFlag_ = true;
      }
    }
	/// <summary>Field number for the "masterName" field.</summary>
	public const int MasterNameFieldNumber = 22;
    public bool MasterNameFlag_;
    private string masterName_ = "";
    public string MasterName {
      get { return masterName_; }
      set {
        masterName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        MasterNameFlag_ = true;
      }
    }
	/// <summary>Field number for the "equipInfos" field.</summary>
	public const int EquipInfosFieldNumber = 23;
    public bool EquipInfosFlag_;
	/// <summary>
	/// Tag 186 = (23 &lt;&lt; 3) | 2. Unlike most repeated fields here, the elements are
	/// EquipItemInfo messages rather than KeyValueMap.
	/// </summary>
	private static readonly pb::FieldCodec<global::ProtoVO.EquipItemInfo> _repeated_equipInfos_codec
        = pb::FieldCodec.ForMessage(186, global::ProtoVO.EquipItemInfo.Parser);
    private readonly pbc::RepeatedField<global::ProtoVO.EquipItemInfo> equipInfos_ = new pbc::RepeatedField<global::ProtoVO.EquipItemInfo>();
    public pbc::RepeatedField<global::ProtoVO.EquipItemInfo> EquipInfos {
      get {
        EquipInfosFlag_ = true;
        return equipInfos_;
      }
    }
	/// <summary>Field number for the "beforeRebirthInfo" field.</summary>
	public const int BeforeRebirthInfoFieldNumber = 24;
    public bool BeforeRebirthInfoFlag_;
    /// <summary>
    /// Null until the setter assigns it or MergeFrom first meets field 24 and creates it.
    /// </summary>
    private global::ProtoVO.PBPetBeforeRebirth beforeRebirthInfo_;
    public global::ProtoVO.PBPetBeforeRebirth BeforeRebirthInfo {
      get { return beforeRebirthInfo_; }
      set {
        beforeRebirthInfo_ = value;
        BeforeRebirthInfoFlag_ = true;
      }
    }
	/// <summary>Field number for the "familyGuard" field.</summary>
	public const int FamilyGuardFieldNumber = 25;
    public bool FamilyGuardFlag_;
    private int familyGuard_;
    public int FamilyGuard {
      get { return familyGuard_; }
      set {
        familyGuard_ = value;
        FamilyGuardFlag_ = true;
      }
    }
	/// <summary>Field number for the "lockTime" field.</summary>
	public const int LockTimeFieldNumber = 26;
    public bool LockTimeFlag_;
    private int lockTime_;
    public int LockTime {
      get { return lockTime_; }
      set {
        lockTime_ = value;
        LockTimeFlag_ = true;
      }
    }
	/// <summary>Field number for the "petFightRank" field.</summary>
	public const int PetFightRankFieldNumber = 27;
    public bool PetFightRankFlag_;
    private int petFightRank_;
    public int PetFightRank {
      get { return petFightRank_; }
      set {
        petFightRank_ = value;
        PetFightRankFlag_ = true;
      }
    }
	/// <summary>Field number for the "wolfStatus" field.</summary>
	public const int WolfStatusFieldNumber = 28;
    public bool WolfStatusFlag_;
    private int wolfStatus_;
    public int WolfStatus {
      get { return wolfStatus_; }
      set {
        wolfStatus_ = value;
        WolfStatusFlag_ = true;
      }
    }
	/// <summary>Field number for the "intimacy" field.</summary>
	public const int IntimacyFieldNumber = 29;
    public bool IntimacyFlag_;
    private int intimacy_;
    public int Intimacy {
      get { return intimacy_; }
      set {
        intimacy_ = value;
        IntimacyFlag_ = true;
      }
    }
	/// <summary>Field number for the "isLock" field.</summary>
	public const int IsLockFieldNumber = 30;
    public bool IsLockFlag_;
    private bool isLock_;
    public bool IsLock {
      get { return isLock_; }
      set {
        isLock_ = value;
        IsLockFlag_ = true;
      }
    }
	/// <summary>Field number for the "collectAttrs" field.</summary>
	public const int CollectAttrsFieldNumber = 31;
    public bool CollectAttrsFlag_;
	private static readonly pb::FieldCodec<global::ProtoVO.KeyValueMap> _repeated_collectAttrs_codec
        = pb::FieldCodec.ForMessage(250, global::ProtoVO.KeyValueMap.Parser);
    private readonly pbc::RepeatedField<global::ProtoVO.KeyValueMap> collectAttrs_ = new pbc::RepeatedField<global::ProtoVO.KeyValueMap>();
    public pbc::RepeatedField<global::ProtoVO.KeyValueMap> CollectAttrs {
      get {
        CollectAttrsFlag_ = true;
        return collectAttrs_;
      }
    }
	/// <summary>Field number for the "skinShows" field.</summary>
	public const int SkinShowsFieldNumber = 32;
    public bool SkinShowsFlag_;
	private static readonly pb::FieldCodec<int> _repeated_skinShows_codec
        = pb::FieldCodec.ForInt32(258);
    private readonly pbc::RepeatedField<int> skinShows_ = new pbc::RepeatedField<int>();
    public pbc::RepeatedField<int> SkinShows {
      get {
        SkinShowsFlag_ = true;
        return skinShows_;
      }
    }
	/// <summary>Field number for the "wearSkinShow" field.</summary>
	public const int WearSkinShowFieldNumber = 33;
    public bool WearSkinShowFlag_;
    private int wearSkinShow_;
    public int WearSkinShow {
      get { return wearSkinShow_; }
      set {
        wearSkinShow_ = value;
        WearSkinShowFlag_ = true;
      }
    }
	/// <summary>Field number for the "character" field.</summary>
	public const int CharacterFieldNumber = 34;
    public bool CharacterFlag_;
    private global::ProtoVO.PetCharacterObj character_;
    public global::ProtoVO.PetCharacterObj Character {
      get { return character_; }
      set {
        character_ = value;
        CharacterFlag_ = true;
      }
    }
	/// <summary>Field number for the "meltQuality" field.</summary>
	public const int MeltQualityFieldNumber = 35;
    public bool MeltQualityFlag_;
    private int meltQuality_;
    public int MeltQuality {
      get { return meltQuality_; }
      set {
        meltQuality_ = value;
        MeltQualityFlag_ = true;
      }
    }
	/// <summary>Field number for the "boomAttrs" field.</summary>
	public const int BoomAttrsFieldNumber = 36;
    public bool BoomAttrsFlag_;
	private static readonly pb::FieldCodec<int> _repeated_boomAttrs_codec
        = pb::FieldCodec.ForInt32(290);
    private readonly pbc::RepeatedField<int> boomAttrs_ = new pbc::RepeatedField<int>();
    public pbc::RepeatedField<int> BoomAttrs {
      get {
        BoomAttrsFlag_ = true;
        return boomAttrs_;
      }
    }
	/// <summary>Field number for the "itemAttrs" field.</summary>
	public const int ItemAttrsFieldNumber = 37;
    public bool ItemAttrsFlag_;
	private static readonly pb::FieldCodec<global::ProtoVO.KeyValueMap> _repeated_itemAttrs_codec
        = pb::FieldCodec.ForMessage(298, global::ProtoVO.KeyValueMap.Parser);
    private readonly pbc::RepeatedField<global::ProtoVO.KeyValueMap> itemAttrs_ = new pbc::RepeatedField<global::ProtoVO.KeyValueMap>();
    public pbc::RepeatedField<global::ProtoVO.KeyValueMap> ItemAttrs {
      get {
        ItemAttrsFlag_ = true;
        return itemAttrs_;
      }
    }
    /// <summary>Field number for the "useItemList" field.</summary>
	public const int UseItemListFieldNumber = 38;
    public bool UseItemListFlag_;
	private static readonly pb::FieldCodec<global::ProtoVO.KeyValueMap> _repeated_useItemList_codec
        = pb::FieldCodec.ForMessage(306, global::ProtoVO.KeyValueMap.Parser);
    private readonly pbc::RepeatedField<global::ProtoVO.KeyValueMap> useItemList_ = new pbc::RepeatedField<global::ProtoVO.KeyValueMap>();
    public pbc::RepeatedField<global::ProtoVO.KeyValueMap> UseItemList {
      get {
        UseItemListFlag_ = true;
        return useItemList_;
      }
    }
    /// <summary>Field number for the "useItemCount" field.</summary>
	public const int UseItemCountFieldNumber = 39;
    public bool UseItemCountFlag_;
    private int useItemCount_;
    public int UseItemCount {
      get { return useItemCount_; }
      set {
        useItemCount_ = value;
        UseItemCountFlag_ = true;
      }
    }
    /// <summary>Field number for the "fightAtts" field.</summary>
	public const int FightAttsFieldNumber = 40;
    public bool FightAttsFlag_;
	private static readonly pb::FieldCodec<global::ProtoVO.KeyValueMap> _repeated_fightAtts_codec
        = pb::FieldCodec.ForMessage(322, global::ProtoVO.KeyValueMap.Parser);
    private readonly pbc::RepeatedField<global::ProtoVO.KeyValueMap> fightAtts_ = new pbc::RepeatedField<global::ProtoVO.KeyValueMap>();
    public pbc::RepeatedField<global::ProtoVO.KeyValueMap> FightAtts {
      get {
        FightAttsFlag_ = true;
        return fightAtts_;
      }
    }
	/// <summary>Field number for the "restTime" field.</summary>
	public const int RestTimeFieldNumber = 41;
    public bool RestTimeFlag_;
    private int restTime_;
    public int RestTime {
      get { return restTime_; }
      set {
        restTime_ = value;
        RestTimeFlag_ = true;
      }
    }
	/// <summary>Field number for the "predictAttrs" field.</summary>
	public const int PredictAttrsFieldNumber = 42;
    public bool PredictAttrsFlag_;
	private static readonly pb::FieldCodec<global::ProtoVO.KeyValueMap> _repeated_predictAttrs_codec
        = pb::FieldCodec.ForMessage(338, global::ProtoVO.KeyValueMap.Parser);
    private readonly pbc::RepeatedField<global::ProtoVO.KeyValueMap> predictAttrs_ = new pbc::RepeatedField<global::ProtoVO.KeyValueMap>();
    public pbc::RepeatedField<global::ProtoVO.KeyValueMap> PredictAttrs {
      get {
        PredictAttrsFlag_ = true;
        return predictAttrs_;
      }
    }
    /// <summary>Field number for the "extract" field.</summary>
	public const int ExtractFieldNumber = 43;
    public bool ExtractFlag_;
    private bool extract_;
    public bool Extract {
      get { return extract_; }
      set {
        extract_ = value;
        ExtractFlag_ = true;
      }
    }
    /// <summary>Field number for the "isExtract" field.</summary>
	public const int IsExtractFieldNumber = 44;
    public bool IsExtractFlag_;
    private bool isExtract_;
    public bool IsExtract {
      get { return isExtract_; }
      set {
        isExtract_ = value;
        IsExtractFlag_ = true;
      }
    }
	/// <summary>Field number for the "runeList" field.</summary>
	public const int RuneListFieldNumber = 46;
    public bool RuneListFlag_;
	/// <summary>
	/// Tag 370 = (46 &lt;&lt; 3) | 2. Each rune entry is written as its own length-delimited
	/// PBPetRuneInfo message.
	/// </summary>
	private static readonly pb::FieldCodec<global::ProtoVO.PBPetRuneInfo> _repeated_runeList_codec
        = pb::FieldCodec.ForMessage(370, global::ProtoVO.PBPetRuneInfo.Parser);
    private readonly pbc::RepeatedField<global::ProtoVO.PBPetRuneInfo> runeList_ = new pbc::RepeatedField<global::ProtoVO.PBPetRuneInfo>();
    public pbc::RepeatedField<global::ProtoVO.PBPetRuneInfo> RuneList {
      get {
        RuneListFlag_ = true;
        return runeList_;
      }
    }
    /// <summary>Field number for the "familyGuardianAttrs" field.</summary>
	public const int FamilyGuardianAttrsFieldNumber = 47;
    public bool FamilyGuardianAttrsFlag_;
	private static readonly pb::FieldCodec<global::ProtoVO.KeyValueMap> _repeated_familyGuardianAttrs_codec
        = pb::FieldCodec.ForMessage(378, global::ProtoVO.KeyValueMap.Parser);
    private readonly pbc::RepeatedField<global::ProtoVO.KeyValueMap> familyGuardianAttrs_ = new pbc::RepeatedField<global::ProtoVO.KeyValueMap>();
    public pbc::RepeatedField<global::ProtoVO.KeyValueMap> FamilyGuardianAttrs {
      get {
        FamilyGuardianAttrsFlag_ = true;
        return familyGuardianAttrs_;
      }
    }
    /// <summary>Field number for the "familyPetAttrs" field.</summary>
	public const int FamilyPetAttrsFieldNumber = 48;
    public bool FamilyPetAttrsFlag_;
	private static readonly pb::FieldCodec<global::ProtoVO.KeyValueMap> _repeated_familyPetAttrs_codec
        = pb::FieldCodec.ForMessage(386, global::ProtoVO.KeyValueMap.Parser);
    private readonly pbc::RepeatedField<global::ProtoVO.KeyValueMap> familyPetAttrs_ = new pbc::RepeatedField<global::ProtoVO.KeyValueMap>();
    public pbc::RepeatedField<global::ProtoVO.KeyValueMap> FamilyPetAttrs {
      get {
        FamilyPetAttrsFlag_ = true;
        return familyPetAttrs_;
      }
    }
    /// <summary>
    /// Field 49's number appears only inside its tag literals: 394 in MergeFrom and the bytes 138,
    /// 3 in WriteTo.
    /// </summary>
    public bool TalentSkillFlag_;
    private global::ProtoVO.PBPetTalentSkillInfo talentSkill_;
    public global::ProtoVO.PBPetTalentSkillInfo TalentSkill {
      get { return talentSkill_; }
      set {
        talentSkill_ = value;
        TalentSkillFlag_ = true;
      }
    }
    /// <summary>
    /// Field 50. Its tag appears as 400 in MergeFrom and as the bytes 144, 3 in WriteTo.
    /// </summary>
    public bool AttrSkinIdFlag_;
    private int attrSkinId_;
    public int AttrSkinId {
      get { return attrSkinId_; }
      set {
        attrSkinId_ = value;
        AttrSkinIdFlag_ = true;
      }
    }
    /// <summary>
    /// Field 51, the highest number handled. Its tag appears as 408 in MergeFrom and as the bytes
    /// 152, 3 in WriteTo.
    /// </summary>
    public bool SpeedCountFlag_;
    private int speedCount_;
    public int SpeedCount {
      get { return speedCount_; }
      set {
        speedCount_ = value;
        SpeedCountFlag_ = true;
      }
    }

    /// <summary>
    /// Emits flagged fields in ascending field-number order, each scalar as raw tag bytes followed
    /// by its value. Repeated fields delegate to their codec, which writes tags itself. Fields with
    /// a clear flag are skipped entirely, so output holds only what was set, read through a getter,
    /// or merged.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
        if (IdFlag_) {
        // Tag 8 = (1 << 3) | 0, field 1 as a varint. Fields 1 to 15 fit their whole tag in one
        // byte.
        output.WriteRawTag(8);
        output.WriteInt32(Id);
      }
      if (ConfigIdFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(ConfigId);
      }
      if (NameFlag_) {
        output.WriteRawTag(26);
        output.WriteString(Name);
      }
      if (LevelFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(Level);
      }
      if (TransmigrationFlag_) {
        output.WriteRawTag(40);
        output.WriteInt32(Transmigration);
      }
      if (ExpFlag_) {
        output.WriteRawTag(48);
        output.WriteInt64(Exp);
      }
      if (StatusFlag_) {
        output.WriteRawTag(56);
        output.WriteInt32(Status);
      }
      if (AttributesFlag_) {
        // No WriteRawTag here: the codec built with tag 74 writes that tag before every element.
        attributes_.WriteTo(output, _repeated_attributes_codec);
      }
      if (BaseAttrsFlag_) {
        baseAttrs_.WriteTo(output, _repeated_baseAttrs_codec);
      }
      if (PositionFlag_) {
        output.WriteRawTag(88);
        output.WriteInt32(Position);
      }
      if (LoyalFlag_) {
        output.WriteRawTag(96);
        output.WriteInt32(Loyal);
      }
      if (BindingFlag_) {
        output.WriteRawTag(104);
        output.WriteInt32(Binding);
      }
      if (BloodFlag_) {
        output.WriteRawTag(112);
        output.WriteInt32(Blood);
      }
      if (EquipsFlag_) {
        equips_.WriteTo(output, _repeated_equips_codec);
      }
      if (SkillsFlag_) {
        skills_.WriteTo(output, _repeated_skills_codec);
      }
      if (SkillSizeFlag_) {
        // Field 17 is the first whose tag needs two bytes. 136 = (17 << 3) | 0 is the varint 0x88
        // 0x01, passed here as 136 and 1.
        output.WriteRawTag(136, 1);
        output.WriteInt32(SkillSize);
      }
      if (AttackShowsFlag_) {
        attackShows_.WriteTo(output, _repeated_attackShows_codec);
      }
      if (WearShowFlag_) {
        output.WriteRawTag(152, 1);
        output.WriteInt32(WearShow);
      }
      if (CreatePlayerIdFlag_) {
        output.WriteRawTag(160, 1);
        output.WriteInt32(CreatePlayerId);
      }
      if (CreatePlayerNameFlag_) {
        output.WriteRawTag(170, 1);
        output.WriteString(CreatePlayerName);
      }
      if (MasterNameFlag_) {
        output.WriteRawTag(178, 1);
        output.WriteString(MasterName);
      }
      if (EquipInfosFlag_) {
        equipInfos_.WriteTo(output, _repeated_equipInfos_codec);
      }
      if (BeforeRebirthInfoFlag_) {
        // Tag bytes 194, 1 decode to 66 + 128 = 194 = (24 << 3) | 2. WriteMessage then writes a
        // length prefix followed by the nested message.
        output.WriteRawTag(194, 1);
        output.WriteMessage(BeforeRebirthInfo);
      }
      if (FamilyGuardFlag_) {
        output.WriteRawTag(200, 1);
        output.WriteInt32(FamilyGuard);
      }
      if (LockTimeFlag_) {
        output.WriteRawTag(208, 1);
        output.WriteInt32(LockTime);
      }
      if (PetFightRankFlag_) {
        output.WriteRawTag(216, 1);
        output.WriteInt32(PetFightRank);
      }
      if (WolfStatusFlag_) {
        output.WriteRawTag(224, 1);
        output.WriteInt32(WolfStatus);
      }
      if (IntimacyFlag_) {
        output.WriteRawTag(232, 1);
        output.WriteInt32(Intimacy);
      }
      if (IsLockFlag_) {
        // Field 30 as a varint bool: 240 = 30 << 3, encoded as the bytes 240, 1.
        output.WriteRawTag(240, 1);
        output.WriteBool(IsLock);
      }
      if (CollectAttrsFlag_) {
        collectAttrs_.WriteTo(output, _repeated_collectAttrs_codec);
      }
      if (SkinShowsFlag_) {
        skinShows_.WriteTo(output, _repeated_skinShows_codec);
      }
      if (WearSkinShowFlag_) {
        // From field 32 on, the second tag byte becomes 2. The bytes 136, 2 mean 8 + 2 * 128 = 264
        // = (33 << 3) | 0.
        output.WriteRawTag(136, 2);
        output.WriteInt32(WearSkinShow);
      }
      if (CharacterFlag_) {
        output.WriteRawTag(146, 2);
        output.WriteMessage(Character);
      }
      if (MeltQualityFlag_) {
        output.WriteRawTag(152, 2);
        output.WriteInt32(MeltQuality);
      }
      if (BoomAttrsFlag_) {
        boomAttrs_.WriteTo(output, _repeated_boomAttrs_codec);
      }
      if (ItemAttrsFlag_) {
        itemAttrs_.WriteTo(output, _repeated_itemAttrs_codec);
      }
      if (UseItemListFlag_) {
        useItemList_.WriteTo(output, _repeated_useItemList_codec);
      }
      if (UseItemCountFlag_) {
        output.WriteRawTag(184, 2);
        output.WriteInt32(UseItemCount);
      }
      if (FightAttsFlag_) {
        fightAtts_.WriteTo(output, _repeated_fightAtts_codec);
      }
      if (RestTimeFlag_) {
        output.WriteRawTag(200, 2);
        output.WriteInt32(RestTime);
      }
      if (PredictAttrsFlag_) {
        predictAttrs_.WriteTo(output, _repeated_predictAttrs_codec);
      }
      if (ExtractFlag_) {
        output.WriteRawTag(216, 2);
        output.WriteBool(Extract);
      }
      if (IsExtractFlag_) {
        output.WriteRawTag(224, 2);
        output.WriteBool(IsExtract);
      }
      if (RuneListFlag_) {
        runeList_.WriteTo(output, _repeated_runeList_codec);
      }
      if (FamilyGuardianAttrsFlag_) {
        familyGuardianAttrs_.WriteTo(output, _repeated_familyGuardianAttrs_codec);
      }
      if (FamilyPetAttrsFlag_) {
        familyPetAttrs_.WriteTo(output, _repeated_familyPetAttrs_codec);
      }
      if (TalentSkillFlag_) {
        // Bytes 138, 3 decode to 10 + 3 * 128 = 394 = (49 << 3) | 2, the nested TalentSkill
        // message.
        output.WriteRawTag(138, 3);
        output.WriteMessage(TalentSkill);
      }
      if (AttrSkinIdFlag_) {
        output.WriteRawTag(144, 3);
        output.WriteInt32(AttrSkinId);
      }
      if (SpeedCountFlag_) {
        // Bytes 152, 3 decode to 24 + 384 = 408 = (51 << 3) | 0, matching case 408 in MergeFrom.
        output.WriteRawTag(152, 3);
        output.WriteInt32(SpeedCount);
      }
    }

    /// <summary>
    /// Mirrors WriteTo flag by flag. Each scalar adds its tag length plus its encoded value length,
    /// and each repeated field asks its codec. Any field added to WriteTo needs the same condition
    /// here, or the length prefixes computed from this size will disagree with the bytes actually
    /// written.
    /// </summary>
    public int CalculateSize() {
        int size = 0;
      if (IdFlag_) {
        // 1 is the one-byte tag for fields up to 15, and ComputeInt32Size gives the varint length.
        // Id = 300 gives 1 + 2 = 3 bytes. A negative Id is sign-extended to ten bytes, giving 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
      }
      if (ConfigIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
      }
      if (NameFlag_) {
        // ComputeStringSize covers the length prefix and the UTF-8 bytes, so Name = "ab" adds 1 +
        // 1 + 2 = 4.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (LevelFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
      }
      if (TransmigrationFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Transmigration);
      }
      if (ExpFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Exp);
      }
      if (StatusFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Status);
      }
      if (AttributesFlag_) {
        // The codec's size already includes the tag before every element, so no tag length is
        // added here.
        size += attributes_.CalculateSize(_repeated_attributes_codec);
      }
      if (BaseAttrsFlag_) {
        size += baseAttrs_.CalculateSize(_repeated_baseAttrs_codec);
      }
      if (PositionFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Position);
      }
      if (LoyalFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Loyal);
      }
      if (BindingFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Binding);
      }
      if (BloodFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Blood);
      }
      if (EquipsFlag_) {
        size += equips_.CalculateSize(_repeated_equips_codec);
      }
      if (SkillsFlag_) {
        // Packed sizing counts one two-byte tag, a length varint and the element varints, or 0 for
        // an empty list. Skills 3 and 300 give 2 + 1 + 3 = 6, matching the bytes WriteTo emits.
        size += skills_.CalculateSize(_repeated_skills_codec);
      }
      if (SkillSizeFlag_) {
        // From field 16 on, tags take two bytes, hence 2 instead of 1. This holds up to field
        // 2047.
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(SkillSize);
      }
      if (AttackShowsFlag_) {
        size += attackShows_.CalculateSize(_repeated_attackShows_codec);
      }
      if (WearShowFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(WearShow);
      }
      if (CreatePlayerIdFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(CreatePlayerId);
      }
      if (CreatePlayerNameFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(CreatePlayerName);
      }
      if (MasterNameFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(MasterName);
      }
      if (EquipInfosFlag_) {
        size += equipInfos_.CalculateSize(_repeated_equipInfos_codec);
      }
      if (BeforeRebirthInfoFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(BeforeRebirthInfo);
      }
      if (FamilyGuardFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(FamilyGuard);
      }
      if (LockTimeFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(LockTime);
      }
      if (PetFightRankFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(PetFightRank);
      }
      if (WolfStatusFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(WolfStatus);
      }
      if (IntimacyFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Intimacy);
      }
      if (IsLockFlag_) {
        // A bool always encodes as one byte, so the size is fixed: two tag bytes plus one value
        // byte.
        size += 2 + 1;
      }
      if (CollectAttrsFlag_) {
        size += collectAttrs_.CalculateSize(_repeated_collectAttrs_codec);
      }
      if (SkinShowsFlag_) {
        size += skinShows_.CalculateSize(_repeated_skinShows_codec);
      }
      if (WearSkinShowFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(WearSkinShow);
      }
      if (CharacterFlag_) {
        // ComputeMessageSize includes the nested message's own length prefix, so only the two tag
        // bytes are added.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Character);
      }
      if (MeltQualityFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(MeltQuality);
      }
      if (BoomAttrsFlag_) {
        size += boomAttrs_.CalculateSize(_repeated_boomAttrs_codec);
      }
      if (ItemAttrsFlag_) {
        size += itemAttrs_.CalculateSize(_repeated_itemAttrs_codec);
      }
      if (UseItemListFlag_) {
        size += useItemList_.CalculateSize(_repeated_useItemList_codec);
      }
      if (UseItemCountFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(UseItemCount);
      }
      if (FightAttsFlag_) {
        size += fightAtts_.CalculateSize(_repeated_fightAtts_codec);
      }
      if (RestTimeFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(RestTime);
      }
      if (PredictAttrsFlag_) {
        size += predictAttrs_.CalculateSize(_repeated_predictAttrs_codec);
      }
      if (ExtractFlag_) {
        size += 2 + 1;
      }
      if (IsExtractFlag_) {
        size += 2 + 1;
      }
      if (RuneListFlag_) {
        size += runeList_.CalculateSize(_repeated_runeList_codec);
      }
      if (FamilyGuardianAttrsFlag_) {
        size += familyGuardianAttrs_.CalculateSize(_repeated_familyGuardianAttrs_codec);
      }
      if (FamilyPetAttrsFlag_) {
        size += familyPetAttrs_.CalculateSize(_repeated_familyPetAttrs_codec);
      }
      if (TalentSkillFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(TalentSkill);
      }
      if (AttrSkinIdFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(AttrSkinId);
      }
      if (SpeedCountFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(SpeedCount);
      }
      // For a fresh instance every flag is false, so this returns 0.
      return size;
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0, which happens at the end of the input or at the limit of
    /// an enclosing nested message. Scalars are overwritten, lists are appended to, and nested
    /// messages are merged into, so merging into a populated instance combines the two. Each
    /// recognised field also raises its flag, so re-serializing writes back what was read.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
        uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags of field numbers not handled below are consumed and dropped, not stored. A read
            // followed by a write therefore loses them.
            input.SkipLastField();
            break;
          case 8: {
            // If a scalar tag appears twice in the input, the later value wins, since each
            // occurrence just reassigns through the setter.
            Id = input.ReadInt32();
            IdFlag_ = true;
            break;
          }
          case 16: {
            ConfigId = input.ReadInt32();
            ConfigIdFlag_ = true;
            break;
          }
          case 26: {
            // Parsed strings also pass through the Name setter and its non-null check.
            Name = input.ReadString();
            NameFlag_ = true;
            break;
          }
          case 32: {
            Level = input.ReadInt32();
            LevelFlag_ = true;
            break;
          }
          case 40: {
            Transmigration = input.ReadInt32();
            TransmigrationFlag_ = true;
            break;
          }
          case 48: {
            // ReadInt64 matches the WriteInt64 used for field 6. Reading it with ReadInt32 would
            // truncate values beyond 32 bits.
            Exp = input.ReadInt64();
            ExpFlag_ = true;
            break;
          }
          case 56: {
            Status = input.ReadInt32();
            StatusFlag_ = true;
            break;
          }
          case 74: {
            // AddEntriesFrom reads one length-delimited KeyValueMap for this tag occurrence and
            // appends it. Entries already in the list stay.
            attributes_.AddEntriesFrom(input, _repeated_attributes_codec);
            AttributesFlag_ = true;
            break;
          }
          case 82: {
            baseAttrs_.AddEntriesFrom(input, _repeated_baseAttrs_codec);
            BaseAttrsFlag_ = true;
            break;
          }
          case 88: {
            Position = input.ReadInt32();
            PositionFlag_ = true;
            break;
          }
          case 96: {
            Loyal = input.ReadInt32();
            LoyalFlag_ = true;
            break;
          }
          case 104: {
            Binding = input.ReadInt32();
            BindingFlag_ = true;
            break;
          }
          case 112: {
            Blood = input.ReadInt32();
            BloodFlag_ = true;
            break;
          }
          case 122: {
            equips_.AddEntriesFrom(input, _repeated_equips_codec);
            EquipsFlag_ = true;
            break;
          }
          case 130:
          // Both wire types of field 16 are accepted. 130 = (16 << 3) | 2 is the packed form this
          // class writes, and 128 = (16 << 3) | 0 is a single unpacked varint. AddEntriesFrom
          // checks the last tag read and handles either.
          case 128: {
            skills_.AddEntriesFrom(input, _repeated_skills_codec);
            SkillsFlag_ = true;
            break;
          }
          // Case labels are decoded tag values, not first bytes. WriteTo emits 136, 1 for field
          // 17, which ReadTag decodes back to 136. Field 33 is written as 136, 2 and arrives as
          // 264.
          case 136: {
            SkillSize = input.ReadInt32();
            SkillSizeFlag_ = true;
            break;
          }
          case 146:
          // 146 and 144 are field 18, packed and unpacked.
          case 144: {
            attackShows_.AddEntriesFrom(input, _repeated_attackShows_codec);
            AttackShowsFlag_ = true;
            break;
          }
          case 152: {
            WearShow = input.ReadInt32();
            WearShowFlag_ = true;
            break;
          }
          case 160: {
            CreatePlayerId = input.ReadInt32();
            CreatePlayerIdFlag_ = true;
            break;
          }
          case 170: {
            CreatePlayerName = input.ReadString();
            CreatePlayerNameFlag_ = true;
            break;
          }
          case 178: {
            MasterName = input.ReadString();
            MasterNameFlag_ = true;
            break;
          }
          case 186: {
            equipInfos_.AddEntriesFrom(input, _repeated_equipInfos_codec);
            EquipInfosFlag_ = true;
            break;
          }
          case 194: {
            // Reuses an existing nested instance instead of replacing it. A second field 24 in the
            // input, or merging into an object that already has one, merges into it field by
            // field. An object the caller passed to the setter is mutated in place.
            if (beforeRebirthInfo_ == null) {
              beforeRebirthInfo_ = new global::ProtoVO.PBPetBeforeRebirth();
            }
            // ReadMessage reads the length prefix, limits the stream to that many bytes and runs
            // the nested merge inside that limit, where ReadTag returns 0 at the boundary.
            input.ReadMessage(beforeRebirthInfo_);
            BeforeRebirthInfoFlag_ = true;
            break;
          }
          case 200: {
            FamilyGuard = input.ReadInt32();
            FamilyGuardFlag_ = true;
            break;
          }
          case 208: {
            LockTime = input.ReadInt32();
            LockTimeFlag_ = true;
            break;
          }
          case 216: {
            PetFightRank = input.ReadInt32();
            PetFightRankFlag_ = true;
            break;
          }
          case 224: {
            WolfStatus = input.ReadInt32();
            WolfStatusFlag_ = true;
            break;
          }
          case 232: {
            Intimacy = input.ReadInt32();
            IntimacyFlag_ = true;
            break;
          }
          case 240: {
            // 240 is field 30 as a varint. ReadBool treats any nonzero varint as true.
            IsLock = input.ReadBool();
            IsLockFlag_ = true;
            break;
          }
          case 250: {
            collectAttrs_.AddEntriesFrom(input, _repeated_collectAttrs_codec);
            CollectAttrsFlag_ = true;
            break;
          }
          case 258:
          // 258 and 256 are field 32, packed and unpacked.
          case 256: {
            skinShows_.AddEntriesFrom(input, _repeated_skinShows_codec);
            SkinShowsFlag_ = true;
            break;
          }
          case 264: {
            WearSkinShow = input.ReadInt32();
            WearSkinShowFlag_ = true;
            break;
          }
          case 274: {
            // 274 = (34 << 3) | 2, the Character message, with the same reuse-and-merge rule as
            // field 24.
            if (character_ == null) {
              character_ = new global::ProtoVO.PetCharacterObj();
            }
            input.ReadMessage(character_);
            CharacterFlag_ = true;
            break;
          }
          case 280: {
            MeltQuality = input.ReadInt32();
            MeltQualityFlag_ = true;
            break;
          }
          case 290:
          // 290 and 288 are field 36, packed and unpacked.
          case 288: {
            boomAttrs_.AddEntriesFrom(input, _repeated_boomAttrs_codec);
            BoomAttrsFlag_ = true;
            break;
          }
          case 298: {
            itemAttrs_.AddEntriesFrom(input, _repeated_itemAttrs_codec);
            ItemAttrsFlag_ = true;
            break;
          }
          case 306: {
            useItemList_.AddEntriesFrom(input, _repeated_useItemList_codec);
            UseItemListFlag_ = true;
            break;
          }
          case 312: {
            UseItemCount = input.ReadInt32();
            UseItemCountFlag_ = true;
            break;
          }
          case 322: {
            fightAtts_.AddEntriesFrom(input, _repeated_fightAtts_codec);
            FightAttsFlag_ = true;
            break;
          }
          case 328: {
            RestTime = input.ReadInt32();
            RestTimeFlag_ = true;
            break;
          }
          case 338: {
            predictAttrs_.AddEntriesFrom(input, _repeated_predictAttrs_codec);
            PredictAttrsFlag_ = true;
            break;
          }
          case 344: {
            // 344 and 352 below are fields 43 and 44, each a single-byte bool value after a
            // two-byte tag.
            Extract = input.ReadBool();
            ExtractFlag_ = true;
            break;
          }
          case 352: {
            IsExtract = input.ReadBool();
            IsExtractFlag_ = true;
            break;
          }
          case 370: {
            // 370 = (46 << 3) | 2. Each occurrence appends one PBPetRuneInfo.
            runeList_.AddEntriesFrom(input, _repeated_runeList_codec);
            RuneListFlag_ = true;
            break;
          }
          case 378: {
            familyGuardianAttrs_.AddEntriesFrom(input, _repeated_familyGuardianAttrs_codec);
            FamilyGuardianAttrsFlag_ = true;
            break;
          }
          case 386: {
            familyPetAttrs_.AddEntriesFrom(input, _repeated_familyPetAttrs_codec);
            FamilyPetAttrsFlag_ = true;
            break;
          }
          case 394: {
            // 394 is field 49, TalentSkill. As with the other nested messages, an existing
            // instance is merged into.
            if (talentSkill_ == null) {
              talentSkill_ = new global::ProtoVO.PBPetTalentSkillInfo();
            }
            input.ReadMessage(talentSkill_);
            TalentSkillFlag_ = true;
            break;
          }
          case 400: {
            AttrSkinId = input.ReadInt32();
            AttrSkinIdFlag_ = true;
            break;
          }
          case 408: {
            // 408 is field 51, the highest tag handled. Larger tags fall to the default branch and
            // are skipped.
            SpeedCount = input.ReadInt32();
            SpeedCountFlag_ = true;
            break;
          }
        }
      }
    }
  }
  
}
#endregion Designer generated code
