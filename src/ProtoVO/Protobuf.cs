/*
 * Defines four protocol buffer message classes that record whether each field is present with
 * public boolean flags, rather than by comparing values against their defaults. Every setter, and
 * every getter of a repeated field, raises the field's flag. WriteTo and CalculateSize then emit
 * or count only flagged fields, in ascending field-number order, so a field set to zero, false or
 * an empty string still goes on the wire. MergeFrom reads tags until the input ends and fills
 * known fields through the same properties, so a parsed message writes those fields back out.
 * Nested KeyValueMap, PropItemInfo, EquipEntry and EquipResetInfo values are sized and written
 * through their own CalculateSize and WriteTo.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

#region Messages
/// <summary>
/// Field numbers here are 1–4, 6–7, 11–22 and 31–34. Each tag is the field number times 8 plus the
/// wire type, so Score (field 7, varint) is tag 56 and Magics (field 11, length-delimited) is tag
/// 90. Fields 16 and up need a two-byte tag varint.
/// </summary>
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed class EquipItemInfo : pb::IMessage {

  /// <summary>
  /// There is one presence flag per field. They are public, so a caller may clear one to leave a
  /// field out of WriteTo, or set one to force a default value out. Nothing in these classes resets
  /// a flag once it is raised.
  /// </summary>
  public bool IndexFlag_;
  public bool IdFlag_;
  public bool ConfigIdFlag_;
  public bool CountFlag_;
  public bool BindFlag_;
  public bool ScoreFlag_;
  public bool MagicsFlag_;
  public bool CampAttrFlag_;
  public bool BasicAttrsFlag_;
  public bool EquipEntryFlag_;
  public bool JewelsFlag_;
  public bool FeatureArgFlag_;
  public bool ResistanceAttrsFlag_;
  public bool AbilityAttrsFlag_;
  public bool MythologyFixedAttrsFlag_;
  public bool MythologyRandomAttrsFlag_;
  public bool MythologyTrainProgressFlag_;
  public bool NameFlag_;
  public bool ResetInfoStagingFlag_;
  public bool EquipEntryRefineStagingFlag_;
  public bool CharacterFlag_;
  public bool RestTimeFlag_;

  /// <summary>
  /// The parser is shared, and its factory gives each parse a fresh EquipItemInfo. Flags therefore
  /// start false, and MergeFrom raises only those for fields present in the input.
  /// </summary>
  private static readonly pb::MessageParser<EquipItemInfo> _parser = new pb::MessageParser<EquipItemInfo>(() => new EquipItemInfo());
  public static pb::MessageParser<EquipItemInfo> Parser { get { return _parser; } }


  /// <summary>
  /// Every scalar property below follows this pattern: the setter raises the flag even when the
  /// assigned value is zero or equals the current one.
  /// </summary>
  private int index_;
  public int Index {
    get { return index_; }
    set {
      index_ = value;
      IndexFlag_ = true;
    }
  }

  private int id_;
  public int Id {
    get { return id_; }
    set {
      id_ = value;
      IdFlag_ = true;
    }
  }

  private int configId_;
  public int ConfigId {
    get { return configId_; }
    set {
      configId_ = value;
      ConfigIdFlag_ = true;
    }
  }

  private int count_;
  public int Count {
    get { return count_; }
    set {
      count_ = value;
      CountFlag_ = true;
    }
  }

  private int bind_;
  public int Bind {
    get { return bind_; }
    set {
      bind_ = value;
      BindFlag_ = true;
    }
  }

  private int score_;
  public int Score {
    get { return score_; }
    set {
      score_ = value;
      ScoreFlag_ = true;
    }
  }

  /// <summary>
  /// The codec carries the full tag (field 11, wire type 2), so RepeatedField writes each element
  /// as its own tag plus a length-prefixed KeyValueMap. The other message-list codecs work the same
  /// way with their own tags.
  /// </summary>
  private static readonly pb::FieldCodec<global::ProtoVO.KeyValueMap> _repeated_magics_codec
      = pb::FieldCodec.ForMessage(90, global::ProtoVO.KeyValueMap.Parser);
  private readonly pbc::RepeatedField<global::ProtoVO.KeyValueMap> magics_ = new pbc::RepeatedField<global::ProtoVO.KeyValueMap>();
  /// <summary>
  /// The getter raises the flag, because list contents change through the returned RepeatedField.
  /// Any read, even of Count, marks the field. An empty list still contributes zero bytes, since
  /// RepeatedField emits nothing when it has no elements.
  /// </summary>
  public pbc::RepeatedField<global::ProtoVO.KeyValueMap> Magics {
    get {
      MagicsFlag_ = true;
      return magics_;
    }
  }

  /// <summary>
  /// This starts null, and MergeFrom creates it on demand when tag 98 arrives.
  /// </summary>
  private global::ProtoVO.KeyValueMap campAttr_;
  public global::ProtoVO.KeyValueMap CampAttr {
    get { return campAttr_; }
    set {
      campAttr_ = value;
      CampAttrFlag_ = true;
    }
  }

  private static readonly pb::FieldCodec<global::ProtoVO.KeyValueMap> _repeated_basicAttrs_codec
      = pb::FieldCodec.ForMessage(106, global::ProtoVO.KeyValueMap.Parser);
  private readonly pbc::RepeatedField<global::ProtoVO.KeyValueMap> basicAttrs_ = new pbc::RepeatedField<global::ProtoVO.KeyValueMap>();
  public pbc::RepeatedField<global::ProtoVO.KeyValueMap> BasicAttrs {
    get {
      BasicAttrsFlag_ = true;
      return basicAttrs_;
    }
  }

  private static readonly pb::FieldCodec<global::ProtoVO.EquipEntry> _repeated_equipEntry_codec
      = pb::FieldCodec.ForMessage(114, global::ProtoVO.EquipEntry.Parser);
  private readonly pbc::RepeatedField<global::ProtoVO.EquipEntry> equipEntry_ = new pbc::RepeatedField<global::ProtoVO.EquipEntry>();
  public pbc::RepeatedField<global::ProtoVO.EquipEntry> EquipEntry {
    get {
      EquipEntryFlag_ = true;
      return equipEntry_;
    }
  }

  private static readonly pb::FieldCodec<global::ProtoVO.PropItemInfo> _repeated_jewels_codec
      = pb::FieldCodec.ForMessage(122, global::ProtoVO.PropItemInfo.Parser);
  private readonly pbc::RepeatedField<global::ProtoVO.PropItemInfo> jewels_ = new pbc::RepeatedField<global::ProtoVO.PropItemInfo>();
  public pbc::RepeatedField<global::ProtoVO.PropItemInfo> Jewels {
    get {
      JewelsFlag_ = true;
      return jewels_;
    }
  }

  private int featureArg_;
  public int FeatureArg {
    get { return featureArg_; }
    set {
      featureArg_ = value;
      FeatureArgFlag_ = true;
    }
  }

  private static readonly pb::FieldCodec<global::ProtoVO.KeyValueMap> _repeated_resistanceAttrs_codec
      = pb::FieldCodec.ForMessage(138, global::ProtoVO.KeyValueMap.Parser);
  private readonly pbc::RepeatedField<global::ProtoVO.KeyValueMap> resistanceAttrs_ = new pbc::RepeatedField<global::ProtoVO.KeyValueMap>();
  public pbc::RepeatedField<global::ProtoVO.KeyValueMap> ResistanceAttrs {
    get {
      ResistanceAttrsFlag_ = true;
      return resistanceAttrs_;
    }
  }

  private static readonly pb::FieldCodec<global::ProtoVO.KeyValueMap> _repeated_abilityAttrs_codec
      = pb::FieldCodec.ForMessage(146, global::ProtoVO.KeyValueMap.Parser);
  private readonly pbc::RepeatedField<global::ProtoVO.KeyValueMap> abilityAttrs_ = new pbc::RepeatedField<global::ProtoVO.KeyValueMap>();
  public pbc::RepeatedField<global::ProtoVO.KeyValueMap> AbilityAttrs {
    get {
      AbilityAttrsFlag_ = true;
      return abilityAttrs_;
    }
  }

  private static readonly pb::FieldCodec<global::ProtoVO.KeyValueMap> _repeated_mythologyFixedAttrs_codec
      = pb::FieldCodec.ForMessage(154, global::ProtoVO.KeyValueMap.Parser);
  private readonly pbc::RepeatedField<global::ProtoVO.KeyValueMap> mythologyFixedAttrs_ = new pbc::RepeatedField<global::ProtoVO.KeyValueMap>();
  public pbc::RepeatedField<global::ProtoVO.KeyValueMap> MythologyFixedAttrs {
    get {
      MythologyFixedAttrsFlag_ = true;
      return mythologyFixedAttrs_;
    }
  }

  private static readonly pb::FieldCodec<global::ProtoVO.KeyValueMap> _repeated_mythologyRandomAttrs_codec
      = pb::FieldCodec.ForMessage(162, global::ProtoVO.KeyValueMap.Parser);
  private readonly pbc::RepeatedField<global::ProtoVO.KeyValueMap> mythologyRandomAttrs_ = new pbc::RepeatedField<global::ProtoVO.KeyValueMap>();
  public pbc::RepeatedField<global::ProtoVO.KeyValueMap> MythologyRandomAttrs {
    get {
      MythologyRandomAttrsFlag_ = true;
      return mythologyRandomAttrs_;
    }
  }

  /// <summary>
  /// Tag 170 is field 21 with wire type 2, so the ints are written packed: one tag, one length,
  /// then the varints back to back.
  /// </summary>
  private static readonly pb::FieldCodec<int> _repeated_mythologyTrainProgress_codec
      = pb::FieldCodec.ForInt32(170);
  private readonly pbc::RepeatedField<int> mythologyTrainProgress_ = new pbc::RepeatedField<int>();
  public pbc::RepeatedField<int> MythologyTrainProgress {
    get {
      MythologyTrainProgressFlag_ = true;
      return mythologyTrainProgress_;
    }
  }

  /// <summary>
  /// Name starts as the empty string, so the getter never returns null. The setter rejects null
  /// through ProtoPreconditions.CheckNotNull, which throws ArgumentNullException and leaves the old
  /// value and flag unchanged.
  /// </summary>
  private string name_ = "";
  public string Name {
    get { return name_; }
    set {
      name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      NameFlag_ = true;
    }
  }

  /// <summary>
  /// This starts null, and MergeFrom creates it when tag 250 arrives.
  /// </summary>
  private global::ProtoVO.EquipResetInfo resetInfoStaging_;
  public global::ProtoVO.EquipResetInfo ResetInfoStaging {
    get { return resetInfoStaging_; }
    set {
      resetInfoStaging_ = value;
      ResetInfoStagingFlag_ = true;
    }
  }

  /// <summary>
  /// Tag 258 is field 32, length-delimited. It needs two tag bytes, which the codec accounts for in
  /// both sizing and writing.
  /// </summary>
  private static readonly pb::FieldCodec<global::ProtoVO.EquipEntry> _repeated_equipEntryRefineStaging_codec
      = pb::FieldCodec.ForMessage(258, global::ProtoVO.EquipEntry.Parser);
  private readonly pbc::RepeatedField<global::ProtoVO.EquipEntry> equipEntryRefineStaging_ = new pbc::RepeatedField<global::ProtoVO.EquipEntry>();
  public pbc::RepeatedField<global::ProtoVO.EquipEntry> EquipEntryRefineStaging {
    get {
      EquipEntryRefineStagingFlag_ = true;
      return equipEntryRefineStaging_;
    }
  }

  private int character_;
  public int Character {
    get { return character_; }
    set {
      character_ = value;
      CharacterFlag_ = true;
    }
  }

  private int restTime_;
  public int RestTime {
    get { return restTime_; }
    set {
      restTime_ = value;
      RestTimeFlag_ = true;
    }
  }

  /// <summary>
  /// Emits flagged fields in field-number order. It must stay in step with CalculateSize: a field
  /// added here without its size term would make a length prefix computed from CalculateSize
  /// disagree with the bytes actually written.
  /// </summary>
  public void WriteTo(pb::CodedOutputStream output) {
    if (IndexFlag_) {
      // Raw tag bytes are the varint of the tag; 8 is field 1 with wire type 0.
      output.WriteRawTag(8);
      output.WriteInt32(Index);
    }
    if (IdFlag_) {
      output.WriteRawTag(16);
      output.WriteInt32(Id);
    }
    if (ConfigIdFlag_) {
      output.WriteRawTag(24);
      output.WriteInt32(ConfigId);
    }
    if (CountFlag_) {
      output.WriteRawTag(32);
      output.WriteInt32(Count);
    }
    if (BindFlag_) {
      output.WriteRawTag(48);
      output.WriteInt32(Bind);
    }
    if (ScoreFlag_) {
      output.WriteRawTag(56);
      output.WriteInt32(Score);
    }
    if (MagicsFlag_) {
      magics_.WriteTo(output, _repeated_magics_codec);
    }
    // Writes tag 98, then the nested message's length and bytes. WriteMessage gets the length from
    // the nested message's CalculateSize.
    if (CampAttrFlag_) {
      output.WriteRawTag(98);
      output.WriteMessage(CampAttr);
    }
    if (BasicAttrsFlag_) {
      basicAttrs_.WriteTo(output, _repeated_basicAttrs_codec);
    }
    if (EquipEntryFlag_) {
      equipEntry_.WriteTo(output, _repeated_equipEntry_codec);
    }
    if (JewelsFlag_) {
      jewels_.WriteTo(output, _repeated_jewels_codec);
    }
    if (FeatureArgFlag_) {
      // Tag 128 (field 16, varint) is above 127, so its varint takes two bytes. The low seven bits
      // are 0; adding the continuation bit gives 128, and 128 >> 7 gives 1.
      output.WriteRawTag(128, 1);
      output.WriteInt32(FeatureArg);
    }
    if (ResistanceAttrsFlag_) {
      resistanceAttrs_.WriteTo(output, _repeated_resistanceAttrs_codec);
    }
    if (AbilityAttrsFlag_) {
      abilityAttrs_.WriteTo(output, _repeated_abilityAttrs_codec);
    }
    if (MythologyFixedAttrsFlag_) {
      mythologyFixedAttrs_.WriteTo(output, _repeated_mythologyFixedAttrs_codec);
    }
    if (MythologyRandomAttrsFlag_) {
      mythologyRandomAttrs_.WriteTo(output, _repeated_mythologyRandomAttrs_codec);
    }
    // The codec writes these values packed under tag 170. An empty list writes nothing even when
    // the flag is set.
    if (MythologyTrainProgressFlag_) {
      mythologyTrainProgress_.WriteTo(output, _repeated_mythologyTrainProgress_codec);
    }
    if (NameFlag_) {
      // Field 22 with wire type 2 is tag 178. As a varint this is 178 (low seven bits 50 plus the
      // continuation bit) followed by 1.
      output.WriteRawTag(178, 1);
      output.WriteString(Name);
    }
    if (ResetInfoStagingFlag_) {
      output.WriteRawTag(250, 1);
      output.WriteMessage(ResetInfoStaging);
    }
    if (EquipEntryRefineStagingFlag_) {
      equipEntryRefineStaging_.WriteTo(output, _repeated_equipEntryRefineStaging_codec);
    }
    if (CharacterFlag_) {
      // Field 33 as a varint is tag 264. Its low seven bits are 8, which becomes 136 with the
      // continuation bit, and 264 >> 7 gives 2. RestTime below uses tag 272 the same way, giving
      // 144, 2.
      output.WriteRawTag(136, 2);
      output.WriteInt32(Character);
    }
    if (RestTimeFlag_) {
      output.WriteRawTag(144, 2);
      output.WriteInt32(RestTime);
    }
  }

  /// <summary>
  /// Returns the exact byte count WriteTo will produce. Each scalar term is the tag bytes plus the
  /// value's varint size. For example, Index = 300 adds 1 + 2 = 3, while any negative int32 is
  /// sign-extended to ten bytes, so Index = -1 adds 11.
  /// </summary>
  public int CalculateSize() {
    var size = 0;
    if (IndexFlag_) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Index);
    }
    if (IdFlag_) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
    }
    if (ConfigIdFlag_) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
    }
    if (CountFlag_) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Count);
    }
    if (BindFlag_) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Bind);
    }
    if (ScoreFlag_) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Score);
    }
    // Repeated sizes come from the codec, which already counts one tag per element (or one tag and
    // a length for the packed ints), so no tag byte is added here.
    if (MagicsFlag_) {
      size += magics_.CalculateSize(_repeated_magics_codec);
    }
    if (CampAttrFlag_) {
      // ComputeMessageSize counts the length prefix as well as the nested message's own
      // CalculateSize.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(CampAttr);
    }
    if (BasicAttrsFlag_) {
      size += basicAttrs_.CalculateSize(_repeated_basicAttrs_codec);
    }
    if (EquipEntryFlag_) {
      size += equipEntry_.CalculateSize(_repeated_equipEntry_codec);
    }
    if (JewelsFlag_) {
      size += jewels_.CalculateSize(_repeated_jewels_codec);
    }
    if (FeatureArgFlag_) {
      // The tag cost is 2 rather than 1 because tags of fields 16 and above take two bytes, as
      // written in WriteTo.
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(FeatureArg);
    }
    if (ResistanceAttrsFlag_) {
      size += resistanceAttrs_.CalculateSize(_repeated_resistanceAttrs_codec);
    }
    if (AbilityAttrsFlag_) {
      size += abilityAttrs_.CalculateSize(_repeated_abilityAttrs_codec);
    }
    if (MythologyFixedAttrsFlag_) {
      size += mythologyFixedAttrs_.CalculateSize(_repeated_mythologyFixedAttrs_codec);
    }
    if (MythologyRandomAttrsFlag_) {
      size += mythologyRandomAttrs_.CalculateSize(_repeated_mythologyRandomAttrs_codec);
    }
    if (MythologyTrainProgressFlag_) {
      size += mythologyTrainProgress_.CalculateSize(_repeated_mythologyTrainProgress_codec);
    }
    if (NameFlag_) {
      // ComputeStringSize counts the UTF-8 byte length plus its length prefix, not the number of
      // chars.
      size += 2 + pb::CodedOutputStream.ComputeStringSize(Name);
    }
    if (ResetInfoStagingFlag_) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(ResetInfoStaging);
    }
    if (EquipEntryRefineStagingFlag_) {
      size += equipEntryRefineStaging_.CalculateSize(_repeated_equipEntryRefineStaging_codec);
    }
    if (CharacterFlag_) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(Character);
    }
    if (RestTimeFlag_) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(RestTime);
    }
    return size;
  }

  /// <summary>
  /// Merges into the existing instance rather than replacing it. Scalars and Name take the last
  /// value seen, message fields merge into their current object, and repeated fields append.
  /// ReadTag returns 0 at the end of the input, or at the end of the current length limit when this
  /// is a nested message, and that ends the loop.
  /// </summary>
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        // Unknown tags are skipped and not kept, including field 5 and a known field number
        // arriving with an unexpected wire type. Their data is lost if this message is written
        // back out.
        default:
          input.SkipLastField();
          break;
        case 8: {
          Index = input.ReadInt32();
          IndexFlag_ = true;
          break;
        }
        case 16: {
          Id = input.ReadInt32();
          IdFlag_ = true;
          break;
        }
        case 24: {
          ConfigId = input.ReadInt32();
          ConfigIdFlag_ = true;
          break;
        }
        case 32: {
          Count = input.ReadInt32();
          CountFlag_ = true;
          break;
        }
        case 48: {
          Bind = input.ReadInt32();
          BindFlag_ = true;
          break;
        }
        case 56: {
          Score = input.ReadInt32();
          ScoreFlag_ = true;
          break;
        }
        case 90: {
          magics_.AddEntriesFrom(input, _repeated_magics_codec);
          MagicsFlag_ = true;
          break;
        }
        // Creates the KeyValueMap only if absent; ReadMessage then merges the length-delimited
        // bytes into it, so two occurrences of tag 98 combine into one object. The flag is raised
        // by hand because the backing field is used directly, not through the setter.
        case 98: {
          if (campAttr_ == null) {
            campAttr_ = new global::ProtoVO.KeyValueMap();
          }
          input.ReadMessage(campAttr_);
          CampAttrFlag_ = true;
          break;
        }
        case 106: {
          basicAttrs_.AddEntriesFrom(input, _repeated_basicAttrs_codec);
          BasicAttrsFlag_ = true;
          break;
        }
        case 114: {
          equipEntry_.AddEntriesFrom(input, _repeated_equipEntry_codec);
          EquipEntryFlag_ = true;
          break;
        }
        case 122: {
          jewels_.AddEntriesFrom(input, _repeated_jewels_codec);
          JewelsFlag_ = true;
          break;
        }
        // ReadTag decodes the raw bytes 128, 1 back to the single value 128, so the case compares
        // against the decoded tag, not the bytes.
        case 128: {
          FeatureArg = input.ReadInt32();
          FeatureArgFlag_ = true;
          break;
        }
        case 138: {
          resistanceAttrs_.AddEntriesFrom(input, _repeated_resistanceAttrs_codec);
          ResistanceAttrsFlag_ = true;
          break;
        }
        case 146: {
          abilityAttrs_.AddEntriesFrom(input, _repeated_abilityAttrs_codec);
          AbilityAttrsFlag_ = true;
          break;
        }
        case 154: {
          mythologyFixedAttrs_.AddEntriesFrom(input, _repeated_mythologyFixedAttrs_codec);
          MythologyFixedAttrsFlag_ = true;
          break;
        }
        case 162: {
          mythologyRandomAttrs_.AddEntriesFrom(input, _repeated_mythologyRandomAttrs_codec);
          MythologyRandomAttrsFlag_ = true;
          break;
        }
        // Accepts field 21 in both encodings: 168 is a single unpacked varint element and 170 is a
        // packed run. AddEntriesFrom checks the tag it was given and appends in either case.
        case 168:
        case 170: {
          mythologyTrainProgress_.AddEntriesFrom(input, _repeated_mythologyTrainProgress_codec);
          MythologyTrainProgressFlag_ = true;
          break;
        }
        // Goes through the setter, so each string read from the input replaces any earlier Name.
        case 178: {
          Name = input.ReadString();
          NameFlag_ = true;
          break;
        }
        // Uses the same create-then-merge pattern as tag 98, here for the EquipResetInfo at field
        // 31.
        case 250: {
          if (resetInfoStaging_ == null) {
            resetInfoStaging_ = new global::ProtoVO.EquipResetInfo();
          }
          input.ReadMessage(resetInfoStaging_);
          ResetInfoStagingFlag_ = true;
          break;
        }
        case 258: {
          equipEntryRefineStaging_.AddEntriesFrom(input, _repeated_equipEntryRefineStaging_codec);
          EquipEntryRefineStagingFlag_ = true;
          break;
        }
        case 264: {
          Character = input.ReadInt32();
          CharacterFlag_ = true;
          break;
        }
        case 272: {
          RestTime = input.ReadInt32();
          RestTimeFlag_ = true;
          break;
        }
      }
    }
  }

}

/// <summary>
/// EquipEntry has three fields with tags 8, 18 and 24 for fields 1–3, and uses the same flag-driven
/// presence as EquipItemInfo. It is the element type of EquipItemInfo's EquipEntry and
/// EquipEntryRefineStaging lists, and each element is sized and written through this class.
/// </summary>
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed class EquipEntry : pb::IMessage {

  public bool ConfigIdFlag_;
  public bool AttrFlag_;
  public bool IsLockedFlag_;

  private static readonly pb::MessageParser<EquipEntry> _parser = new pb::MessageParser<EquipEntry>(() => new EquipEntry());
  public static pb::MessageParser<EquipEntry> Parser { get { return _parser; } }


  private int configId_;
  public int ConfigId {
    get { return configId_; }
    set {
      configId_ = value;
      ConfigIdFlag_ = true;
    }
  }

  private global::ProtoVO.KeyValueMap attr_;
  public global::ProtoVO.KeyValueMap Attr {
    get { return attr_; }
    set {
      attr_ = value;
      AttrFlag_ = true;
    }
  }

  private bool isLocked_;
  public bool IsLocked {
    get { return isLocked_; }
    set {
      isLocked_ = value;
      IsLockedFlag_ = true;
    }
  }

  public void WriteTo(pb::CodedOutputStream output) {
    if (ConfigIdFlag_) {
      output.WriteRawTag(8);
      output.WriteInt32(ConfigId);
    }
    if (AttrFlag_) {
      output.WriteRawTag(18);
      output.WriteMessage(Attr);
    }
    if (IsLockedFlag_) {
      output.WriteRawTag(24);
      output.WriteBool(IsLocked);
    }
  }

  public int CalculateSize() {
    var size = 0;
    if (ConfigIdFlag_) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
    }
    if (AttrFlag_) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Attr);
    }
    if (IsLockedFlag_) {
      // One tag byte plus one byte for the bool, which is always encoded as the single varint byte
      // 0 or 1.
      size += 2;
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
        // Creates Attr when absent and merges the length-delimited bytes into it, so repeated tag
        // 18 occurrences accumulate in the same object.
        case 18: {
          if (attr_ == null) {
            attr_ = new global::ProtoVO.KeyValueMap();
          }
          input.ReadMessage(attr_);
          AttrFlag_ = true;
          break;
        }
        case 24: {
          IsLocked = input.ReadBool();
          IsLockedFlag_ = true;
          break;
        }
      }
    }
  }

}

/// <summary>
/// EquipResetInfo holds an int at field 1, a KeyValueMap at field 2 and a KeyValueMap list at field
/// 3. EquipItemInfo holds one of these as ResetInfoStaging at field 31.
/// </summary>
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed class EquipResetInfo : pb::IMessage {

  public bool MagicFlag_;
  public bool CampAttrFlag_;
  public bool BasicAttrsFlag_;

  private static readonly pb::MessageParser<EquipResetInfo> _parser = new pb::MessageParser<EquipResetInfo>(() => new EquipResetInfo());
  public static pb::MessageParser<EquipResetInfo> Parser { get { return _parser; } }


  private int magic_;
  public int Magic {
    get { return magic_; }
    set {
      magic_ = value;
      MagicFlag_ = true;
    }
  }

  private global::ProtoVO.KeyValueMap campAttr_;
  public global::ProtoVO.KeyValueMap CampAttr {
    get { return campAttr_; }
    set {
      campAttr_ = value;
      CampAttrFlag_ = true;
    }
  }

  /// <summary>
  /// Tag 26 is field 3 with wire type 2. It is numbered within this message, independently of
  /// EquipItemInfo's BasicAttrs codec with tag 106.
  /// </summary>
  private static readonly pb::FieldCodec<global::ProtoVO.KeyValueMap> _repeated_basicAttrs_codec
      = pb::FieldCodec.ForMessage(26, global::ProtoVO.KeyValueMap.Parser);
  private readonly pbc::RepeatedField<global::ProtoVO.KeyValueMap> basicAttrs_ = new pbc::RepeatedField<global::ProtoVO.KeyValueMap>();
  public pbc::RepeatedField<global::ProtoVO.KeyValueMap> BasicAttrs {
    get {
      BasicAttrsFlag_ = true;
      return basicAttrs_;
    }
  }

  public void WriteTo(pb::CodedOutputStream output) {
    if (MagicFlag_) {
      output.WriteRawTag(8);
      output.WriteInt32(Magic);
    }
    if (CampAttrFlag_) {
      output.WriteRawTag(18);
      output.WriteMessage(CampAttr);
    }
    if (BasicAttrsFlag_) {
      basicAttrs_.WriteTo(output, _repeated_basicAttrs_codec);
    }
  }

  public int CalculateSize() {
    var size = 0;
    if (MagicFlag_) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Magic);
    }
    if (CampAttrFlag_) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(CampAttr);
    }
    if (BasicAttrsFlag_) {
      size += basicAttrs_.CalculateSize(_repeated_basicAttrs_codec);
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
          Magic = input.ReadInt32();
          MagicFlag_ = true;
          break;
        }
        case 18: {
          if (campAttr_ == null) {
            campAttr_ = new global::ProtoVO.KeyValueMap();
          }
          input.ReadMessage(campAttr_);
          CampAttrFlag_ = true;
          break;
        }
        // Appends each occurrence, so a list sent as several tag-26 records arrives in order.
        case 26: {
          basicAttrs_.AddEntriesFrom(input, _repeated_basicAttrs_codec);
          BasicAttrsFlag_ = true;
          break;
        }
      }
    }
  }

}

/// <summary>
/// ItemUseParam holds five int32 fields, numbered 1 to 5 with tags 8 through 40, and follows the
/// same flag rules. Each of its tags fits in one byte.
/// </summary>
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed class ItemUseParam : pb::IMessage {

  public bool EarthFlag_;
  public bool WaterFlag_;
  public bool FireFlag_;
  public bool WindFlag_;
  public bool SkillIndexFlag_;

  private static readonly pb::MessageParser<ItemUseParam> _parser = new pb::MessageParser<ItemUseParam>(() => new ItemUseParam());
  public static pb::MessageParser<ItemUseParam> Parser { get { return _parser; } }


  private int earth_;
  public int Earth {
    get { return earth_; }
    set {
      earth_ = value;
      EarthFlag_ = true;
    }
  }

  private int water_;
  public int Water {
    get { return water_; }
    set {
      water_ = value;
      WaterFlag_ = true;
    }
  }

  private int fire_;
  public int Fire {
    get { return fire_; }
    set {
      fire_ = value;
      FireFlag_ = true;
    }
  }

  private int wind_;
  public int Wind {
    get { return wind_; }
    set {
      wind_ = value;
      WindFlag_ = true;
    }
  }

  private int skillIndex_;
  public int SkillIndex {
    get { return skillIndex_; }
    set {
      skillIndex_ = value;
      SkillIndexFlag_ = true;
    }
  }

  /// <summary>
  /// Writes only flagged fields. For example, an ItemUseParam with only SkillIndex = 2 set
  /// serializes as the two bytes 40, 2.
  /// </summary>
  public void WriteTo(pb::CodedOutputStream output) {
    if (EarthFlag_) {
      output.WriteRawTag(8);
      output.WriteInt32(Earth);
    }
    if (WaterFlag_) {
      output.WriteRawTag(16);
      output.WriteInt32(Water);
    }
    if (FireFlag_) {
      output.WriteRawTag(24);
      output.WriteInt32(Fire);
    }
    if (WindFlag_) {
      output.WriteRawTag(32);
      output.WriteInt32(Wind);
    }
    if (SkillIndexFlag_) {
      output.WriteRawTag(40);
      output.WriteInt32(SkillIndex);
    }
  }

  /// <summary>
  /// Each flagged field costs one tag byte plus its varint; in the example above this gives 1 + 1 =
  /// 2.
  /// </summary>
  public int CalculateSize() {
    var size = 0;
    if (EarthFlag_) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Earth);
    }
    if (WaterFlag_) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Water);
    }
    if (FireFlag_) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Fire);
    }
    if (WindFlag_) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Wind);
    }
    if (SkillIndexFlag_) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(SkillIndex);
    }
    return size;
  }

  /// <summary>
  /// Uses the same loop as the other classes: the last value wins for each field, and unknown tags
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
          Earth = input.ReadInt32();
          EarthFlag_ = true;
          break;
        }
        case 16: {
          Water = input.ReadInt32();
          WaterFlag_ = true;
          break;
        }
        case 24: {
          Fire = input.ReadInt32();
          FireFlag_ = true;
          break;
        }
        case 32: {
          Wind = input.ReadInt32();
          WindFlag_ = true;
          break;
        }
        case 40: {
          SkillIndex = input.ReadInt32();
          SkillIndexFlag_ = true;
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
