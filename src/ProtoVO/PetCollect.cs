/*
 * Declares request and reply message classes named for pet composing, pet collection, collection
 * rewards and levels, and riding info, and encodes each one in the protobuf wire format by hand.
 * Each scalar or list has a public flag that its setter or getter turns on. WriteTo and
 * CalculateSize emit a field only when its flag is set, so a zero value is still sent once it has
 * been assigned. MergeFrom reads tags until the input ends, fills fields through the same setters
 * or by appending to lists, and skips tags it does not know. CalculateSize must make the same flag
 * checks as WriteTo, because message-typed lists take each element's length from its size before
 * writing it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

  #region 宠物图鉴

  //请求合成宠物
  public sealed class ReqComposePet : pb::IMessage {
    /// <summary>
    /// The backing lists are readonly and created once, so callers change them through the getters
    /// and never replace them. MergeFrom appends to them, so parsing into an instance that is
    /// already in use keeps its old entries.
    /// </summary>
    private readonly pbc::RepeatedField<int> petUid_ = new pbc::RepeatedField<int>();
    private readonly pbc::RepeatedField<int> itemConfigId_ = new pbc::RepeatedField<int>();
    private readonly pbc::RepeatedField<int> extPetUid_ = new pbc::RepeatedField<int>();

    /// <summary>
    /// This presence flag is set by the ConfigId setter. WriteTo and CalculateSize test the flag
    /// instead of comparing the value with zero, so ConfigId = 0 still goes out as the two bytes 8,
    /// 0. Setting the flag to true by hand without a value sends 0.
    /// </summary>
    public bool ConfigIdFlag_;
    private int configId_;
    /// <summary>
    /// The shared parser's factory makes a fresh ReqComposePet for each parse, so parsed messages
    /// do not share lists.
    /// </summary>
    public static pb::MessageParser<ReqComposePet> Parser { get { return _parser; } }

    /// <summary>
    /// 目标宠物id
    /// </summary>
    public int ConfigId {
      get { return configId_; }
      // Assigning any value, including 0, marks field 1 as present for writing.
      set {
        configId_ = value;
        ConfigIdFlag_ = true;
      }
    }

    /// <summary>
    /// 已有的目标宠物id
    /// </summary>
    public pbc::RepeatedField<int> PetUid {
      // Any access through this getter marks the list present, even just reading Count. An empty
      // list still writes no bytes through RepeatedField.WriteTo, so the flag only changes the
      // output once entries exist.
      get { 
        PetUidFlag_ = true;
        return petUid_; 
      }
    }
    /// <summary>
    /// This flag is also set by MergeFrom when field 2 is parsed, so a parsed list is written back
    /// out.
    /// </summary>
    public bool PetUidFlag_;

    /// <summary>
    /// 需要消耗的合成材料
    /// </summary>
    public pbc::RepeatedField<int> ItemConfigId {
      get { 
        ItemConfigIdFlag_ = true;
        return itemConfigId_; 
      }
    }
    public bool ItemConfigIdFlag_;

    /// <summary>
    /// 需要消耗的合成材料
    /// </summary>
    public pbc::RepeatedField<int> ExtPetUid {
      get { 
        ExtPetUidFlag_ = true;
        return extPetUid_; 
      }
    }
    public bool ExtPetUidFlag_;

    /// <summary>
    /// The parser is static and shared by all callers. Each parse calls the factory, so state never
    /// carries over between parsed messages.
    /// </summary>
    private static readonly pb::MessageParser<ReqComposePet> _parser = new pb::MessageParser<ReqComposePet>(() => new ReqComposePet());

    /// <summary>
    /// Tag 18 is field 2 with wire type 2 (2 &lt;&lt; 3 | 2), so this codec writes the list packed:
    /// one tag, a byte length, then the varints. Example: entries 5 and 300 are written as 18, 3,
    /// 5, 172, 2.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_petUid_codec = pb::FieldCodec.ForInt32(18);

    /// <summary>
    /// Tag 26 is field 3 in packed form (3 &lt;&lt; 3 | 2). MergeFrom also accepts the unpacked tag
    /// 24.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_itemConfigId_codec = pb::FieldCodec.ForInt32(26);

    /// <summary>
    /// Tag 34 is field 4 in packed form (4 &lt;&lt; 3 | 2). MergeFrom also accepts the unpacked tag
    /// 32.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_extPetUid_codec = pb::FieldCodec.ForInt32(34);

    /// <summary>
    /// Fields are written in ascending field-number order from 1 to 4, each only when its flag is
    /// set. The raw tag byte 8 is field 1 as a varint.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (ConfigIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(ConfigId);
      }
      if (PetUidFlag_) {
        petUid_.WriteTo(output, _repeated_petUid_codec);
      }
      if (ItemConfigIdFlag_) {
        itemConfigId_.WriteTo(output, _repeated_itemConfigId_codec);
      }
      if (ExtPetUidFlag_) {
        extPetUid_.WriteTo(output, _repeated_extPetUid_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ConfigIdFlag_) {
        // This counts one byte for tag 8 plus the varint length of the value. Example: 300 takes 2
        // bytes, for a total of 3. Any negative value takes 10 bytes because int32 is
        // sign-extended to 64 bits.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
      }
      if (PetUidFlag_) {
        size += petUid_.CalculateSize(_repeated_petUid_codec);
      }
      if (ItemConfigIdFlag_) {
        size += itemConfigId_.CalculateSize(_repeated_itemConfigId_codec);
      }
      if (ExtPetUidFlag_) {
        size += extPetUid_.CalculateSize(_repeated_extPetUid_codec);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped, and so is a known field number sent with an unexpected
            // wire type. Their data is dropped and is not kept for writing back out.
            input.SkipLastField();
            break;
          case 8: {
            // The read goes through the setter, so a parsed field 1 sets ConfigIdFlag_ and will be
            // written back. If tag 8 appears again, the later value overwrites the earlier one.
            ConfigId = input.ReadInt32();
            break;
          }
          // Tag 18 is the packed form of field 2 and tag 16 is the same field sent as a single
          // varint. AddEntriesFrom handles both forms and appends, so several runs are joined in
          // order.
          case 18:
          case 16: {
            petUid_.AddEntriesFrom(input, _repeated_petUid_codec);
            // The flag is set directly because the private list is used here, which skips the
            // getter that would normally set it.
            PetUidFlag_ = true;
            break;
          }
          case 26:
          case 24: {
            itemConfigId_.AddEntriesFrom(input, _repeated_itemConfigId_codec);
            ItemConfigIdFlag_ = true;
            break;
          }
          case 34:
          case 32: {
            extPetUid_.AddEntriesFrom(input, _repeated_extPetUid_codec);
            ExtPetUidFlag_ = true;
            break;
          }
        }
      }
    }

  }

  //请求合成宠物返回
  public sealed class AckComposePet : pb::IMessage {
    /// <summary>
    /// Code uses the same set-once presence flag, so a reply built with Code = 0 still writes field
    /// 1 as the bytes 8, 0.
    /// </summary>
    public bool CodeFlag_;
    private int code_;
    private static readonly pb::MessageParser<AckComposePet> _parser = new pb::MessageParser<AckComposePet>(() => new AckComposePet());
    public static pb::MessageParser<AckComposePet> Parser { get { return _parser; } }

    public int Code {
      get { return code_; }
      set {
        code_ = value;
        CodeFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (CodeFlag_) {
        output.WriteRawTag(8);
        // The value is written as a varint. A negative Code takes 10 bytes, which matches what
        // CalculateSize counts.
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
            // A repeated tag 8 overwrites Code, so the last occurrence in the input wins.
            Code = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  //请求宠物图鉴信息
  public sealed class ReqPetCollectNumInfo : pb::IMessage {
    /// <summary>
    /// This message has no fields. WriteTo writes nothing, CalculateSize returns 0, and MergeFrom
    /// skips every tag, so an empty byte array is its whole encoding.
    /// </summary>
    private static readonly pb::MessageParser<ReqPetCollectNumInfo> _parser = new pb::MessageParser<ReqPetCollectNumInfo>(() => new ReqPetCollectNumInfo());
    public static pb::MessageParser<ReqPetCollectNumInfo> Parser { get { return _parser; } }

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

  //请求宠物图鉴信息返回
  public sealed class AckPetCollectNumInfo : pb::IMessage {
    /// <summary>
    /// These three lists hold fields 1, 2 and 3. Each list is readonly and grows through MergeFrom
    /// or through its getter.
    /// </summary>
    private readonly pbc::RepeatedField<int> numAchievements_ = new pbc::RepeatedField<int>();
    private readonly pbc::RepeatedField<int> lights_ = new pbc::RepeatedField<int>();
    private readonly pbc::RepeatedField<global::ProtoVO.KeyValueMap> rareProgress_ = new pbc::RepeatedField<global::ProtoVO.KeyValueMap>();

    /// <summary>
    /// This flag is set by the NumAchievements getter or by MergeFrom, and it gates field 1 in
    /// WriteTo and CalculateSize.
    /// </summary>
    public bool NumAchievementsFlag_;
    private static readonly pb::MessageParser<AckPetCollectNumInfo> _parser = new pb::MessageParser<AckPetCollectNumInfo>(() => new AckPetCollectNumInfo());
    public static pb::MessageParser<AckPetCollectNumInfo> Parser { get { return _parser; } }

    public pbc::RepeatedField<int> NumAchievements {
      get { 
        NumAchievementsFlag_ = true;
        return numAchievements_; 
      }
    }

    /// <summary>
    /// 松围家族点亮情况
    /// </summary>
    public pbc::RepeatedField<int> Lights {
      get { 
        LightsFlag_ = true;
        return lights_; 
      }
    }
    public bool LightsFlag_;

    /// <summary>
    /// 稀有宠物点亮进度
    /// </summary>
    public pbc::RepeatedField<global::ProtoVO.KeyValueMap> RareProgress {
      get { 
        RareProgressFlag_ = true;
        return rareProgress_; 
      }
    }
    public bool RareProgressFlag_;

    /// <summary>
    /// Tag 10 is field 1 in packed form. MergeFrom also accepts tag 8 for entries sent as single
    /// varints.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_numAchievements_codec = pb::FieldCodec.ForInt32(10);

    /// <summary>
    /// Tag 18 is field 2 in packed form. MergeFrom also accepts tag 16.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_lights_codec = pb::FieldCodec.ForInt32(18);

    /// <summary>
    /// Field 3 holds embedded KeyValueMap messages, each written as tag 26, a length, then the
    /// message. Message lists cannot be packed, so MergeFrom has only case 26 for this field.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.KeyValueMap> _repeated_rareProgress_codec = pb::FieldCodec.ForMessage(26, global::ProtoVO.KeyValueMap.Parser);

    public void WriteTo(pb::CodedOutputStream output) {
      if (NumAchievementsFlag_) {
        numAchievements_.WriteTo(output, _repeated_numAchievements_codec);
      }
      if (LightsFlag_) {
        lights_.WriteTo(output, _repeated_lights_codec);
      }
      if (RareProgressFlag_) {
        rareProgress_.WriteTo(output, _repeated_rareProgress_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (NumAchievementsFlag_) {
        size += numAchievements_.CalculateSize(_repeated_numAchievements_codec);
      }
      if (LightsFlag_) {
        size += lights_.CalculateSize(_repeated_lights_codec);
      }
      if (RareProgressFlag_) {
        size += rareProgress_.CalculateSize(_repeated_rareProgress_codec);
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
          case 10:
          case 8: {
            numAchievements_.AddEntriesFrom(input, _repeated_numAchievements_codec);
            NumAchievementsFlag_ = true;
            break;
          }
          case 18:
          case 16: {
            lights_.AddEntriesFrom(input, _repeated_lights_codec);
            LightsFlag_ = true;
            break;
          }
          // Each tag 26 parses one element through KeyValueMap.Parser and appends it to the list.
          case 26: {
            rareProgress_.AddEntriesFrom(input, _repeated_rareProgress_codec);
            RareProgressFlag_ = true;
            break;
          }
        }
      }
    }

  }

  //请求点亮松围森林的灯光
  public sealed class ReqPetCollectLight : pb::IMessage {
    /// <summary>
    /// PetId is sent as field 1 only after it has been assigned. Assigning 0 still writes the bytes
    /// 8, 0.
    /// </summary>
    public bool PetIdFlag_;
    private int petId_;
    private static readonly pb::MessageParser<ReqPetCollectLight> _parser = new pb::MessageParser<ReqPetCollectLight>(() => new ReqPetCollectLight());
    public static pb::MessageParser<ReqPetCollectLight> Parser { get { return _parser; } }

    public int PetId {
      get { return petId_; }
      set {
        petId_ = value;
        PetIdFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (PetIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(PetId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      // Example: PetId 12 gives 1 + 1 = 2 bytes, and PetId -1 gives 1 + 10 = 11.
      if (PetIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PetId);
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
            PetId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  //请求领取宠物图鉴数量奖励
  public sealed class ReqPetCollectNumReward : pb::IMessage {
    /// <summary>
    /// ConfigId follows the same presence rule as in the other requests: it is written once
    /// assigned, whatever its value.
    /// </summary>
    public bool ConfigIdFlag_;
    private int configId_;
    private static readonly pb::MessageParser<ReqPetCollectNumReward> _parser = new pb::MessageParser<ReqPetCollectNumReward>(() => new ReqPetCollectNumReward());
    public static pb::MessageParser<ReqPetCollectNumReward> Parser { get { return _parser; } }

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

  //请求宠物图典类型激活信息
  public sealed class ReqPetCollectTypeInfo : pb::IMessage {
    /// <summary>
    /// This message has no fields, so its encoding is empty and parsing it only skips tags.
    /// </summary>
    private static readonly pb::MessageParser<ReqPetCollectTypeInfo> _parser = new pb::MessageParser<ReqPetCollectTypeInfo>(() => new ReqPetCollectTypeInfo());
    public static pb::MessageParser<ReqPetCollectTypeInfo> Parser { get { return _parser; } }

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

  //请求宠物图典类型激活信息 ---返回
  public sealed class AckPetCollectTypeInfo : pb::IMessage {
    /// <summary>
    /// This is the only field, field 1, a list of ints. MergeFrom appends to it, so the list is not
    /// cleared between parses into the same instance.
    /// </summary>
    private readonly pbc::RepeatedField<int> typeAchievements_ = new pbc::RepeatedField<int>();

    public bool TypeAchievementsFlag_;
    private static readonly pb::MessageParser<AckPetCollectTypeInfo> _parser = new pb::MessageParser<AckPetCollectTypeInfo>(() => new AckPetCollectTypeInfo());
    public static pb::MessageParser<AckPetCollectTypeInfo> Parser { get { return _parser; } }

    public pbc::RepeatedField<int> TypeAchievements {
      get { 
        TypeAchievementsFlag_ = true;
        return typeAchievements_; 
      }
    }

    /// <summary>
    /// Tag 10 writes field 1 packed. MergeFrom also takes the unpacked tag 8.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_typeAchievements_codec = pb::FieldCodec.ForInt32(10);

    public void WriteTo(pb::CodedOutputStream output) {
      if (TypeAchievementsFlag_) {
        typeAchievements_.WriteTo(output, _repeated_typeAchievements_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (TypeAchievementsFlag_) {
        size += typeAchievements_.CalculateSize(_repeated_typeAchievements_codec);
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
          // Both the packed and the unpacked forms of field 1 append to the same list and set its
          // flag.
          case 10:
          case 8: {
            typeAchievements_.AddEntriesFrom(input, _repeated_typeAchievements_codec);
            TypeAchievementsFlag_ = true;
            break;
          }
        }
      }
    }

  }

  //请求领取宠物图典类型奖励
  public sealed class ReqPetCollectTypeReward : pb::IMessage {
    /// <summary>
    /// ConfigId is written as field 1 only after its setter has run, either directly or through
    /// MergeFrom.
    /// </summary>
    public bool ConfigIdFlag_;
    private int configId_;
    private static readonly pb::MessageParser<ReqPetCollectTypeReward> _parser = new pb::MessageParser<ReqPetCollectTypeReward>(() => new ReqPetCollectTypeReward());
    public static pb::MessageParser<ReqPetCollectTypeReward> Parser { get { return _parser; } }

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

  //請求宠物图鉴领奖类型信息
  public sealed class ReqPetCollectLvInfo : pb::IMessage {
    /// <summary>
    /// This message has no fields, so WriteTo writes nothing and CalculateSize returns 0.
    /// </summary>
    private static readonly pb::MessageParser<ReqPetCollectLvInfo> _parser = new pb::MessageParser<ReqPetCollectLvInfo>(() => new ReqPetCollectLvInfo());
    public static pb::MessageParser<ReqPetCollectLvInfo> Parser { get { return _parser; } }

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

  //請求宠物图鉴领奖类型信息返回
  public sealed class AckPetCollectLvInfo : pb::IMessage {
    /// <summary>
    /// Field 1 is a list of PBPetCollectLvDetail entries. Each element keeps its own presence
    /// flags, which decide which of its own fields get written.
    /// </summary>
    private readonly pbc::RepeatedField<global::ProtoVO.PBPetCollectLvDetail> typeLvs_ = new pbc::RepeatedField<global::ProtoVO.PBPetCollectLvDetail>();

    public bool TypeLvsFlag_;
    private static readonly pb::MessageParser<AckPetCollectLvInfo> _parser = new pb::MessageParser<AckPetCollectLvInfo>(() => new AckPetCollectLvInfo());
    public static pb::MessageParser<AckPetCollectLvInfo> Parser { get { return _parser; } }

    public pbc::RepeatedField<global::ProtoVO.PBPetCollectLvDetail> TypeLvs {
      get { 
        TypeLvsFlag_ = true;
        return typeLvs_; 
      }
    }

    /// <summary>
    /// Field 1 is written as embedded PBPetCollectLvDetail messages. The codec takes each element's
    /// length from its CalculateSize before calling its WriteTo, so those two methods must agree.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PBPetCollectLvDetail> _repeated_typeLvs_codec = pb::FieldCodec.ForMessage(10, global::ProtoVO.PBPetCollectLvDetail.Parser);

    public void WriteTo(pb::CodedOutputStream output) {
      if (TypeLvsFlag_) {
        typeLvs_.WriteTo(output, _repeated_typeLvs_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (TypeLvsFlag_) {
        size += typeLvs_.CalculateSize(_repeated_typeLvs_codec);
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
          // Each tag 10 parses one detail through PBPetCollectLvDetail.Parser and appends it to
          // the list.
          case 10: {
            typeLvs_.AddEntriesFrom(input, _repeated_typeLvs_codec);
            TypeLvsFlag_ = true;
            break;
          }
        }
      }
    }

  }

  //请求激活宠物图鉴领奖类型等级
  public sealed class ReqPetCollectLvActivate : pb::IMessage {
    /// <summary>
    /// ConfigId is field 1 and is written as a varint only once it has been set.
    /// </summary>
    public bool ConfigIdFlag_;
    private int configId_;
    private static readonly pb::MessageParser<ReqPetCollectLvActivate> _parser = new pb::MessageParser<ReqPetCollectLvActivate>(() => new ReqPetCollectLvActivate());
    public static pb::MessageParser<ReqPetCollectLvActivate> Parser { get { return _parser; } }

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

  //請求升级
  public sealed class ReqPetCollectLvUp : pb::IMessage {
    /// <summary>
    /// This request carries a scalar field 1 and a list in field 2. Each has its own flag, so
    /// either one can be sent without the other.
    /// </summary>
    public bool ConfigIdFlag_;
    private int configId_;
    private readonly pbc::RepeatedField<int> petIds_ = new pbc::RepeatedField<int>();
    private static readonly pb::MessageParser<ReqPetCollectLvUp> _parser = new pb::MessageParser<ReqPetCollectLvUp>(() => new ReqPetCollectLvUp());
    public static pb::MessageParser<ReqPetCollectLvUp> Parser { get { return _parser; } }

    public int ConfigId {
      get { return configId_; }
      set {
        configId_ = value;
        ConfigIdFlag_ = true;
      }
    }

    /// <summary>
    /// 宠物精粹配置表id
    /// </summary>
    public pbc::RepeatedField<int> PetIds {
      get { 
        PetIdsFlag_ = true;
        return petIds_; 
      }
    }
    public bool PetIdsFlag_;

    /// <summary>
    /// Tag 18 writes field 2 packed. Example: PetIds 4 and 9 are written as 18, 2, 4, 9.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_petIds_codec = pb::FieldCodec.ForInt32(18);

    public void WriteTo(pb::CodedOutputStream output) {
      if (ConfigIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(ConfigId);
      }
      // This comes after field 1, keeping the output in ascending field-number order.
      if (PetIdsFlag_) {
        petIds_.WriteTo(output, _repeated_petIds_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ConfigIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
      }
      if (PetIdsFlag_) {
        size += petIds_.CalculateSize(_repeated_petIds_codec);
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
          // Both the packed tag 18 and the unpacked tag 16 for field 2 append to petIds_.
          case 18:
          case 16: {
            petIds_.AddEntriesFrom(input, _repeated_petIds_codec);
            PetIdsFlag_ = true;
            break;
          }
        }
      }
    }

  }

  //宠物图鉴领奖类型等级信息
  public sealed class PBPetCollectLvDetail : pb::IMessage {
    /// <summary>
    /// There are three independent flags, so a detail can carry any subset of Id, Lv and Exp. Unset
    /// fields are left out, and after parsing they read back as 0 with their flag false.
    /// </summary>
    public bool IdFlag_;
    private int id_;
    public bool LvFlag_;
    private int lv_;
    public bool ExpFlag_;
    private int exp_;
    private static readonly pb::MessageParser<PBPetCollectLvDetail> _parser = new pb::MessageParser<PBPetCollectLvDetail>(() => new PBPetCollectLvDetail());
    public static pb::MessageParser<PBPetCollectLvDetail> Parser { get { return _parser; } }

    public int Id {
      get { return id_; }
      set {
        id_ = value;
        IdFlag_ = true;
      }
    }

    public int Lv {
      get { return lv_; }
      set {
        lv_ = value;
        LvFlag_ = true;
      }
    }

    public int Exp {
      get { return exp_; }
      set {
        exp_ = value;
        ExpFlag_ = true;
      }
    }

    /// <summary>
    /// Tags 8, 16 and 24 are fields 1, 2 and 3 as varints (field number shifted left by 3).
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (IdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Id);
      }
      if (LvFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Lv);
      }
      if (ExpFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(Exp);
      }
    }

    /// <summary>
    /// Example: Id 7 and Lv 3 with Exp unset gives 2 + 2 = 4. That total becomes the length prefix
    /// when this detail sits inside AckPetCollectLvInfo.TypeLvs.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (IdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
      }
      if (LvFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Lv);
      }
      if (ExpFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Exp);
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
          // Each case goes through the matching setter, so parsing sets the field's flag and a
          // repeated tag overwrites the earlier value.
          case 8: {
            Id = input.ReadInt32();
            break;
          }
          case 16: {
            Lv = input.ReadInt32();
            break;
          }
          case 24: {
            Exp = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  //请求坐骑面板信息
  public sealed class ReqPetRidingInfo : pb::IMessage {
    /// <summary>
    /// This message has no fields. An empty byte array parses to it, and writing it produces no
    /// bytes.
    /// </summary>
    private static readonly pb::MessageParser<ReqPetRidingInfo> _parser = new pb::MessageParser<ReqPetRidingInfo>(() => new ReqPetRidingInfo());
    public static pb::MessageParser<ReqPetRidingInfo> Parser { get { return _parser; } }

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

  #endregion

}

#endregion Designer generated code
