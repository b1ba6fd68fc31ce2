/*
 * Defines the wire-format message classes for skill, ride-pet bonus, fighter, fighter lag, watcher
 * and attack data, and each class encodes and decodes itself with Google.Protobuf coded streams.
 * Every scalar sits behind a property whose setter raises a public presence flag. WriteTo and
 * CalculateSize emit a field only when its flag is set, so a zero or an empty string is still sent
 * once assigned, and fields that were never assigned are left out. Repeated fields raise their
 * flag whenever their getter is accessed. MergeFrom reads tags until the input ends, sets the same
 * flags and skips unknown tags, so a caller can parse through the static Parser and then
 * re-serialize only what arrived.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace ProtoVO {
  #region Messages
  /// <summary>
  /// Carries three int fields: SkillId as field 1, SkillKind as field 2 and CdEndRound as field 3.
  /// Each tag is the field number shifted left three bits, ORed with wire type 0 (varint), which
  /// gives 8, 16 and 24.
  /// </summary>
  public sealed class SkillVo : pb::IMessage {
    /// <summary>
    /// The shared parser's factory builds a new SkillVo for each parse, so separate parse results
    /// do not share field state.
    /// </summary>
    private static readonly pb::MessageParser<SkillVo> _parser = new pb::MessageParser<SkillVo>(() => new SkillVo());
    public static pb::MessageParser<SkillVo> Parser { get { return _parser; } }

    /// <summary>
    /// The flag is public, so callers can test or clear it directly. The setter and MergeFrom raise
    /// it, nothing in this class lowers it, and it alone decides whether WriteTo emits field 1.
    /// </summary>
    public bool SkillIdFlag_;
    private int skillId_;
    public int SkillId {
      get { return skillId_; }
      set {
        // The value is stored before the flag is raised. A caller who clears SkillIdFlag_
        // afterwards drops the field from the output but can still read the value.
        skillId_ = value;
        SkillIdFlag_ = true;
      }
    }

    public bool SkillKindFlag_;
    private int skillKind_;
    public int SkillKind {
      get { return skillKind_; }
      set {
        skillKind_ = value;
        SkillKindFlag_ = true;
      }
    }

    public bool CdEndRoundFlag_;
    private int cdEndRound_;
    public int CdEndRound {
      get { return cdEndRound_; }
      set {
        cdEndRound_ = value;
        CdEndRoundFlag_ = true;
      }
    }

    /// <summary>
    /// Writes the flagged fields in ascending field-number order, each as a tag byte followed by a
    /// varint. For example, SkillId 5 with only its flag set produces the two bytes 8, 5.
    /// WriteInt32 sign-extends a negative value to ten varint bytes.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
          if (SkillIdFlag_) {
            output.WriteRawTag(8);
            output.WriteInt32(SkillId);
          }
          if (SkillKindFlag_) {
            output.WriteRawTag(16);
            output.WriteInt32(SkillKind);
          }
          if (CdEndRoundFlag_) {
            output.WriteRawTag(24);
            output.WriteInt32(CdEndRound);
          }
    }

    /// <summary>
    /// Must mirror WriteTo's flag checks exactly, or a buffer sized from this result would not
    /// match the bytes written. The constant 1 is the tag byte, which always fits in one byte here
    /// because every tag is below 128. CdEndRound 300 needs two varint bytes, so it adds 3.
    /// </summary>
    public int CalculateSize() {
          int size = 0;
            if (SkillIdFlag_) {
              size += 1 + pb::CodedOutputStream.ComputeInt32Size(SkillId);
            }
            if (SkillKindFlag_) {
              size += 1 + pb::CodedOutputStream.ComputeInt32Size(SkillKind);
            }
            if (CdEndRoundFlag_) {
              size += 1 + pb::CodedOutputStream.ComputeInt32Size(CdEndRound);
            }
          return size;
    }

    /// <summary>
    /// Loops until ReadTag returns 0 at the end of input. When a tag repeats, the later value
    /// overwrites the earlier one, so the last occurrence wins. Fields absent from the input keep
    /// their previous values and flags.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
          while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
              default:
                // Unknown tags, or known fields with a different wire type, are skipped rather
                // than rejected, so input that carries extra fields still parses.
                input.SkipLastField();
                break;
              case 8: {
                SkillId = input.ReadInt32();
                SkillIdFlag_ = true;
                break;
              }
              case 16: {
                SkillKind = input.ReadInt32();
                SkillKindFlag_ = true;
                break;
              }
              case 24: {
                CdEndRound = input.ReadInt32();
                CdEndRoundFlag_ = true;
                break;
              }
            }
          }
    }
  }

  /// <summary>
  /// Carries four int fields numbered 1 to 4 (Attack, LossBloodRation, Def, AttackSpeed) with
  /// varint tags 8, 16, 24 and 32. It uses the same flag-gated presence scheme as SkillVo.
  /// </summary>
  public sealed class RidPetSkillBonusVo : pb::IMessage {
    private static readonly pb::MessageParser<RidPetSkillBonusVo> _parser = new pb::MessageParser<RidPetSkillBonusVo>(() => new RidPetSkillBonusVo());
    public static pb::MessageParser<RidPetSkillBonusVo> Parser { get { return _parser; } }

    /// <summary>
    /// Raised by Attack's setter. An Attack of 0 that is assigned explicitly is still serialized,
    /// because only this flag is checked, not the value.
    /// </summary>
    public bool AttackFlag_;
    private int attack_;
    public int Attack {
      get { return attack_; }
      set {
        attack_ = value;
        AttackFlag_ = true;
      }
    }

    public bool LossBloodRationFlag_;
    private int lossBloodRation_;
    public int LossBloodRation {
      get { return lossBloodRation_; }
      set {
        lossBloodRation_ = value;
        LossBloodRationFlag_ = true;
      }
    }

    public bool DefFlag_;
    private int def_;
    public int Def {
      get { return def_; }
      set {
        def_ = value;
        DefFlag_ = true;
      }
    }

    public bool AttackSpeedFlag_;
    private int attackSpeed_;
    public int AttackSpeed {
      get { return attackSpeed_; }
      set {
        attackSpeed_ = value;
        AttackSpeedFlag_ = true;
      }
    }

    /// <summary>
    /// Writes field 4 with tag 32 after the first three, following field-number order. A protobuf
    /// reader accepts the fields in any order.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
          if (AttackFlag_) {
            output.WriteRawTag(8);
            output.WriteInt32(Attack);
          }
          if (LossBloodRationFlag_) {
            output.WriteRawTag(16);
            output.WriteInt32(LossBloodRation);
          }
          if (DefFlag_) {
            output.WriteRawTag(24);
            output.WriteInt32(Def);
          }
          if (AttackSpeedFlag_) {
            output.WriteRawTag(32);
            output.WriteInt32(AttackSpeed);
          }
    }

    /// <summary>
    /// Each present field costs its tag byte plus its varint length. With all four flags set and
    /// every value at 1, the total is 4 × 2 = 8 bytes.
    /// </summary>
    public int CalculateSize() {
          int size = 0;
            if (AttackFlag_) {
              size += 1 + pb::CodedOutputStream.ComputeInt32Size(Attack);
            }
            if (LossBloodRationFlag_) {
              size += 1 + pb::CodedOutputStream.ComputeInt32Size(LossBloodRation);
            }
            if (DefFlag_) {
              size += 1 + pb::CodedOutputStream.ComputeInt32Size(Def);
            }
            if (AttackSpeedFlag_) {
              size += 1 + pb::CodedOutputStream.ComputeInt32Size(AttackSpeed);
            }
          return size;
    }

    /// <summary>
    /// Uses the same loop as SkillVo.MergeFrom, with a fourth case for tag 32. When two encodings
    /// are merged one after the other and both carry a field, the value from the later one is kept.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
          while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
              default:
                input.SkipLastField();
                break;
              case 8: {
                Attack = input.ReadInt32();
                AttackFlag_ = true;
                break;
              }
              case 16: {
                LossBloodRation = input.ReadInt32();
                LossBloodRationFlag_ = true;
                break;
              }
              case 24: {
                Def = input.ReadInt32();
                DefFlag_ = true;
                break;
              }
              case 32: {
                AttackSpeed = input.ReadInt32();
                AttackSpeedFlag_ = true;
                break;
              }
            }
          }
    }
  }

  /// <summary>
  /// Carries five int fields (numbers 1 to 5, tags 8 to 40) and a repeated int list, Buff, as field
  /// 6.
  /// </summary>
  public sealed class FighterVo : pb::IMessage {
    private static readonly pb::MessageParser<FighterVo> _parser = new pb::MessageParser<FighterVo>(() => new FighterVo());
    public static pb::MessageParser<FighterVo> Parser { get { return _parser; } }

    public bool IndexFlag_;
    private int index_;
    public int Index {
      get { return index_; }
      set {
        index_ = value;
        IndexFlag_ = true;
      }
    }

    public bool MaxHpFlag_;
    private int maxHp_;
    public int MaxHp {
      get { return maxHp_; }
      set {
        maxHp_ = value;
        MaxHpFlag_ = true;
      }
    }

    public bool HpFlag_;
    private int hp_;
    public int Hp {
      get { return hp_; }
      set {
        hp_ = value;
        HpFlag_ = true;
      }
    }

    public bool MaxMpFlag_;
    private int maxMp_;
    public int MaxMp {
      get { return maxMp_; }
      set {
        maxMp_ = value;
        MaxMpFlag_ = true;
      }
    }

    public bool MpFlag_;
    private int mp_;
    public int Mp {
      get { return mp_; }
      set {
        mp_ = value;
        MpFlag_ = true;
      }
    }

    /// <summary>
    /// The codec is built with tag 50, which is field 6 with wire type 2, so the list is written
    /// packed: one tag, a byte length, then the varints. For example, [3, 5] becomes the four bytes
    /// 50, 2, 3, 5.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_buff_codec = pb::FieldCodec.ForInt32(50);
    private readonly pbc::RepeatedField<int> buff_ = new pbc::RepeatedField<int>();
    public bool BuffFlag_;
    /// <summary>
    /// There is no setter and the list is changed in place, so the getter raises BuffFlag_ on every
    /// access, even a plain read. Clearing the list does not lower the flag.
    /// </summary>
    public pbc::RepeatedField<int> Buff {
      get { BuffFlag_ = true; return buff_; }
    }

    public void WriteTo(pb::CodedOutputStream output) {
          if (IndexFlag_) {
            output.WriteRawTag(8);
            output.WriteInt32(Index);
          }
          if (MaxHpFlag_) {
            output.WriteRawTag(16);
            output.WriteInt32(MaxHp);
          }
          if (HpFlag_) {
            output.WriteRawTag(24);
            output.WriteInt32(Hp);
          }
          if (MaxMpFlag_) {
            output.WriteRawTag(32);
            output.WriteInt32(MaxMp);
          }
          if (MpFlag_) {
            output.WriteRawTag(40);
            output.WriteInt32(Mp);
          }
      // Guarded only by the flag. If the flag is set and the list is empty, RepeatedField.WriteTo
      // is called and writes nothing for zero entries.
      if (BuffFlag_) {
            buff_.WriteTo(output, _repeated_buff_codec);
      }
    }

    public int CalculateSize() {
          int size = 0;
            if (IndexFlag_) {
              size += 1 + pb::CodedOutputStream.ComputeInt32Size(Index);
            }
            if (MaxHpFlag_) {
              size += 1 + pb::CodedOutputStream.ComputeInt32Size(MaxHp);
            }
            if (HpFlag_) {
              size += 1 + pb::CodedOutputStream.ComputeInt32Size(Hp);
            }
            if (MaxMpFlag_) {
              size += 1 + pb::CodedOutputStream.ComputeInt32Size(MaxMp);
            }
            if (MpFlag_) {
              size += 1 + pb::CodedOutputStream.ComputeInt32Size(Mp);
            }
      if (BuffFlag_) {
            // Counts the tag, the length prefix and the packed payload using the same codec that
            // WriteTo uses, so the two agree.
            size += buff_.CalculateSize(_repeated_buff_codec);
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
                Index = input.ReadInt32();
                IndexFlag_ = true;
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
                MaxMp = input.ReadInt32();
                MaxMpFlag_ = true;
                break;
              }
              case 40: {
                Mp = input.ReadInt32();
                MpFlag_ = true;
                break;
              }
              // Accepts both tags: 50 carries a packed run of values and 48 carries a single
              // unpacked varint. AddEntriesFrom appends either form, so merging extends Buff
              // rather than replacing it.
              case 50:
              case 48: {
                buff_.AddEntriesFrom(input, _repeated_buff_codec);
                BuffFlag_ = true;
                break;
              }
            }
          }
    }
  }

  /// <summary>
  /// Pairs an int Index (field 1, tag 8) with a bool HighLag (field 2, varint tag 16).
  /// </summary>
  public sealed class FighterLagVo : pb::IMessage {
    private static readonly pb::MessageParser<FighterLagVo> _parser = new pb::MessageParser<FighterLagVo>(() => new FighterLagVo());
    public static pb::MessageParser<FighterLagVo> Parser { get { return _parser; } }

    public bool IndexFlag_;
    private int index_;
    public int Index {
      get { return index_; }
      set {
        index_ = value;
        IndexFlag_ = true;
      }
    }

    /// <summary>
    /// Because of this flag, a HighLag of false is still written once it has been assigned, instead
    /// of being dropped.
    /// </summary>
    public bool HighLagFlag_;
    private bool highLag_;
    public bool HighLag {
      get { return highLag_; }
      set {
        highLag_ = value;
        HighLagFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
          if (IndexFlag_) {
            output.WriteRawTag(8);
            output.WriteInt32(Index);
          }
          if (HighLagFlag_) {
            output.WriteRawTag(16);
            output.WriteBool(HighLag);
          }
    }

    public int CalculateSize() {
          int size = 0;
            if (IndexFlag_) {
              size += 1 + pb::CodedOutputStream.ComputeInt32Size(Index);
            }
            if (HighLagFlag_) {
              // A bool always encodes as a single varint byte (0 or 1), so the size is a fixed tag
              // byte plus one, with no Compute call.
              size += 1 + 1;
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
                Index = input.ReadInt32();
                IndexFlag_ = true;
                break;
              }
              case 16: {
                // ReadBool treats any nonzero varint as true, so a stray value such as 2 decodes
                // as true.
                HighLag = input.ReadBool();
                HighLagFlag_ = true;
                break;
              }
            }
          }
    }
  }

  /// <summary>
  /// Mixes int fields (Uid, Ani, Transmigration, RideAni, SkinAni) with string fields (Name, Mouth,
  /// Nose, Eye, ClanName, ServerName) across field numbers 1 to 11. String tags use wire type 2;
  /// for example, Name is 2 &lt;&lt; 3 | 2 = 18 and ServerName is 11 &lt;&lt; 3 | 2 = 90.
  /// </summary>
  public sealed class WatcherInfo : pb::IMessage {
    private static readonly pb::MessageParser<WatcherInfo> _parser = new pb::MessageParser<WatcherInfo>(() => new WatcherInfo());
    public static pb::MessageParser<WatcherInfo> Parser { get { return _parser; } }

    public bool UidFlag_;
    private int uid_;
    public int Uid {
      get { return uid_; }
      set {
        uid_ = value;
        UidFlag_ = true;
      }
    }

    public bool NameFlag_;
    /// <summary>
    /// Starts as an empty string, so the getter never returns null, even before any assignment. The
    /// flag, not emptiness, decides whether the field is written.
    /// </summary>
    private string name_ = "";
    public string Name {
      get { return name_; }
      set {
        // CheckNotNull throws ArgumentNullException for null before the assignment runs, so both
        // the field and its flag stay unchanged when null is passed.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        NameFlag_ = true;
      }
    }

    public bool AniFlag_;
    private int ani_;
    public int Ani {
      get { return ani_; }
      set {
        ani_ = value;
        AniFlag_ = true;
      }
    }

    public bool TransmigrationFlag_;
    private int transmigration_;
    public int Transmigration {
      get { return transmigration_; }
      set {
        transmigration_ = value;
        TransmigrationFlag_ = true;
      }
    }

    public bool MouthFlag_;
    private string mouth_ = "";
    public string Mouth {
      get { return mouth_; }
      set {
        mouth_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        MouthFlag_ = true;
      }
    }

    public bool NoseFlag_;
    private string nose_ = "";
    public string Nose {
      get { return nose_; }
      set {
        nose_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        NoseFlag_ = true;
      }
    }

    public bool EyeFlag_;
    private string eye_ = "";
    public string Eye {
      get { return eye_; }
      set {
        eye_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        EyeFlag_ = true;
      }
    }

    public bool ClanNameFlag_;
    private string clanName_ = "";
    public string ClanName {
      get { return clanName_; }
      set {
        clanName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        ClanNameFlag_ = true;
      }
    }

    public bool RideAniFlag_;
    private int rideAni_;
    public int RideAni {
      get { return rideAni_; }
      set {
        rideAni_ = value;
        RideAniFlag_ = true;
      }
    }

    public bool SkinAniFlag_;
    private int skinAni_;
    public int SkinAni {
      get { return skinAni_; }
      set {
        skinAni_ = value;
        SkinAniFlag_ = true;
      }
    }

    public bool ServerNameFlag_;
    private string serverName_ = "";
    public string ServerName {
      get { return serverName_; }
      set {
        serverName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        ServerNameFlag_ = true;
      }
    }

    /// <summary>
    /// Strings are written as UTF-8 bytes after a varint byte-length prefix. An assigned empty
    /// string still produces its tag and a zero length, which is two bytes in total.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
          if (UidFlag_) {
            output.WriteRawTag(8);
            output.WriteInt32(Uid);
          }
          if (NameFlag_) {
            output.WriteRawTag(18);
            output.WriteString(Name);
          }
          if (AniFlag_) {
            output.WriteRawTag(24);
            output.WriteInt32(Ani);
          }
          if (TransmigrationFlag_) {
            output.WriteRawTag(32);
            output.WriteInt32(Transmigration);
          }
          if (MouthFlag_) {
            output.WriteRawTag(42);
            output.WriteString(Mouth);
          }
          if (NoseFlag_) {
            output.WriteRawTag(50);
            output.WriteString(Nose);
          }
          if (EyeFlag_) {
            output.WriteRawTag(58);
            output.WriteString(Eye);
          }
          if (ClanNameFlag_) {
            output.WriteRawTag(66);
            output.WriteString(ClanName);
          }
          if (RideAniFlag_) {
            output.WriteRawTag(72);
            output.WriteInt32(RideAni);
          }
          if (SkinAniFlag_) {
            output.WriteRawTag(80);
            output.WriteInt32(SkinAni);
          }
          if (ServerNameFlag_) {
            output.WriteRawTag(90);
            output.WriteString(ServerName);
          }
    }

    /// <summary>
    /// ComputeStringSize includes the length prefix, so a Name of "abc" counts 1 tag byte + 1
    /// length byte + 3 data bytes = 5. Non-ASCII characters count by their UTF-8 bytes, not by
    /// chars.
    /// </summary>
    public int CalculateSize() {
          int size = 0;
            if (UidFlag_) {
              size += 1 + pb::CodedOutputStream.ComputeInt32Size(Uid);
            }
            if (NameFlag_) {
              size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
            }
            if (AniFlag_) {
              size += 1 + pb::CodedOutputStream.ComputeInt32Size(Ani);
            }
            if (TransmigrationFlag_) {
              size += 1 + pb::CodedOutputStream.ComputeInt32Size(Transmigration);
            }
            if (MouthFlag_) {
              size += 1 + pb::CodedOutputStream.ComputeStringSize(Mouth);
            }
            if (NoseFlag_) {
              size += 1 + pb::CodedOutputStream.ComputeStringSize(Nose);
            }
            if (EyeFlag_) {
              size += 1 + pb::CodedOutputStream.ComputeStringSize(Eye);
            }
            if (ClanNameFlag_) {
              size += 1 + pb::CodedOutputStream.ComputeStringSize(ClanName);
            }
            if (RideAniFlag_) {
              size += 1 + pb::CodedOutputStream.ComputeInt32Size(RideAni);
            }
            if (SkinAniFlag_) {
              size += 1 + pb::CodedOutputStream.ComputeInt32Size(SkinAni);
            }
            if (ServerNameFlag_) {
              size += 1 + pb::CodedOutputStream.ComputeStringSize(ServerName);
            }
          return size;
    }

    /// <summary>
    /// The string cases go through the property setters, so each value from ReadString passes the
    /// null check. Decoded text replaces any existing value; it is not appended.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
          while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
              default:
                input.SkipLastField();
                break;
              case 8: {
                Uid = input.ReadInt32();
                UidFlag_ = true;
                break;
              }
              case 18: {
                Name = input.ReadString();
                NameFlag_ = true;
                break;
              }
              case 24: {
                Ani = input.ReadInt32();
                AniFlag_ = true;
                break;
              }
              case 32: {
                Transmigration = input.ReadInt32();
                TransmigrationFlag_ = true;
                break;
              }
              case 42: {
                Mouth = input.ReadString();
                MouthFlag_ = true;
                break;
              }
              case 50: {
                Nose = input.ReadString();
                NoseFlag_ = true;
                break;
              }
              case 58: {
                Eye = input.ReadString();
                EyeFlag_ = true;
                break;
              }
              case 66: {
                ClanName = input.ReadString();
                ClanNameFlag_ = true;
                break;
              }
              case 72: {
                RideAni = input.ReadInt32();
                RideAniFlag_ = true;
                break;
              }
              case 80: {
                SkinAni = input.ReadInt32();
                SkinAniFlag_ = true;
                break;
              }
              case 90: {
                ServerName = input.ReadString();
                ServerNameFlag_ = true;
                break;
              }
            }
          }
    }
  }

  /// <summary>
  /// Carries eleven fields: ints at numbers 1 to 6, 8, 9 and 11, a bool Nono at 10, and a repeated
  /// list of HurtInfo messages at 7.
  /// </summary>
  public sealed class AtkInfo : pb::IMessage {
    private static readonly pb::MessageParser<AtkInfo> _parser = new pb::MessageParser<AtkInfo>(() => new AtkInfo());
    public static pb::MessageParser<AtkInfo> Parser { get { return _parser; } }

    public bool AtkIndexFlag_;
    private int atkIndex_;
    public int AtkIndex {
      get { return atkIndex_; }
      set {
        atkIndex_ = value;
        AtkIndexFlag_ = true;
      }
    }

    public bool MpFlag_;
    private int mp_;
    public int Mp {
      get { return mp_; }
      set {
        mp_ = value;
        MpFlag_ = true;
      }
    }

    public bool HpFlag_;
    private int hp_;
    public int Hp {
      get { return hp_; }
      set {
        hp_ = value;
        HpFlag_ = true;
      }
    }

    public bool PetHpFlag_;
    private int petHp_;
    public int PetHp {
      get { return petHp_; }
      set {
        petHp_ = value;
        PetHpFlag_ = true;
      }
    }

    public bool SkillIdFlag_;
    private int skillId_;
    public int SkillId {
      get { return skillId_; }
      set {
        skillId_ = value;
        SkillIdFlag_ = true;
      }
    }

    public bool CommandFlag_;
    private int command_;
    public int Command {
      get { return command_; }
      set {
        command_ = value;
        CommandFlag_ = true;
      }
    }

    /// <summary>
    /// Tag 58 is field 7 with wire type 2. Each HurtInfo is written as its own tag, length and body
    /// record rather than packed, and is decoded through HurtInfo.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.HurtInfo> _repeated_hurtInfos_codec
        = pb::FieldCodec.ForMessage(58, global::ProtoVO.HurtInfo.Parser);
    private readonly pbc::RepeatedField<global::ProtoVO.HurtInfo> hurtInfos_ = new pbc::RepeatedField<global::ProtoVO.HurtInfo>();
    public bool HurtInfosFlag_;
    /// <summary>
    /// As with FighterVo.Buff, any access to this getter raises the flag, including a read that
    /// changes nothing.
    /// </summary>
    public pbc::RepeatedField<global::ProtoVO.HurtInfo> HurtInfos {
      get { HurtInfosFlag_ = true; return hurtInfos_; }
    }

    public bool DefIndexFlag_;
    private int defIndex_;
    public int DefIndex {
      get { return defIndex_; }
      set {
        defIndex_ = value;
        DefIndexFlag_ = true;
      }
    }

    public bool WeaponTypeFlag_;
    private int weaponType_;
    public int WeaponType {
      get { return weaponType_; }
      set {
        weaponType_ = value;
        WeaponTypeFlag_ = true;
      }
    }

    public bool NonoFlag_;
    private bool nono_;
    public bool Nono {
      get { return nono_; }
      set {
        nono_ = value;
        NonoFlag_ = true;
      }
    }

    public bool SpellRoundFlag_;
    private int spellRound_;
    public int SpellRound {
      get { return spellRound_; }
      set {
        spellRound_ = value;
        SpellRoundFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
          if (AtkIndexFlag_) {
            output.WriteRawTag(8);
            output.WriteInt32(AtkIndex);
          }
          if (MpFlag_) {
            output.WriteRawTag(16);
            output.WriteInt32(Mp);
          }
          if (HpFlag_) {
            output.WriteRawTag(24);
            output.WriteInt32(Hp);
          }
          if (PetHpFlag_) {
            output.WriteRawTag(32);
            output.WriteInt32(PetHp);
          }
          if (SkillIdFlag_) {
            output.WriteRawTag(40);
            output.WriteInt32(SkillId);
          }
          if (CommandFlag_) {
            output.WriteRawTag(48);
            output.WriteInt32(Command);
          }
      // Placed between Command (field 6) and DefIndex (field 8) to keep field-number order.
      // RepeatedField.WriteTo emits one tagged record per element.
      if (HurtInfosFlag_) {
            hurtInfos_.WriteTo(output, _repeated_hurtInfos_codec);
      }
          if (DefIndexFlag_) {
            output.WriteRawTag(64);
            output.WriteInt32(DefIndex);
          }
          if (WeaponTypeFlag_) {
            output.WriteRawTag(72);
            output.WriteInt32(WeaponType);
          }
          if (NonoFlag_) {
            output.WriteRawTag(80);
            output.WriteBool(Nono);
          }
          if (SpellRoundFlag_) {
            output.WriteRawTag(88);
            output.WriteInt32(SpellRound);
          }
    }

    public int CalculateSize() {
          int size = 0;
            if (AtkIndexFlag_) {
              size += 1 + pb::CodedOutputStream.ComputeInt32Size(AtkIndex);
            }
            if (MpFlag_) {
              size += 1 + pb::CodedOutputStream.ComputeInt32Size(Mp);
            }
            if (HpFlag_) {
              size += 1 + pb::CodedOutputStream.ComputeInt32Size(Hp);
            }
            if (PetHpFlag_) {
              size += 1 + pb::CodedOutputStream.ComputeInt32Size(PetHp);
            }
            if (SkillIdFlag_) {
              size += 1 + pb::CodedOutputStream.ComputeInt32Size(SkillId);
            }
            if (CommandFlag_) {
              size += 1 + pb::CodedOutputStream.ComputeInt32Size(Command);
            }
      if (HurtInfosFlag_) {
            // The codec sums the tag, the length prefix and the body size for each element. An
            // empty list adds zero even when the flag is set.
            size += hurtInfos_.CalculateSize(_repeated_hurtInfos_codec);
      }
            if (DefIndexFlag_) {
              size += 1 + pb::CodedOutputStream.ComputeInt32Size(DefIndex);
            }
            if (WeaponTypeFlag_) {
              size += 1 + pb::CodedOutputStream.ComputeInt32Size(WeaponType);
            }
            if (NonoFlag_) {
              // Nono costs two bytes whenever its flag is set, whether its value is true or false.
              size += 1 + 1;
            }
            if (SpellRoundFlag_) {
              size += 1 + pb::CodedOutputStream.ComputeInt32Size(SpellRound);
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
                AtkIndex = input.ReadInt32();
                AtkIndexFlag_ = true;
                break;
              }
              case 16: {
                Mp = input.ReadInt32();
                MpFlag_ = true;
                break;
              }
              case 24: {
                Hp = input.ReadInt32();
                HpFlag_ = true;
                break;
              }
              case 32: {
                PetHp = input.ReadInt32();
                PetHpFlag_ = true;
                break;
              }
              case 40: {
                SkillId = input.ReadInt32();
                SkillIdFlag_ = true;
                break;
              }
              case 48: {
                Command = input.ReadInt32();
                CommandFlag_ = true;
                break;
              }
              case 58: {
                // Each tag-58 record appends one HurtInfo, so a list sent as several records is
                // rebuilt in order. Merging into an instance that already holds entries adds to
                // them rather than replacing them.
                hurtInfos_.AddEntriesFrom(input, _repeated_hurtInfos_codec);
                HurtInfosFlag_ = true;
                break;
              }
              case 64: {
                DefIndex = input.ReadInt32();
                DefIndexFlag_ = true;
                break;
              }
              case 72: {
                WeaponType = input.ReadInt32();
                WeaponTypeFlag_ = true;
                break;
              }
              case 80: {
                // Field 10 uses varint tag 80 and is read with ReadBool, matching the two-byte
                // size counted in CalculateSize.
                Nono = input.ReadBool();
                NonoFlag_ = true;
                break;
              }
              case 88: {
                // SpellRound is field 11, so its tag is 11 << 3 = 88. That still fits in one byte,
                // which keeps the constant 1 in CalculateSize correct.
                SpellRound = input.ReadInt32();
                SpellRoundFlag_ = true;
                break;
              }
            }
          }
    }
  }

  #endregion

}

#endregion Designer generated code
