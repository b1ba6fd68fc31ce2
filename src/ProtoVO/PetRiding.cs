/*
 * One reply carrying two KeyValueMap lists and two int32 lists, a reply holding a single int32
 * Code, and four requests that each carry only an int32 ConfigId, all in protobuf wire format. As
 * with the other messages, each field has a public presence flag raised by scalar setters and list
 * getters, and WriteTo and CalculateSize skip unflagged fields. The int32 lists are written
 * packed, one length-delimited block per list, yet MergeFrom also accepts them as one varint per
 * tag, so either encoding decodes to the same list.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace ProtoVO {

  /// <summary>
  ///伙伴骑乘状态下发
  /// </summary>
  public sealed class AckPetRidingInfo : pb::IMessage {
    public static pb::MessageParser<AckPetRidingInfo> Parser { get { return _parser; } }

    private readonly pbc::RepeatedField<global::ProtoVO.KeyValueMap> classLvs_ = new pbc::RepeatedField<global::ProtoVO.KeyValueMap>();
    public pbc::RepeatedField<global::ProtoVO.KeyValueMap> ClassLvs {
      // Reading ClassLvs or any other list property raises its flag, so code that merely inspects
      // a list marks it for writing; with no elements it still adds nothing to the output.
      get { ClassLvsFlag_ = true; return classLvs_; }
    }
    public bool ClassLvsFlag_;

    private readonly pbc::RepeatedField<global::ProtoVO.KeyValueMap> buffs_ = new pbc::RepeatedField<global::ProtoVO.KeyValueMap>();
    public pbc::RepeatedField<global::ProtoVO.KeyValueMap> Buffs {
      get { BuffsFlag_ = true; return buffs_; }
    }
    public bool BuffsFlag_;

    /// <summary>
    /// Plain int32 values rather than messages, which lets the codec pack them into one
    /// length-delimited block instead of one tag per value.
    /// </summary>
    private readonly pbc::RepeatedField<int> allLvs_ = new pbc::RepeatedField<int>();
    public pbc::RepeatedField<int> AllLvs {
      get { AllLvsFlag_ = true; return allLvs_; }
    }
    public bool AllLvsFlag_;

    private readonly pbc::RepeatedField<int> achievements_ = new pbc::RepeatedField<int>();
    public pbc::RepeatedField<int> Achievements {
      get { AchievementsFlag_ = true; return achievements_; }
    }
    public bool AchievementsFlag_;

    public void WriteTo(pb::CodedOutputStream output) {
      if (ClassLvsFlag_) {
        classLvs_.WriteTo(output, _repeated_classLvs_codec);
      }
      if (BuffsFlag_) {
        buffs_.WriteTo(output, _repeated_buffs_codec);
      }
      if (AllLvsFlag_) {
        // Written packed: tag 26, a varint byte count, then every value as a varint back to back.
        allLvs_.WriteTo(output, _repeated_allLvs_codec);
      }
      if (AchievementsFlag_) {
        achievements_.WriteTo(output, _repeated_achievements_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ClassLvsFlag_) {
        size += classLvs_.CalculateSize(_repeated_classLvs_codec);
      }
      if (BuffsFlag_) {
        size += buffs_.CalculateSize(_repeated_buffs_codec);
      }
      if (AllLvsFlag_) {
        // For AllLvs = [1, 2, 300] the packed payload is 1 + 1 + 2 = 4 bytes, so with the tag byte
        // and a one-byte length the field adds 6; a single negative value alone would take 10
        // payload bytes.
        size += allLvs_.CalculateSize(_repeated_allLvs_codec);
      }
      if (AchievementsFlag_) {
        size += achievements_.CalculateSize(_repeated_achievements_codec);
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
          // Tag 10 is field 1, length-delimited; each record is one KeyValueMap appended to
          // ClassLvs.
          case 10: {
            classLvs_.AddEntriesFrom(input, _repeated_classLvs_codec);
            ClassLvsFlag_ = true;
            break;
          }
          case 18: {
            buffs_.AddEntriesFrom(input, _repeated_buffs_codec);
            BuffsFlag_ = true;
            break;
          }
          // Tag 26 is field 3 packed and tag 24 is field 3 as a single varint; AddEntriesFrom
          // reads whichever form the current tag names, so both labels share one branch and values
          // are appended in order.
          case 26:
          case 24: {
            allLvs_.AddEntriesFrom(input, _repeated_allLvs_codec);
            AllLvsFlag_ = true;
            break;
          }
          // Same pairing for Achievements: 34 is the packed form, 32 is one value per tag.
          case 34:
          case 32: {
            achievements_.AddEntriesFrom(input, _repeated_achievements_codec);
            AchievementsFlag_ = true;
            break;
          }
        }
      }
    }

    #region Nested types
    #endregion

    #region Fields
    private static readonly pb::MessageParser<AckPetRidingInfo> _parser = new pb::MessageParser<AckPetRidingInfo>(() => new AckPetRidingInfo());
    private static readonly pb::FieldCodec<global::ProtoVO.KeyValueMap> _repeated_classLvs_codec = pb::FieldCodec.ForMessage(10, global::ProtoVO.KeyValueMap.Parser);
    private static readonly pb::FieldCodec<global::ProtoVO.KeyValueMap> _repeated_buffs_codec = pb::FieldCodec.ForMessage(18, global::ProtoVO.KeyValueMap.Parser);
    /// <summary>
    /// The codec tag 26 fixes the packed form used by WriteTo and CalculateSize; the unpacked tag
    /// 24 is recognised only when reading.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_allLvs_codec = pb::FieldCodec.ForInt32(26);
    /// <summary>
    /// Tag 34 is field 4 with wire type 2, so Achievements is likewise written packed.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_achievements_codec = pb::FieldCodec.ForInt32(34);
    #endregion
  }

  /// <summary>
  ///伙伴骑乘角色升级
  /// </summary>
  public sealed class ReqPetRidingClassLvUp : pb::IMessage {
    public static pb::MessageParser<ReqPetRidingClassLvUp> Parser { get { return _parser; } }

    /// <summary>
    /// The sole field, at tag 8; the three requests below share this layout, so all four encode a
    /// given ConfigId to identical bytes and cannot be told apart by content.
    /// </summary>
    public int ConfigId {
      get { return configId_; }
      set {
      configId_ = value;
      ConfigIdFlag_ = true;
      }
    }
    public bool ConfigIdFlag_;
    private int configId_;

    public void WriteTo(pb::CodedOutputStream output) {
      if (ConfigIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(ConfigId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ConfigIdFlag_) {
        // ConfigId = 1001 needs a two-byte varint, so the message is 3 bytes; left unset it is 0
        // bytes.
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
            ConfigIdFlag_ = true;
            break;
          }
        }
      }
    }

    #region Nested types
    #endregion

    #region Fields
    private static readonly pb::MessageParser<ReqPetRidingClassLvUp> _parser = new pb::MessageParser<ReqPetRidingClassLvUp>(() => new ReqPetRidingClassLvUp());
    #endregion
  }

  /// <summary>
  ///伙伴骑乘角色升级返回
  /// </summary>
  public sealed class AckPetRidingClassLvUp : pb::IMessage {
    public static pb::MessageParser<AckPetRidingClassLvUp> Parser { get { return _parser; } }

    /// <summary>
    /// A reply built without setting Code encodes to zero bytes and parses back with CodeFlag_
    /// false and Code 0.
    /// </summary>
    public int Code {
      get { return code_; }
      set {
      code_ = value;
      CodeFlag_ = true;
      }
    }
    public bool CodeFlag_;
    private int code_;

    public void WriteTo(pb::CodedOutputStream output) {
      if (CodeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Code);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (CodeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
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
            // A later tag 8 overwrites an earlier one, so the last Code in the input wins.
            Code = input.ReadInt32();
            CodeFlag_ = true;
            break;
          }
        }
      }
    }

    #region Nested types
    #endregion

    #region Fields
    private static readonly pb::MessageParser<AckPetRidingClassLvUp> _parser = new pb::MessageParser<AckPetRidingClassLvUp>(() => new AckPetRidingClassLvUp());
    #endregion
  }

  /// <summary>
  ///伙伴骑乘激活
  /// </summary>
  public sealed class ReqPetRidingActivateOrReset : pb::IMessage {
    public static pb::MessageParser<ReqPetRidingActivateOrReset> Parser { get { return _parser; } }

    /// <summary>
    /// Same single-field layout as ReqPetRidingClassLvUp: ConfigId on tag 8 with its own flag.
    /// </summary>
    public int ConfigId {
      get { return configId_; }
      set {
      configId_ = value;
      ConfigIdFlag_ = true;
      }
    }
    public bool ConfigIdFlag_;
    private int configId_;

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
            ConfigIdFlag_ = true;
            break;
          }
        }
      }
    }

    #region Nested types
    #endregion

    #region Fields
    private static readonly pb::MessageParser<ReqPetRidingActivateOrReset> _parser = new pb::MessageParser<ReqPetRidingActivateOrReset>(() => new ReqPetRidingActivateOrReset());
    #endregion
  }

  /// <summary>
  ///伙伴骑乘主副天赋树升级
  /// </summary>
  public sealed class ReqPetRidingAllLvs : pb::IMessage {
    public static pb::MessageParser<ReqPetRidingAllLvs> Parser { get { return _parser; } }

    /// <summary>
    /// ConfigId on tag 8 again; presence depends only on ConfigIdFlag_, so a ConfigId of 0 set
    /// through the setter is still sent.
    /// </summary>
    public int ConfigId {
      get { return configId_; }
      set {
      configId_ = value;
      ConfigIdFlag_ = true;
      }
    }
    public bool ConfigIdFlag_;
    private int configId_;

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
            ConfigIdFlag_ = true;
            break;
          }
        }
      }
    }

    #region Nested types
    #endregion

    #region Fields
    private static readonly pb::MessageParser<ReqPetRidingAllLvs> _parser = new pb::MessageParser<ReqPetRidingAllLvs>(() => new ReqPetRidingAllLvs());
    #endregion
  }

  /// <summary>
  ///伙伴骑乘领取成就奖励
  /// </summary>
  public sealed class ReqPetRidingAchievement : pb::IMessage {
    public static pb::MessageParser<ReqPetRidingAchievement> Parser { get { return _parser; } }

    /// <summary>
    /// Single ConfigId field on tag 8, encoded exactly like the other ConfigId requests in this
    /// file.
    /// </summary>
    public int ConfigId {
      get { return configId_; }
      set {
      configId_ = value;
      ConfigIdFlag_ = true;
      }
    }
    public bool ConfigIdFlag_;
    private int configId_;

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
          // Unknown tags are skipped, so extra fields in the input are lost if this request is
          // encoded again.
          default:
            input.SkipLastField();
            break;
          case 8: {
            ConfigId = input.ReadInt32();
            ConfigIdFlag_ = true;
            break;
          }
        }
      }
    }

    #region Nested types
    #endregion

    #region Fields
    private static readonly pb::MessageParser<ReqPetRidingAchievement> _parser = new pb::MessageParser<ReqPetRidingAchievement>(() => new ReqPetRidingAchievement());
    #endregion
  }

}
