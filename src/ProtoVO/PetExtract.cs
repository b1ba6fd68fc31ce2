/*
 * Message types in protobuf wire format: a request carrying an int32 PetId, a reply pairing PetId
 * with a list of KeyValueMap messages, and a holder of an int32 Type plus two KeyValueMap lists.
 * Each field has a public presence flag; scalar setters and list getters raise it, and WriteTo and
 * CalculateSize skip any field whose flag is false. Lists are written as one length-delimited
 * record per KeyValueMap through static codecs, and MergeFrom appends to them while overwriting
 * scalars.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace ProtoVO {

  /// <summary>
  ///伙伴萃取数据信息
  /// </summary>
  public sealed class PetCharacterObj : pb::IMessage {
    public static pb::MessageParser<PetCharacterObj> Parser { get { return _parser; } }

    public int Type {
      get { return type_; }
      set {
      type_ = value;
      TypeFlag_ = true;
      }
    }
    public bool TypeFlag_;
    private int type_;

    private readonly pbc::RepeatedField<global::ProtoVO.KeyValueMap> level_ = new pbc::RepeatedField<global::ProtoVO.KeyValueMap>();
    public pbc::RepeatedField<global::ProtoVO.KeyValueMap> Level {
      // Any read of Level or Attr, even a lookup, sets its flag; the flag only matters once the
      // list has elements, because an empty repeated field writes and counts zero bytes.
      get { LevelFlag_ = true; return level_; }
    }
    public bool LevelFlag_;

    private readonly pbc::RepeatedField<global::ProtoVO.KeyValueMap> attr_ = new pbc::RepeatedField<global::ProtoVO.KeyValueMap>();
    public pbc::RepeatedField<global::ProtoVO.KeyValueMap> Attr {
      get { AttrFlag_ = true; return attr_; }
    }
    public bool AttrFlag_;

    public void WriteTo(pb::CodedOutputStream output) {
      if (TypeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Type);
      }
      if (LevelFlag_) {
        // Level entries go out under tag 18 and Attr entries under tag 26, so all Level records
        // precede all Attr records regardless of the order they were filled.
        level_.WriteTo(output, _repeated_level_codec);
      }
      if (AttrFlag_) {
        attr_.WriteTo(output, _repeated_attr_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (TypeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      if (LevelFlag_) {
        // Two entries whose own sizes are 4 and 130 bytes add (1 + 1 + 4) + (1 + 2 + 130) = 139,
        // since a length of 130 needs a two-byte varint prefix.
        size += level_.CalculateSize(_repeated_level_codec);
      }
      if (AttrFlag_) {
        size += attr_.CalculateSize(_repeated_attr_codec);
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
            Type = input.ReadInt32();
            TypeFlag_ = true;
            break;
          }
          case 18: {
            // Each tag 18 record carries one Level entry, so entries split over several records,
            // even interleaved with Attr ones, are appended in arrival order.
            level_.AddEntriesFrom(input, _repeated_level_codec);
            LevelFlag_ = true;
            break;
          }
          case 26: {
            attr_.AddEntriesFrom(input, _repeated_attr_codec);
            AttrFlag_ = true;
            break;
          }
        }
      }
    }

    #region Nested types
    #endregion

    #region Fields
    private static readonly pb::MessageParser<PetCharacterObj> _parser = new pb::MessageParser<PetCharacterObj>(() => new PetCharacterObj());
    /// <summary>
    /// These tags must agree with the case labels in MergeFrom; giving Level and Attr the same tag
    /// would make their entries indistinguishable on decode.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.KeyValueMap> _repeated_level_codec = pb::FieldCodec.ForMessage(18, global::ProtoVO.KeyValueMap.Parser);
    private static readonly pb::FieldCodec<global::ProtoVO.KeyValueMap> _repeated_attr_codec = pb::FieldCodec.ForMessage(26, global::ProtoVO.KeyValueMap.Parser);
    #endregion
  }

  /// <summary>
  ///请求伙伴萃取
  /// </summary>
  public sealed class ReqPetExtract : pb::IMessage {
    public static pb::MessageParser<ReqPetExtract> Parser { get { return _parser; } }

    /// <summary>
    /// PetId is the request's only field; left unset, the request encodes to zero bytes.
    /// </summary>
    public int PetId {
      get { return petId_; }
      set {
      petId_ = value;
      PetIdFlag_ = true;
      }
    }
    public bool PetIdFlag_;
    private int petId_;

    public void WriteTo(pb::CodedOutputStream output) {
      if (PetIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(PetId);
      }
    }

    public int CalculateSize() {
      int size = 0;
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
            // Repeated occurrences of tag 8 leave the last value read.
            PetId = input.ReadInt32();
            PetIdFlag_ = true;
            break;
          }
        }
      }
    }

    #region Nested types
    #endregion

    #region Fields
    private static readonly pb::MessageParser<ReqPetExtract> _parser = new pb::MessageParser<ReqPetExtract>(() => new ReqPetExtract());
    #endregion
  }

  /// <summary>
  ///萃取属性对比
  /// </summary>
  public sealed class AckPetExtract : pb::IMessage {
    public static pb::MessageParser<AckPetExtract> Parser { get { return _parser; } }

    public int PetId {
      get { return petId_; }
      set {
      petId_ = value;
      PetIdFlag_ = true;
      }
    }
    public bool PetIdFlag_;
    private int petId_;

    private readonly pbc::RepeatedField<global::ProtoVO.KeyValueMap> items_ = new pbc::RepeatedField<global::ProtoVO.KeyValueMap>();
    public pbc::RepeatedField<global::ProtoVO.KeyValueMap> Items {
      // Items uses field 2 (tag 18) like PetCharacterObj.Level, but tags only have meaning within
      // their own message, so the two lists are unrelated on the wire.
      get { ItemsFlag_ = true; return items_; }
    }
    public bool ItemsFlag_;

    public void WriteTo(pb::CodedOutputStream output) {
      if (PetIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(PetId);
      }
      if (ItemsFlag_) {
        items_.WriteTo(output, _repeated_items_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (PetIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PetId);
      }
      if (ItemsFlag_) {
        size += items_.CalculateSize(_repeated_items_codec);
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
            PetIdFlag_ = true;
            break;
          }
          case 18: {
            // Appends every KeyValueMap record found under tag 18; reusing an instance for a
            // second parse keeps the earlier items.
            items_.AddEntriesFrom(input, _repeated_items_codec);
            ItemsFlag_ = true;
            break;
          }
        }
      }
    }

    #region Nested types
    #endregion

    #region Fields
    private static readonly pb::MessageParser<AckPetExtract> _parser = new pb::MessageParser<AckPetExtract>(() => new AckPetExtract());
    private static readonly pb::FieldCodec<global::ProtoVO.KeyValueMap> _repeated_items_codec = pb::FieldCodec.ForMessage(18, global::ProtoVO.KeyValueMap.Parser);
    #endregion
  }

}
