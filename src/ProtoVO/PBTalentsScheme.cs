/*
 * Defines three scheme messages encoded with Google.Protobuf coded streams. One is a stat scheme
 * and one an element scheme with a name and four element values. The third, an allocation scheme,
 * nests a stat scheme beside its own stat fields. Every field has a public presence flag set by
 * its setter or by MergeFrom, and WriteTo and CalculateSize emit only flagged fields, in
 * field-number order. MergeFrom loops until ReadTag yields 0 and skips tags it does not know.
 * Like-named stats carry different field numbers in different messages, so each wire tag must be
 * read from its own class.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace ProtoVO {

  /// <summary>
  /// Five int32 fields numbered 1 to 5, each sent as a varint whose tag is the field number times
  /// 8.
  /// </summary>
  public sealed class PBTalentsScheme : pb::IMessage {
    /// <summary>
    /// Flags start false, so a fresh instance writes nothing and measures 0 bytes; setting any
    /// stat, even to 0, puts it on the wire.
    /// </summary>
    public bool SchemeIdFlag_;
    private int schemeId_;
    public int SchemeId {
      get { return schemeId_; }
      set {
        schemeId_ = value;
        SchemeIdFlag_ = true;
      }
    }

    public bool VitFlag_;
    private int vit_;
    public int Vit {
      get { return vit_; }
      set {
        vit_ = value;
        VitFlag_ = true;
      }
    }

    public bool StrFlag_;
    private int str_;
    public int Str {
      get { return str_; }
      set {
        str_ = value;
        StrFlag_ = true;
      }
    }

    public bool TghFlag_;
    private int tgh_;
    public int Tgh {
      get { return tgh_; }
      set {
        tgh_ = value;
        TghFlag_ = true;
      }
    }

    public bool DexFlag_;
    private int dex_;
    public int Dex {
      get { return dex_; }
      set {
        dex_ = value;
        DexFlag_ = true;
      }
    }
  
    public void WriteTo(pb::CodedOutputStream output) {
      if (SchemeIdFlag_) {
        // Tags 8, 16, 24, 32 and 40 follow (field << 3) | 0; changing one here needs the matching
        // case in MergeFrom and no change to the size terms.
        output.WriteRawTag(8);
        output.WriteInt32(SchemeId);
      }
      if (VitFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Vit);
      }
      if (StrFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(Str);
      }
      if (TghFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(Tgh);
      }
      if (DexFlag_) {
        output.WriteRawTag(40);
        output.WriteInt32(Dex);
      }
    }

    public int CalculateSize() {
      int __ret = 0;
      if (SchemeIdFlag_) {
        // Each one-byte tag adds 1 and a value from 0 to 127 adds 1 more, so all five set to small
        // values make 10 bytes.
        __ret += 1 + pb::CodedOutputStream.ComputeInt32Size(SchemeId);
      }
      if (VitFlag_) {
        __ret += 1 + pb::CodedOutputStream.ComputeInt32Size(Vit);
      }
      if (StrFlag_) {
        __ret += 1 + pb::CodedOutputStream.ComputeInt32Size(Str);
      }
      if (TghFlag_) {
        __ret += 1 + pb::CodedOutputStream.ComputeInt32Size(Tgh);
      }
      if (DexFlag_) {
        __ret += 1 + pb::CodedOutputStream.ComputeInt32Size(Dex);
      }
      return __ret;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // A field seen twice keeps the last value, since each case overwrites.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default: {
            input.SkipLastField();
            break;
          }
          case 8: {
            SchemeId = input.ReadInt32();
            SchemeIdFlag_ = true;
            break;
          }
          case 16: {
            Vit = input.ReadInt32();
            VitFlag_ = true;
            break;
          }
          case 24: {
            Str = input.ReadInt32();
            StrFlag_ = true;
            break;
          }
          case 32: {
            Tgh = input.ReadInt32();
            TghFlag_ = true;
            break;
          }
          case 40: {
            Dex = input.ReadInt32();
            DexFlag_ = true;
            break;
          }
        }
      }
    }
    public static pb::MessageParser<PBTalentsScheme> Parser { get { return _parser; } }
    private static readonly pb::MessageParser<PBTalentsScheme> _parser = new pb::MessageParser<PBTalentsScheme>(() => new PBTalentsScheme());
  }
  /// <summary>
  /// Mixes one string with five int32s; Name is field 2, so the element values occupy fields 3 to
  /// 6.
  /// </summary>
  public sealed class PBElementScheme : pb::IMessage {
    public bool IdFlag_;
    private int id_;
    public int Id {
      get { return id_; }
      set {
        id_ = value;
        IdFlag_ = true;
      }
    }

    public bool NameFlag_;
    /// <summary>
    /// Defaults to empty but unflagged, so Name is not written until assigned.
    /// </summary>
    private string name_ = "";
    public string Name {
      get { return name_; }
      set {
        // A null value throws from CheckNotNull and leaves both name_ and NameFlag_ unchanged.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        NameFlag_ = true;
      }
    }

    public bool EarthFlag_;
    private int earth_;
    public int Earth {
      get { return earth_; }
      set {
        earth_ = value;
        EarthFlag_ = true;
      }
    }

    public bool WaterFlag_;
    private int water_;
    public int Water {
      get { return water_; }
      set {
        water_ = value;
        WaterFlag_ = true;
      }
    }

    public bool FireFlag_;
    private int fire_;
    public int Fire {
      get { return fire_; }
      set {
        fire_ = value;
        FireFlag_ = true;
      }
    }

    public bool WindFlag_;
    private int wind_;
    public int Wind {
      get { return wind_; }
      set {
        wind_ = value;
        WindFlag_ = true;
      }
    }
  
    public void WriteTo(pb::CodedOutputStream output) {
      if (IdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Id);
      }
      if (NameFlag_) {
        // Tag 18 is field 2 with wire type 2; WriteString puts the UTF-8 byte length before the
        // bytes.
        output.WriteRawTag(18);
        output.WriteString(Name);
      }
      if (EarthFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(Earth);
      }
      if (WaterFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(Water);
      }
      if (FireFlag_) {
        output.WriteRawTag(40);
        output.WriteInt32(Fire);
      }
      if (WindFlag_) {
        output.WriteRawTag(48);
        output.WriteInt32(Wind);
      }
    }

    public int CalculateSize() {
      int __ret = 0;
      if (IdFlag_) {
        __ret += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
      }
      if (NameFlag_) {
        // ComputeStringSize counts the length prefix and the UTF-8 bytes: a Name of "ab" costs 1 +
        // 1 + 2 = 4 bytes.
        __ret += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (EarthFlag_) {
        __ret += 1 + pb::CodedOutputStream.ComputeInt32Size(Earth);
      }
      if (WaterFlag_) {
        __ret += 1 + pb::CodedOutputStream.ComputeInt32Size(Water);
      }
      if (FireFlag_) {
        __ret += 1 + pb::CodedOutputStream.ComputeInt32Size(Fire);
      }
      if (WindFlag_) {
        __ret += 1 + pb::CodedOutputStream.ComputeInt32Size(Wind);
      }
      return __ret;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default: {
            input.SkipLastField();
            break;
          }
          case 8: {
            Id = input.ReadInt32();
            IdFlag_ = true;
            break;
          }
          case 18: {
            Name = input.ReadString();
            NameFlag_ = true;
            break;
          }
          case 24: {
            Earth = input.ReadInt32();
            EarthFlag_ = true;
            break;
          }
          case 32: {
            Water = input.ReadInt32();
            WaterFlag_ = true;
            break;
          }
          case 40: {
            Fire = input.ReadInt32();
            FireFlag_ = true;
            break;
          }
          case 48: {
            Wind = input.ReadInt32();
            WindFlag_ = true;
            break;
          }
        }
      }
    }
    public static pb::MessageParser<PBElementScheme> Parser { get { return _parser; } }
    private static readonly pb::MessageParser<PBElementScheme> _parser = new pb::MessageParser<PBElementScheme>(() => new PBElementScheme());
  }
  /// <summary>
  /// Holds its own stat fields beside a nested PBTalentsScheme; here Vit, Str, Tgh and Dex are
  /// fields 4 to 7, not 2 to 5 as in PBTalentsScheme.
  /// </summary>
  public sealed class PBTalentAllocationScheme : pb::IMessage {
    public bool IdFlag_;
    private int id_;
    public int Id {
      get { return id_; }
      set {
        id_ = value;
        IdFlag_ = true;
      }
    }

    public bool NameFlag_;
    private string name_ = "";
    public string Name {
      get { return name_; }
      set {
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        NameFlag_ = true;
      }
    }

    /// <summary>
    /// Flag for the nested scheme; the setter flags any assignment, null included.
    /// </summary>
    public bool TalentsSchemeFlag_;
    private PBTalentsScheme talentsScheme_;
    public PBTalentsScheme TalentsScheme {
      get { return talentsScheme_; }
      set {
        talentsScheme_ = value;
        TalentsSchemeFlag_ = true;
      }
    }

    public bool VitFlag_;
    private int vit_;
    public int Vit {
      get { return vit_; }
      set {
        vit_ = value;
        VitFlag_ = true;
      }
    }

    public bool StrFlag_;
    private int str_;
    public int Str {
      get { return str_; }
      set {
        str_ = value;
        StrFlag_ = true;
      }
    }

    public bool TghFlag_;
    private int tgh_;
    public int Tgh {
      get { return tgh_; }
      set {
        tgh_ = value;
        TghFlag_ = true;
      }
    }

    public bool DexFlag_;
    private int dex_;
    public int Dex {
      get { return dex_; }
      set {
        dex_ = value;
        DexFlag_ = true;
      }
    }
  
    public void WriteTo(pb::CodedOutputStream output) {
      if (IdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Id);
      }
      if (NameFlag_) {
        output.WriteRawTag(18);
        output.WriteString(Name);
      }
      if (TalentsSchemeFlag_) {
        // Tag 26 is field 3, length-delimited; WriteMessage writes the nested size, then its
        // bytes.
        output.WriteRawTag(26);
        output.WriteMessage(TalentsScheme);
      }
      if (VitFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(Vit);
      }
      if (StrFlag_) {
        output.WriteRawTag(40);
        output.WriteInt32(Str);
      }
      if (TghFlag_) {
        output.WriteRawTag(48);
        output.WriteInt32(Tgh);
      }
      if (DexFlag_) {
        output.WriteRawTag(56);
        output.WriteInt32(Dex);
      }
    }

    public int CalculateSize() {
      int __ret = 0;
      if (IdFlag_) {
        __ret += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
      }
      if (NameFlag_) {
        __ret += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (TalentsSchemeFlag_) {
        // ComputeMessageSize calls the nested CalculateSize and adds its length prefix, so the
        // nested flags also shape this total.
        __ret += 1 + pb::CodedOutputStream.ComputeMessageSize(TalentsScheme);
      }
      if (VitFlag_) {
        __ret += 1 + pb::CodedOutputStream.ComputeInt32Size(Vit);
      }
      if (StrFlag_) {
        __ret += 1 + pb::CodedOutputStream.ComputeInt32Size(Str);
      }
      if (TghFlag_) {
        __ret += 1 + pb::CodedOutputStream.ComputeInt32Size(Tgh);
      }
      if (DexFlag_) {
        __ret += 1 + pb::CodedOutputStream.ComputeInt32Size(Dex);
      }
      return __ret;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default: {
            input.SkipLastField();
            break;
          }
          case 8: {
            Id = input.ReadInt32();
            IdFlag_ = true;
            break;
          }
          case 18: {
            Name = input.ReadString();
            NameFlag_ = true;
            break;
          }
          case 26: {
            // Creates the nested scheme lazily and merges into it, so a later occurrence overrides
            // only the fields it carries.
            if (talentsScheme_ == null) {
              talentsScheme_ = new PBTalentsScheme();
            }
            input.ReadMessage(talentsScheme_);
            TalentsSchemeFlag_ = true;
            break;
          }
          case 32: {
            Vit = input.ReadInt32();
            VitFlag_ = true;
            break;
          }
          case 40: {
            Str = input.ReadInt32();
            StrFlag_ = true;
            break;
          }
          case 48: {
            Tgh = input.ReadInt32();
            TghFlag_ = true;
            break;
          }
          case 56: {
            // Tag 56 is field 7 as a varint, the highest here; it is still below 128, so every tag
            // in the file is one byte and the 1 + terms in CalculateSize hold.
            Dex = input.ReadInt32();
            DexFlag_ = true;
            break;
          }
        }
      }
    }
    /// <summary>
    /// Each parse starts from a new instance whose flags are all false and whose nested scheme is
    /// null.
    /// </summary>
    public static pb::MessageParser<PBTalentAllocationScheme> Parser { get { return _parser; } }
    private static readonly pb::MessageParser<PBTalentAllocationScheme> _parser = new pb::MessageParser<PBTalentAllocationScheme>(() => new PBTalentAllocationScheme());
  }

  #endregion
  
}

#pragma warning restore 1591, 0612
