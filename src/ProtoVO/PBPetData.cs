/*
 * Defines hand-written Protocol Buffers messages for a pet talent-skill feature: a skill record,
 * plus request and response pairs for learning, upgrading, raising quality, taking off and
 * comprehending skills. Each message keeps a public presence flag per field, and the property
 * setter sets it, so a field is serialized only after it has been assigned or read from input,
 * even when its value is zero. WriteTo and CalculateSize walk the same flags in the same field
 * order, and the size must match the bytes written. A new field therefore has to be added to the
 * properties, WriteTo, CalculateSize and MergeFrom together. MergeFrom reads varint fields by tag,
 * skips unknown tags and leaves fields absent from the input unchanged.
 */
using pb = global::Google.Protobuf;

namespace ProtoVO {

  /// <summary>
  /// 宠物天赋技能
  /// </summary>
  public sealed class PBPetTalentSkill : pb::IMessage {
    /// <summary>
    /// Created once per type and shared; its factory returns a new empty PBPetTalentSkill, so every
    /// parse starts with all flags false and all values zero.
    /// </summary>
    private static readonly pb::MessageParser<PBPetTalentSkill> _parser = new pb::MessageParser<PBPetTalentSkill>(() => new PBPetTalentSkill());

    public static pb::MessageParser<PBPetTalentSkill> Parser { get { return _parser; } }
    /// <summary>是否有 skillId 字段</summary>
    public bool SkillIdFlag_;
    /// <summary>非0才显示,故用int,否则要分2个字段.技能ID</summary>
    private int skillId_;
    /// <summary>
    /// Setting any value, 0 included, marks the field present, and reading never changes the flag.
    /// To drop the field from output, a caller clears the public SkillIdFlag_ directly, which
    /// leaves the stored value in place.
    /// </summary>
    public int SkillId {
      get { return skillId_; }
      set { skillId_ = value; SkillIdFlag_ = true; }
    }

    /// <summary>是否有 level 字段</summary>
    public bool LevelFlag_;
    /// <summary>技能等级</summary>
    private int level_;
    public int Level {
      get { return level_; }
      set { level_ = value; LevelFlag_ = true; }
    }

    /// <summary>是否有 quality 字段</summary>
    public bool QualityFlag_;
    /// <summary>本技能的品质</summary>
    private int quality_;
    public int Quality {
      get { return quality_; }
      set { quality_ = value; QualityFlag_ = true; }
    }

    /// <summary>是否有 exp 字段</summary>
    public bool ExpFlag_;
    /// <summary>技能经验</summary>
    private int exp_;
    public int Exp {
      get { return exp_; }
      set { exp_ = value; ExpFlag_ = true; }
    }

    /// <summary>是否有 petBornSkill 字段</summary>
    public bool PetBornSkillFlag_;
    /// <summary>是否与宠物同生共死</summary>
    private bool petBornSkill_;
    /// <summary>
    /// Bool field: when present it is written as a one-byte varint, so false still costs two bytes
    /// on the wire, tag included.
    /// </summary>
    public bool PetBornSkill {
      get { return petBornSkill_; }
      set { petBornSkill_ = value; PetBornSkillFlag_ = true; }
    }

    /// <summary>是否有 gridId 字段</summary>
    public bool GridIdFlag_;
    /// <summary>掌握这个技能的战宠格子id</summary>
    private int gridId_;
    public int GridId {
      get { return gridId_; }
      set { gridId_ = value; GridIdFlag_ = true; }
    }

    /// <summary>
    /// Writes only flagged fields, in ascending field number. Each raw tag is the field number
    /// shifted left by 3, with wire type 0 (varint): 8 is field 1, 16 is field 2, and so on up to
    /// 48 for field 6. With no flag set nothing is written, which gives an empty message.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (SkillIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(SkillId);
      }
      if (LevelFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Level);
      }
      if (QualityFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(Quality);
      }
      if (ExpFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(Exp);
      }
      if (PetBornSkillFlag_) {
        output.WriteRawTag(40);
        output.WriteBool(PetBornSkill);
      }
      if (GridIdFlag_) {
        output.WriteRawTag(48);
        output.WriteInt32(GridId);
      }
    }

    /// <summary>
    /// Mirrors WriteTo field by field: one byte per tag, because field numbers 1 to 15 fit a
    /// single-byte tag, plus the varint length of the value. For example, SkillId = 300 adds 1 + 2
    /// = 3 bytes. A negative int32 is sign-extended to 64 bits and costs 10 bytes, so Level = -1
    /// adds 11.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (SkillIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SkillId);
      }
      if (LevelFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
      }
      if (QualityFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Quality);
      }
      if (ExpFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Exp);
      }
      if (PetBornSkillFlag_) {
        // Tag byte plus one byte for the bool, matching the single byte WriteBool emits for either
        // true or false.
        size += 1 + 1;
      }
      if (GridIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GridId);
      }
      return size;
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of input. Values merge into the existing
    /// instance: a field missing from the input keeps its earlier value and flag, and a tag seen
    /// twice keeps the last value.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown field numbers are skipped rather than rejected, so input with extra fields
            // still decodes. The skipped data is not kept and is absent when this instance is
            // written again.
            input.SkipLastField();
            break;
          case 8: {
            // The setter has already marked presence, so the flag is true after this case even
            // when the decoded value is 0.
            SkillId = input.ReadInt32();
            SkillIdFlag_ = true;
            break;
          }
          case 16: {
            Level = input.ReadInt32();
            LevelFlag_ = true;
            break;
          }
          case 24: {
            Quality = input.ReadInt32();
            QualityFlag_ = true;
            break;
          }
          case 32: {
            Exp = input.ReadInt32();
            ExpFlag_ = true;
            break;
          }
          case 40: {
            // Any nonzero varint decodes as true.
            PetBornSkill = input.ReadBool();
            PetBornSkillFlag_ = true;
            break;
          }
          case 48: {
            GridId = input.ReadInt32();
            GridIdFlag_ = true;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 请求学习竞技场格子上宠物技能
  /// </summary>
  public sealed class ReqPetLearnTalentSkill : pb::IMessage {
    /// <summary>
    /// Uses the same shared-factory pattern as the skill record; each message type has its own
    /// parser instance.
    /// </summary>
    private static readonly pb::MessageParser<ReqPetLearnTalentSkill> _parser = new pb::MessageParser<ReqPetLearnTalentSkill>(() => new ReqPetLearnTalentSkill());

    public static pb::MessageParser<ReqPetLearnTalentSkill> Parser { get { return _parser; } }
    /// <summary>是否有 petId 字段</summary>
    public bool PetIdFlag_;
    /// <summary>学习技能的战宠实例ID，-1表示学习仙侍</summary>
    private int petId_;
    /// <summary>
    /// Field 1 on the wire. A value of -1 is a negative int32, so it occupies 10 bytes after its
    /// tag, as CalculateSize reflects.
    /// </summary>
    public int PetId {
      get { return petId_; }
      set { petId_ = value; PetIdFlag_ = true; }
    }

    /// <summary>是否有 talentSkillId 字段</summary>
    public bool TalentSkillIdFlag_;
    /// <summary>技能ID或者是技能书ID</summary>
    private int talentSkillId_;
    public int TalentSkillId {
      get { return talentSkillId_; }
      set { talentSkillId_ = value; TalentSkillIdFlag_ = true; }
    }

    /// <summary>是否有 gridId 字段</summary>
    public bool GridIdFlag_;
    /// <summary>战宠格子id</summary>
    private int gridId_;
    public int GridId {
      get { return gridId_; }
      set { gridId_ = value; GridIdFlag_ = true; }
    }

    /// <summary>
    /// Fields 1 to 3 are written as tags 8, 16 and 24. A request that sets only TalentSkillId
    /// produces just tag 16 and its value, and a reader sees PetId and GridId as absent.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (PetIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(PetId);
      }
      if (TalentSkillIdFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(TalentSkillId);
      }
      if (GridIdFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(GridId);
      }
    }

    /// <summary>
    /// Example: PetId = -1, TalentSkillId = 1001 and GridId = 2 give (1 + 10) + (1 + 2) + (1 + 1) =
    /// 16 bytes, because 1001 exceeds 127 and needs two varint bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (PetIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PetId);
      }
      if (TalentSkillIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TalentSkillId);
      }
      if (GridIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GridId);
      }
      return size;
    }

    /// <summary>
    /// Tags 8, 16 and 24 map to fields 1 to 3; any other tag is skipped.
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
            TalentSkillId = input.ReadInt32();
            TalentSkillIdFlag_ = true;
            break;
          }
          case 24: {
            GridId = input.ReadInt32();
            GridIdFlag_ = true;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 返回学习技能
  /// </summary>
  public sealed class AckPetLearnTalentSkill : pb::IMessage {
    private static readonly pb::MessageParser<AckPetLearnTalentSkill> _parser = new pb::MessageParser<AckPetLearnTalentSkill>(() => new AckPetLearnTalentSkill());

    public static pb::MessageParser<AckPetLearnTalentSkill> Parser { get { return _parser; } }
    /// <summary>是否有 code 字段</summary>
    public bool CodeFlag_;
    /// <summary>errorCode</summary>
    private int code_;
    /// <summary>
    /// Field 1. Because the setter marks presence, an assigned Code of 0 is still sent while an
    /// unassigned one is omitted; a reader can tell the two apart only through CodeFlag_.
    /// </summary>
    public int Code {
      get { return code_; }
      set { code_ = value; CodeFlag_ = true; }
    }

    /// <summary>是否有 petId 字段</summary>
    public bool PetIdFlag_;
    /// <summary>宠物id,客户端请求时填写-1表示学习仙侍</summary>
    private int petId_;
    public int PetId {
      get { return petId_; }
      set { petId_ = value; PetIdFlag_ = true; }
    }

    /// <summary>是否有 talentSkillId 字段</summary>
    public bool TalentSkillIdFlag_;
    /// <summary>技能id</summary>
    private int talentSkillId_;
    public int TalentSkillId {
      get { return talentSkillId_; }
      set { talentSkillId_ = value; TalentSkillIdFlag_ = true; }
    }

    /// <summary>是否有 quality 字段</summary>
    public bool QualityFlag_;
    /// <summary>宠物技能品质</summary>
    private int quality_;
    public int Quality {
      get { return quality_; }
      set { quality_ = value; QualityFlag_ = true; }
    }

    /// <summary>
    /// Writes Code, PetId, TalentSkillId and Quality as fields 1 to 4 (tags 8, 16, 24, 32). The
    /// numbering differs from PBPetTalentSkill, where tag 24 carries quality, so tag values only
    /// have meaning within one message type.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (CodeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Code);
      }
      if (PetIdFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(PetId);
      }
      if (TalentSkillIdFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(TalentSkillId);
      }
      if (QualityFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(Quality);
      }
    }

    /// <summary>
    /// Uses the same per-field arithmetic as WriteTo. For example, Code = 0 and Quality = 3, both
    /// flagged, give (1 + 1) + (1 + 1) = 4 bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (CodeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
      }
      if (PetIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PetId);
      }
      if (TalentSkillIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TalentSkillId);
      }
      if (QualityFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Quality);
      }
      return size;
    }

    /// <summary>
    /// The instance is not cleared first. A caller that parses several responses into one object
    /// keeps values and flags from earlier ones for fields that a later response omits.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Code = input.ReadInt32();
            CodeFlag_ = true;
            break;
          }
          case 16: {
            PetId = input.ReadInt32();
            PetIdFlag_ = true;
            break;
          }
          case 24: {
            TalentSkillId = input.ReadInt32();
            TalentSkillIdFlag_ = true;
            break;
          }
          case 32: {
            Quality = input.ReadInt32();
            QualityFlag_ = true;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 请求升级宠物技能
  /// </summary>
  public sealed class ReqPetUpgradeTalentSkill : pb::IMessage {
    private static readonly pb::MessageParser<ReqPetUpgradeTalentSkill> _parser = new pb::MessageParser<ReqPetUpgradeTalentSkill>(() => new ReqPetUpgradeTalentSkill());

    public static pb::MessageParser<ReqPetUpgradeTalentSkill> Parser { get { return _parser; } }
    /// <summary>是否有 petId 字段</summary>
    public bool PetIdFlag_;
    /// <summary>宠物id,请求时请填写-1表示升级仙侍竞技场技能</summary>
    private int petId_;
    /// <summary>
    /// Field 1 (tag 8). The upgrade request carries only this field and TalentSkillId, so an empty
    /// request serializes to zero bytes.
    /// </summary>
    public int PetId {
      get { return petId_; }
      set { petId_ = value; PetIdFlag_ = true; }
    }

    /// <summary>是否有 talentSkillId 字段</summary>
    public bool TalentSkillIdFlag_;
    /// <summary>要升级的技能id</summary>
    private int talentSkillId_;
    public int TalentSkillId {
      get { return talentSkillId_; }
      set { talentSkillId_ = value; TalentSkillIdFlag_ = true; }
    }

    /// <summary>
    /// Writes at most two fields, with tags 8 and 16.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (PetIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(PetId);
      }
      if (TalentSkillIdFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(TalentSkillId);
      }
    }

    /// <summary>
    /// Ranges from 0 bytes when neither flag is set to 22 bytes when both values are negative: two
    /// 1-byte tags plus two 10-byte varints.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (PetIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PetId);
      }
      if (TalentSkillIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TalentSkillId);
      }
      return size;
    }

    /// <summary>
    /// Accepts the two known tags. Tags 24 and above are skipped, so input with more fields than
    /// this layout still decodes.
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
            TalentSkillId = input.ReadInt32();
            TalentSkillIdFlag_ = true;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 返回升级宠物技能
  /// </summary>
  public sealed class AckPetUpgradeTalentSkill : pb::IMessage {
    private static readonly pb::MessageParser<AckPetUpgradeTalentSkill> _parser = new pb::MessageParser<AckPetUpgradeTalentSkill>(() => new AckPetUpgradeTalentSkill());

    public static pb::MessageParser<AckPetUpgradeTalentSkill> Parser { get { return _parser; } }
    /// <summary>是否有 code 字段</summary>
    public bool CodeFlag_;
    /// <summary>returnCode</summary>
    private int code_;
    /// <summary>
    /// Field 1 (tag 8) of the upgrade response. Level and Exp, further down, are fields 4 and 5,
    /// written as tags 32 and 40.
    /// </summary>
    public int Code {
      get { return code_; }
      set { code_ = value; CodeFlag_ = true; }
    }

    /// <summary>是否有 petId 字段</summary>
    public bool PetIdFlag_;
    /// <summary>宠物id</summary>
    private int petId_;
    public int PetId {
      get { return petId_; }
      set { petId_ = value; PetIdFlag_ = true; }
    }

    /// <summary>是否有 talentSkillId 字段</summary>
    public bool TalentSkillIdFlag_;
    /// <summary>成功升级的技能id</summary>
    private int talentSkillId_;
    public int TalentSkillId {
      get { return talentSkillId_; }
      set { talentSkillId_ = value; TalentSkillIdFlag_ = true; }
    }

    /// <summary>是否有 level 字段</summary>
    public bool LevelFlag_;
    /// <summary>本技能升级后的等级</summary>
    private int level_;
    public int Level {
      get { return level_; }
      set { level_ = value; LevelFlag_ = true; }
    }

    /// <summary>是否有 exp 字段</summary>
    public bool ExpFlag_;
    /// <summary>本技能升级后的经验</summary>
    private int exp_;
    public int Exp {
      get { return exp_; }
      set { exp_ = value; ExpFlag_ = true; }
    }

    /// <summary>
    /// Writes five optional fields in ascending order. CalculateSize walks the same order, but a
    /// reader accepts the fields in any order.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (CodeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Code);
      }
      if (PetIdFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(PetId);
      }
      if (TalentSkillIdFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(TalentSkillId);
      }
      if (LevelFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(Level);
      }
      if (ExpFlag_) {
        output.WriteRawTag(40);
        output.WriteInt32(Exp);
      }
    }

    /// <summary>
    /// Example: Code = 0, PetId = 5, TalentSkillId = 200, Level = 2 and Exp = 150 give 2 + 2 + 3 +
    /// 2 + 3 = 12 bytes, because 200 and 150 exceed 127 and need two varint bytes each.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (CodeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
      }
      if (PetIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PetId);
      }
      if (TalentSkillIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TalentSkillId);
      }
      if (LevelFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
      }
      if (ExpFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Exp);
      }
      return size;
    }

    /// <summary>
    /// Each known tag writes through its property setter, so the flag and the value change together
    /// in every case.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Code = input.ReadInt32();
            CodeFlag_ = true;
            break;
          }
          case 16: {
            PetId = input.ReadInt32();
            PetIdFlag_ = true;
            break;
          }
          case 24: {
            TalentSkillId = input.ReadInt32();
            TalentSkillIdFlag_ = true;
            break;
          }
          case 32: {
            Level = input.ReadInt32();
            LevelFlag_ = true;
            break;
          }
          case 40: {
            Exp = input.ReadInt32();
            ExpFlag_ = true;
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// 请求升级技能品质
  /// </summary>
  public sealed class ReqPetQualityTalentSkill : pb::IMessage {
    private static readonly pb::MessageParser<ReqPetQualityTalentSkill> _parser = new pb::MessageParser<ReqPetQualityTalentSkill>(() => new ReqPetQualityTalentSkill());

    public static pb::MessageParser<ReqPetQualityTalentSkill> Parser { get { return _parser; } }
    /// <summary>是否有 petId 字段</summary>
    public bool PetIdFlag_;
    /// <summary>宠物id,请求升级仙侍竞技场技能时请填写-1</summary>
    private int petId_;
    /// <summary>
    /// Field 1. The layout matches the upgrade request: two varint fields with tags 8 and 16.
    /// </summary>
    public int PetId {
      get { return petId_; }
      set { petId_ = value; PetIdFlag_ = true; }
    }

    /// <summary>是否有 talentSkillId 字段</summary>
    public bool TalentSkillIdFlag_;
    /// <summary>技能ID</summary>
    private int talentSkillId_;
    public int TalentSkillId {
      get { return talentSkillId_; }
      set { talentSkillId_ = value; TalentSkillIdFlag_ = true; }
    }

    /// <summary>
    /// Both fields are optional on the wire, so a request with neither flag set is a valid empty
    /// message of length 0.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (PetIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(PetId);
      }
      if (TalentSkillIdFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(TalentSkillId);
      }
    }

    /// <summary>
    /// Two 1-byte tags plus the varint lengths, each 1 to 10 bytes depending on magnitude and sign.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (PetIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PetId);
      }
      if (TalentSkillIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TalentSkillId);
      }
      return size;
    }

    /// <summary>
    /// Merges by tag like the other requests. On a fresh parser instance the resulting flags
    /// reflect exactly the fields present in the input.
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
            TalentSkillId = input.ReadInt32();
            TalentSkillIdFlag_ = true;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 返回升级技能品质
  /// </summary>
  public sealed class AckPetQualityTalentSkill : pb::IMessage {
    private static readonly pb::MessageParser<AckPetQualityTalentSkill> _parser = new pb::MessageParser<AckPetQualityTalentSkill>(() => new AckPetQualityTalentSkill());

    public static pb::MessageParser<AckPetQualityTalentSkill> Parser { get { return _parser; } }
    /// <summary>是否有 code 字段</summary>
    public bool CodeFlag_;
    /// <summary>errorCode</summary>
    private int code_;
    /// <summary>
    /// Field 1 of the quality response. The four-field layout matches AckPetLearnTalentSkill: code,
    /// pet, skill, then quality at tag 32.
    /// </summary>
    public int Code {
      get { return code_; }
      set { code_ = value; CodeFlag_ = true; }
    }

    /// <summary>是否有 petId 字段</summary>
    public bool PetIdFlag_;
    /// <summary>宠物id,客户端请求升级仙侍竞技场技能时请填写-1</summary>
    private int petId_;
    public int PetId {
      get { return petId_; }
      set { petId_ = value; PetIdFlag_ = true; }
    }

    /// <summary>是否有 talentSkillId 字段</summary>
    public bool TalentSkillIdFlag_;
    /// <summary>技能id</summary>
    private int talentSkillId_;
    public int TalentSkillId {
      get { return talentSkillId_; }
      set { talentSkillId_ = value; TalentSkillIdFlag_ = true; }
    }

    /// <summary>是否有 quality 字段</summary>
    public bool QualityFlag_;
    /// <summary>技能新品质</summary>
    private int quality_;
    public int Quality {
      get { return quality_; }
      set { quality_ = value; QualityFlag_ = true; }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (CodeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Code);
      }
      if (PetIdFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(PetId);
      }
      if (TalentSkillIdFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(TalentSkillId);
      }
      if (QualityFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(Quality);
      }
    }

    /// <summary>
    /// Example: all four fields flagged, with Code = 0, PetId = -1, TalentSkillId = 10 and Quality
    /// = 4, give 2 + 11 + 2 + 2 = 17 bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (CodeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
      }
      if (PetIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PetId);
      }
      if (TalentSkillIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TalentSkillId);
      }
      if (QualityFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Quality);
      }
      return size;
    }

    /// <summary>
    /// Tag 32 sets Quality. A response without it leaves Quality at its previous value, which is 0
    /// with QualityFlag_ false on a fresh instance.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Code = input.ReadInt32();
            CodeFlag_ = true;
            break;
          }
          case 16: {
            PetId = input.ReadInt32();
            PetIdFlag_ = true;
            break;
          }
          case 24: {
            TalentSkillId = input.ReadInt32();
            TalentSkillIdFlag_ = true;
            break;
          }
          case 32: {
            Quality = input.ReadInt32();
            QualityFlag_ = true;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 请求卸下已学技能
  /// </summary>
  public sealed class ReqPetTakeOffTalentSkill : pb::IMessage {
    private static readonly pb::MessageParser<ReqPetTakeOffTalentSkill> _parser = new pb::MessageParser<ReqPetTakeOffTalentSkill>(() => new ReqPetTakeOffTalentSkill());

    public static pb::MessageParser<ReqPetTakeOffTalentSkill> Parser { get { return _parser; } }
    /// <summary>是否有 petId 字段</summary>
    public bool PetIdFlag_;
    /// <summary>学习技能的战宠实例ID,仙侍请填-1</summary>
    private int petId_;
    /// <summary>
    /// Same two-field shape as the upgrade and quality requests; the receiver tells the operations
    /// apart only by message type.
    /// </summary>
    public int PetId {
      get { return petId_; }
      set { petId_ = value; PetIdFlag_ = true; }
    }

    /// <summary>是否有 talentSkillId 字段</summary>
    public bool TalentSkillIdFlag_;
    /// <summary>要卸载的技能ID</summary>
    private int talentSkillId_;
    public int TalentSkillId {
      get { return talentSkillId_; }
      set { talentSkillId_ = value; TalentSkillIdFlag_ = true; }
    }

    /// <summary>
    /// Writes tags 8 and 16, and only for flagged fields.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (PetIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(PetId);
      }
      if (TalentSkillIdFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(TalentSkillId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (PetIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PetId);
      }
      if (TalentSkillIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TalentSkillId);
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
          // Reading the same tag again overwrites PetId; no list of values is kept.
          case 8: {
            PetId = input.ReadInt32();
            PetIdFlag_ = true;
            break;
          }
          case 16: {
            TalentSkillId = input.ReadInt32();
            TalentSkillIdFlag_ = true;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 返回卸载技能
  /// </summary>
  public sealed class AckPetTakeOffTalentSkill : pb::IMessage {
    private static readonly pb::MessageParser<AckPetTakeOffTalentSkill> _parser = new pb::MessageParser<AckPetTakeOffTalentSkill>(() => new AckPetTakeOffTalentSkill());

    public static pb::MessageParser<AckPetTakeOffTalentSkill> Parser { get { return _parser; } }
    /// <summary>是否有 petId 字段</summary>
    public bool PetIdFlag_;
    /// <summary>战宠格子ID</summary>
    private int petId_;
    /// <summary>
    /// Field 1 (tag 8), the same wire slot as PetId in the take-off request, so each message
    /// decodes the other's bytes into matching fields.
    /// </summary>
    public int PetId {
      get { return petId_; }
      set { petId_ = value; PetIdFlag_ = true; }
    }

    /// <summary>是否有 talentSkillId 字段</summary>
    public bool TalentSkillIdFlag_;
    /// <summary>卸载的技能ID</summary>
    private int talentSkillId_;
    public int TalentSkillId {
      get { return talentSkillId_; }
      set { talentSkillId_ = value; TalentSkillIdFlag_ = true; }
    }

    /// <summary>
    /// Writes the two flagged fields. This response has no code field, so it carries no result
    /// status of its own.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (PetIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(PetId);
      }
      if (TalentSkillIdFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(TalentSkillId);
      }
    }

    /// <summary>
    /// Example: PetId = 2 and TalentSkillId = 500 give (1 + 1) + (1 + 2) = 5 bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (PetIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PetId);
      }
      if (TalentSkillIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TalentSkillId);
      }
      return size;
    }

    /// <summary>
    /// Tags 8 and 16 fill the two fields; all others are skipped.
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
            TalentSkillId = input.ReadInt32();
            TalentSkillIdFlag_ = true;
            break;
          }
        }
      }
    }

  }
  /// <summary>
  ///请求宠物悟技能    /// </summary>
  public sealed class ReqPetComprehendTalentSkill : pb::IMessage
  {
    /// <summary>
    /// Shared parser for the comprehend request; its factory creates an empty instance with all
    /// four flags false.
    /// </summary>
    private static readonly pb::MessageParser<ReqPetComprehendTalentSkill> _parser = new pb::MessageParser<ReqPetComprehendTalentSkill>(() => new ReqPetComprehendTalentSkill());
    public static pb::MessageParser<ReqPetComprehendTalentSkill> Parser { get { return _parser; } }
    /// <summary>是否有 petId 字段</summary>
    public bool PetIdFlag_;
    /// <summary>宠物ID</summary>
    private int petId_;
    /// <summary>
    /// Field 1. GoodId, EatenPetId and GridId follow as fields 2 to 4, written with tags 16, 24 and
    /// 32.
    /// </summary>
    public int PetId {
      get { return petId_; }
      set { petId_ = value; PetIdFlag_ = true; }
    }

    /// <summary>是否有 goodId 字段</summary>
    public bool GoodIdFlag_;
    /// <summary>使用的技能书ID</summary>
    private int goodId_;
    public int GoodId {
      get { return goodId_; }
      set { goodId_ = value; GoodIdFlag_ = true; }
    }
    /// <summary>是否有 eatenPetId 字段</summary>
    public bool EatenPetIdFlag_;
    /// <summary>被吞噬的宠物ID</summary>
    private int eatenPetId_;
    public int EatenPetId {
      get { return eatenPetId_; }
      set { eatenPetId_ = value; EatenPetIdFlag_ = true; }
    }
    /// <summary>是否有 gridId 字段</summary>
    public bool GridIdFlag_;
    /// <summary>被吞噬在战宠背包格子ID</summary>
    private int gridId_;
    public int GridId {
      get { return gridId_; }
      set { gridId_ = value; GridIdFlag_ = true; }
    }
    
    //
    // 摘要:
    //     将消息写入编码流
    //
    // 参数:
    //   output:
    //     编码流
    public void WriteTo(pb::CodedOutputStream output)
    {
      // Each field is written only when flagged. A request can carry, for example, a GoodId
      // without an EatenPetId, or the reverse, because this class does not check which combination
      // is set.
      if (PetIdFlag_)
      {
        output.WriteRawTag(8);
        output.WriteInt32(PetId);
      }
      if (GoodIdFlag_)
      {
        output.WriteRawTag(16);
        output.WriteInt32(GoodId);
      }
      if (EatenPetIdFlag_)
      {
        output.WriteRawTag(24);
        output.WriteInt32(EatenPetId);
      }
      if (GridIdFlag_)
      {
        output.WriteRawTag(32);
        output.WriteInt32(GridId);
      }
    }
    //
    // 摘要:
    //     返回 Message 的大小
    public int CalculateSize()
    {
      // Example: PetId = 7, GoodId = 20001 and GridId = 3, with EatenPetId unset, give 2 + (1 + 3)
      // + 2 = 8 bytes, because 20001 exceeds 16383 and needs three varint bytes.
      int size = 0;
      if (PetIdFlag_)
      {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PetId);
      }
      if (GoodIdFlag_)
      {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GoodId);
      }
      if (EatenPetIdFlag_)
      {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(EatenPetId);
      }
      if (GridIdFlag_)
      {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GridId);
      }
      return size;
    }
    
    //
    // 摘要:
    //     从编码流中读取出并覆盖到当前的 Message
    public void MergeFrom(pb::CodedInputStream input)
    {
      // The loop ends when ReadTag returns 0. Tags 8 to 32 fill the four fields, and the rest are
      // skipped.
      uint tag;
      while ((tag = input.ReadTag()) != 0)
      {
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
            GoodId = input.ReadInt32();
            GoodIdFlag_ = true;
            break;
          }
          // EatenPetId is field 3; like the other fields, it overwrites any earlier value on this
          // instance.
          case 24: {
            EatenPetId = input.ReadInt32();
            EatenPetIdFlag_ = true;
            break;
          }
          case 32: {
            GridId = input.ReadInt32();
            GridIdFlag_ = true;
            break;
          }
        }
      }
    }
  }
}
