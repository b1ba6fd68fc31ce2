/*
 * Holds one fighter's battle state as a protobuf message with 35 fields, each tracked by a public
 * presence flag rather than by default-value checks. MergeFrom decodes tags from a
 * CodedInputStream into the properties, the repeated lists and one nested RidPetSkillBonusVo,
 * raising each flag. CalculateSize and WriteTo cover only flagged fields; WriteTo emits them in
 * ascending field-number order. Nested BuffVo entries are decoded through BuffVo.Parser. Fields
 * numbered 16 and above need two-byte tags, which is why both the size constants and the raw tag
 * bytes change partway through the class.
 */
namespace ProtoVO
{
    using Google.Protobuf;
    using Google.Protobuf.Collections;
    using System;

    public sealed class FighterInfo : IMessage
    {
        /// <summary>
        /// Each flag is raised by its setter, by MergeFrom or, for lists, by the getter. Values
        /// stay in the private fields whatever the flag says, and only the flag decides whether a
        /// field is sized and written.
        /// </summary>
        public bool UidFlag_;
        private int uid_;
        public bool IndexFlag_;
        private int index_;
        public bool NameFlag_;
        /// <summary>
        /// Starts as an empty string, not null, so reading Name works before any input arrives. The
        /// setter keeps it non-null afterwards.
        /// </summary>
        private string name_ = "";
        public bool HpFlag_;
        private int hp_;
        public bool MaxHpFlag_;
        private int maxHp_;
        public bool PetHpFlag_;
        private int petHp_;
        public bool PetMaxHpFlag_;
        private int petMaxHp_;
        public bool MpFlag_;
        private int mp_;
        public bool MaxMpFlag_;
        private int maxMp_;
        public bool HpShieldFlag_;
        private int hpShield_;
        public bool TempMaxHpFlag_;
        private int tempMaxHp_;
        public bool LevelFlag_;
        private int level_;
        public bool KindFlag_;
        private int kind_;
        public bool AniFlag_;
        private int ani_;
        public bool RoleIdFlag_;
        private int roleId_;
        public bool Ani4RidePetFlag_;
        private int ani4RidePet_;
        public bool ByFlag_;
        private int by_;
        public bool RidePetByFlag_;
        private int ridePetBy_;
        public bool BuffFlag_;
        /// <summary>
        /// Field 17 holds plain int32 values. Repeated BuffVo messages live separately in buffs_.
        /// </summary>
        private readonly RepeatedField<int> buff_ = new RepeatedField<int>();
        public bool PetRankFlag_;
        private int petRank_;
        public bool IconFlag_;
        private string icon_ = "";
        public bool EarthFlag_;
        private int earth_;
        public bool WaterFlag_;
        private int water_;
        public bool FireFlag_;
        private int fire_;
        public bool WindFlag_;
        private int wind_;
        public bool SkinIdFlag_;
        private int skinId_;
        public bool AttackEffectIdFlag_;
        private int attackEffectId_;
        public bool ChangeAniFlag_;
        private bool changeAni_;
        public bool AuraIdFlag_;
        private int auraId_;
        public bool PosStateFlag_;
        private int posState_;
        public bool RuneListFlag_;
        /// <summary>
        /// Field 29 holds length-delimited PBPetRuneInfo entries. MergeFrom appends to the list.
        /// </summary>
        private readonly RepeatedField<PBPetRuneInfo> runeList_ = new RepeatedField<PBPetRuneInfo>();
        public bool BuffsFlag_;
        /// <summary>
        /// Field 30 holds nested BuffVo messages, each read with BuffVo.Parser into a new instance.
        /// </summary>
        private readonly RepeatedField<BuffVo> buffs_ = new RepeatedField<BuffVo>();
        public bool SkillsFlag_;
        /// <summary>
        /// Field 31 holds nested SkillVo messages.
        /// </summary>
        private readonly RepeatedField<SkillVo> skills_ = new RepeatedField<SkillVo>();
        public bool TransmigrationFlag_;
        private int transmigration_;
        public bool RidePetSkillBonusVoFlag_;
        /// <summary>
        /// Null until it is assigned or first read from tag 0x11a. Unlike the lists, it is not
        /// created up front.
        /// </summary>
        private RidPetSkillBonusVo ridePetSkillBonusVo_;
        private static readonly MessageParser<FighterInfo> _parser = new MessageParser<FighterInfo>(() => new FighterInfo());
        /// <summary>
        /// ForInt32(0x8a) uses field 17 with wire type 2. The list is therefore written packed: one
        /// tag, one total length, then every varint back to back.
        /// </summary>
        private static readonly FieldCodec<int> _repeated_buff_codec = FieldCodec.ForInt32(0x8a);
        /// <summary>
        /// 0xea is 29 &lt;&lt; 3 | 2 = 234.
        /// </summary>
        private static readonly FieldCodec<PBPetRuneInfo> _repeated_runeList_codec = FieldCodec.ForMessage<PBPetRuneInfo>(0xea, PBPetRuneInfo.Parser);
        /// <summary>
        /// 0xf2 is 30 &lt;&lt; 3 | 2 = 242.
        /// </summary>
        private static readonly FieldCodec<BuffVo> _repeated_buffs_codec = FieldCodec.ForMessage<BuffVo>(0xf2, BuffVo.Parser);
        /// <summary>
        /// 250 is 31 &lt;&lt; 3 | 2.
        /// </summary>
        private static readonly FieldCodec<SkillVo> _repeated_skills_codec = FieldCodec.ForMessage<SkillVo>(250, SkillVo.Parser);

        /// <summary>
        /// Reads tags until ReadTag returns 0 at the end of input or of the enclosing length limit.
        /// Later occurrences of a scalar overwrite earlier ones, lists append, and the nested
        /// message merges. Case labels are decoded tag values, field &lt;&lt; 3 | wire type,
        /// whether written in hex or decimal.
        /// </summary>
        public void MergeFrom(CodedInputStream input)
        {
            uint num;
            while ((num = input.ReadTag()) != 0)
            {
                switch (num)
                {
                    case 8:
                        this.Uid = input.ReadInt32();
                        this.UidFlag_ = true;
                        break;

                    case 0x10:
                        this.Index = input.ReadInt32();
                        this.IndexFlag_ = true;
                        break;

                    case 0x1a:
                        this.Name = input.ReadString();
                        this.NameFlag_ = true;
                        break;

                    case 0x20:
                        this.Hp = input.ReadInt32();
                        this.HpFlag_ = true;
                        break;

                    case 0x28:
                        this.MaxHp = input.ReadInt32();
                        this.MaxHpFlag_ = true;
                        break;

                    case 0x30:
                        this.PetHp = input.ReadInt32();
                        this.PetHpFlag_ = true;
                        break;

                    case 0x38:
                        this.PetMaxHp = input.ReadInt32();
                        this.PetMaxHpFlag_ = true;
                        break;

                    case 0x40:
                        this.Mp = input.ReadInt32();
                        this.MpFlag_ = true;
                        break;

                    case 0x48:
                        this.MaxMp = input.ReadInt32();
                        this.MaxMpFlag_ = true;
                        break;

                    // 80 is field 10 as a varint (10 << 3).
                    case 80:
                        this.Level = input.ReadInt32();
                        this.LevelFlag_ = true;
                        break;

                    case 0x58:
                        this.Kind = input.ReadInt32();
                        this.KindFlag_ = true;
                        break;

                    case 0x60:
                        this.Ani = input.ReadInt32();
                        this.AniFlag_ = true;
                        break;

                    case 0x68:
                        this.RoleId = input.ReadInt32();
                        this.RoleIdFlag_ = true;
                        break;

                    case 0x70:
                        this.Ani4RidePet = input.ReadInt32();
                        this.Ani4RidePetFlag_ = true;
                        break;

                    // 120 is field 15, the last field whose tag fits in one byte.
                    case 120:
                        this.By = input.ReadInt32();
                        this.ByFlag_ = true;
                        break;

                    // From field 16 on, tags are 128 or more and take two varint bytes on the
                    // wire. ReadTag returns the decoded number, so the label is still the plain
                    // value 0x80.
                    case 0x80:
                        this.RidePetBy = input.ReadInt32();
                        this.RidePetByFlag_ = true;
                        break;

                    // Field 17 is accepted both as single varints (0x88, wire type 0) and packed
                    // (0x8a, wire type 2). AddEntriesFrom reads either form into the same list.
                    case 0x88:
                    case 0x8a:
                        this.buff_.AddEntriesFrom(input, _repeated_buff_codec);
                        this.BuffFlag_ = true;
                        break;

                    case 0x90:
                        this.PetRank = input.ReadInt32();
                        this.PetRankFlag_ = true;
                        break;

                    // 0x9a is field 19 with wire type 2, a length-prefixed UTF-8 string.
                    case 0x9a:
                        this.Icon = input.ReadString();
                        this.IconFlag_ = true;
                        break;

                    case 160:
                        this.Earth = input.ReadInt32();
                        this.EarthFlag_ = true;
                        break;

                    case 0xa8:
                        this.Water = input.ReadInt32();
                        this.WaterFlag_ = true;
                        break;

                    case 0xb0:
                        this.Fire = input.ReadInt32();
                        this.FireFlag_ = true;
                        break;

                    case 0xb8:
                        this.Wind = input.ReadInt32();
                        this.WindFlag_ = true;
                        break;

                    case 0xc0:
                        this.SkinId = input.ReadInt32();
                        this.SkinIdFlag_ = true;
                        break;

                    case 200:
                        this.AttackEffectId = input.ReadInt32();
                        this.AttackEffectIdFlag_ = true;
                        break;

                    // Field 26 is read as a varint, and any nonzero value becomes true.
                    case 0xd0:
                        this.ChangeAni = input.ReadBool();
                        this.ChangeAniFlag_ = true;
                        break;

                    case 0xd8:
                        this.AuraId = input.ReadInt32();
                        this.AuraIdFlag_ = true;
                        break;

                    case 0xe0:
                        this.PosState = input.ReadInt32();
                        this.PosStateFlag_ = true;
                        break;

                    case 0xea:
                        this.runeList_.AddEntriesFrom(input, _repeated_runeList_codec);
                        this.RuneListFlag_ = true;
                        break;

                    case 0xf2:
                        this.buffs_.AddEntriesFrom(input, _repeated_buffs_codec);
                        this.BuffsFlag_ = true;
                        break;

                    case 250:
                        this.skills_.AddEntriesFrom(input, _repeated_skills_codec);
                        this.SkillsFlag_ = true;
                        break;

                    // 0x100 is field 32. HpShield (33) and TempMaxHp (34) follow it on the wire
                    // even though their properties are declared earlier.
                    case 0x100:
                        this.Transmigration = input.ReadInt32();
                        this.TransmigrationFlag_ = true;
                        break;

                    case 0x108:
                        this.HpShield = input.ReadInt32();
                        this.HpShieldFlag_ = true;
                        break;

                    case 0x110:
                        this.TempMaxHp = input.ReadInt32();
                        this.TempMaxHpFlag_ = true;
                        break;

                    // Tag 0x11a is field 35 with wire type 2. An existing instance is reused, so a
                    // second occurrence merges into the same object instead of replacing it.
                    case 0x11a:
                        if (this.ridePetSkillBonusVo_ == null)
                        {
                            this.ridePetSkillBonusVo_ = new RidPetSkillBonusVo();
                        }
                        input.ReadMessage(this.ridePetSkillBonusVo_);
                        this.RidePetSkillBonusVoFlag_ = true;
                        break;

                    // Unrecognized tags, and known fields with another wire type, are skipped and
                    // not kept, so a read-then-write round trip drops them.
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }

        /// <summary>
        /// Adds tag bytes plus value size for every flagged field. Fields 1 to 15 use a one-byte
        /// tag and fields 16 and up use two, hence the constant 1 or 2. For example, Level 5 costs
        /// 1 + 1 = 2 and Earth 5 costs 2 + 1 = 3, while a negative int32 value alone takes 10
        /// bytes. The summing order need not match WriteTo, and here HpShield and TempMaxHp are
        /// counted earlier than they are written.
        /// </summary>
        public int CalculateSize()
        {
            int num = 0;
            if (this.UidFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(this.Uid);
            }
            if (this.IndexFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(this.Index);
            }
            // ComputeStringSize counts the length prefix plus the UTF-8 bytes. For "abc" it gives
            // 1 + 3 = 4, so the field costs 5 with its tag.
            if (this.NameFlag_)
            {
                num += 1 + CodedOutputStream.ComputeStringSize(this.Name);
            }
            if (this.HpFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(this.Hp);
            }
            if (this.MaxHpFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(this.MaxHp);
            }
            if (this.PetHpFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(this.PetHp);
            }
            if (this.PetMaxHpFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(this.PetMaxHp);
            }
            if (this.MpFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(this.Mp);
            }
            if (this.MaxMpFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(this.MaxMp);
            }
            // Field 33's tag is 264, which needs two varint bytes.
            if (this.HpShieldFlag_)
            {
                num += 2 + CodedOutputStream.ComputeInt32Size(this.HpShield);
            }
            if (this.TempMaxHpFlag_)
            {
                num += 2 + CodedOutputStream.ComputeInt32Size(this.TempMaxHp);
            }
            if (this.LevelFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(this.Level);
            }
            if (this.KindFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(this.Kind);
            }
            if (this.AniFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(this.Ani);
            }
            if (this.RoleIdFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(this.RoleId);
            }
            if (this.Ani4RidePetFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(this.Ani4RidePet);
            }
            if (this.ByFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(this.By);
            }
            // Field 16 is the first one costing two tag bytes.
            if (this.RidePetByFlag_)
            {
                num += 2 + CodedOutputStream.ComputeInt32Size(this.RidePetBy);
            }
            // For a packed list, the codec's size includes the single tag, the length prefix and
            // every value. An empty list counts nothing.
            if (this.BuffFlag_)
            {
                num += this.buff_.CalculateSize(_repeated_buff_codec);
            }
            if (this.PetRankFlag_)
            {
                num += 2 + CodedOutputStream.ComputeInt32Size(this.PetRank);
            }
            if (this.IconFlag_)
            {
                num += 2 + CodedOutputStream.ComputeStringSize(this.Icon);
            }
            if (this.EarthFlag_)
            {
                num += 2 + CodedOutputStream.ComputeInt32Size(this.Earth);
            }
            if (this.WaterFlag_)
            {
                num += 2 + CodedOutputStream.ComputeInt32Size(this.Water);
            }
            if (this.FireFlag_)
            {
                num += 2 + CodedOutputStream.ComputeInt32Size(this.Fire);
            }
            if (this.WindFlag_)
            {
                num += 2 + CodedOutputStream.ComputeInt32Size(this.Wind);
            }
            if (this.SkinIdFlag_)
            {
                num += 2 + CodedOutputStream.ComputeInt32Size(this.SkinId);
            }
            if (this.AttackEffectIdFlag_)
            {
                num += 2 + CodedOutputStream.ComputeInt32Size(this.AttackEffectId);
            }
            // Field 26 costs two tag bytes plus one byte for the value, whether the value is true
            // or false.
            if (this.ChangeAniFlag_)
            {
                num += 3;
            }
            if (this.AuraIdFlag_)
            {
                num += 2 + CodedOutputStream.ComputeInt32Size(this.AuraId);
            }
            if (this.PosStateFlag_)
            {
                num += 2 + CodedOutputStream.ComputeInt32Size(this.PosState);
            }
            // The message lists count one tag and one length prefix per entry, plus each entry's
            // own size.
            if (this.RuneListFlag_)
            {
                num += this.runeList_.CalculateSize(_repeated_runeList_codec);
            }
            if (this.BuffsFlag_)
            {
                num += this.buffs_.CalculateSize(_repeated_buffs_codec);
            }
            if (this.SkillsFlag_)
            {
                num += this.skills_.CalculateSize(_repeated_skills_codec);
            }
            if (this.TransmigrationFlag_)
            {
                num += 2 + CodedOutputStream.ComputeInt32Size(this.Transmigration);
            }
            // Two tag bytes for field 35 plus ComputeMessageSize, which includes the nested
            // message's length prefix. The nested size is computed from the current instance.
            if (this.RidePetSkillBonusVoFlag_)
            {
                num += 2 + CodedOutputStream.ComputeMessageSize(this.RidePetSkillBonusVo);
            }
            return num;
        }

        /// <summary>
        /// Writes flagged fields in ascending field-number order, so Transmigration (32) comes
        /// before HpShield (33) and TempMaxHp (34). A flagged zero, false or empty string is still
        /// written. The bytes produced must total what CalculateSize returned for the same state.
        /// </summary>
        public void WriteTo(CodedOutputStream output)
        {
            if (this.UidFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(this.Uid);
            }
            if (this.IndexFlag_)
            {
                output.WriteRawTag(0x10);
                output.WriteInt32(this.Index);
            }
            if (this.NameFlag_)
            {
                output.WriteRawTag(0x1a);
                output.WriteString(this.Name);
            }
            if (this.HpFlag_)
            {
                output.WriteRawTag(0x20);
                output.WriteInt32(this.Hp);
            }
            if (this.MaxHpFlag_)
            {
                output.WriteRawTag(40);
                output.WriteInt32(this.MaxHp);
            }
            if (this.PetHpFlag_)
            {
                output.WriteRawTag(0x30);
                output.WriteInt32(this.PetHp);
            }
            if (this.PetMaxHpFlag_)
            {
                output.WriteRawTag(0x38);
                output.WriteInt32(this.PetMaxHp);
            }
            if (this.MpFlag_)
            {
                output.WriteRawTag(0x40);
                output.WriteInt32(this.Mp);
            }
            if (this.MaxMpFlag_)
            {
                output.WriteRawTag(0x48);
                output.WriteInt32(this.MaxMp);
            }
            if (this.LevelFlag_)
            {
                output.WriteRawTag(0x50);
                output.WriteInt32(this.Level);
            }
            if (this.KindFlag_)
            {
                output.WriteRawTag(0x58);
                output.WriteInt32(this.Kind);
            }
            if (this.AniFlag_)
            {
                output.WriteRawTag(0x60);
                output.WriteInt32(this.Ani);
            }
            if (this.RoleIdFlag_)
            {
                output.WriteRawTag(0x68);
                output.WriteInt32(this.RoleId);
            }
            if (this.Ani4RidePetFlag_)
            {
                output.WriteRawTag(0x70);
                output.WriteInt32(this.Ani4RidePet);
            }
            if (this.ByFlag_)
            {
                output.WriteRawTag(120);
                output.WriteInt32(this.By);
            }
            if (this.RidePetByFlag_)
            {
                // The two bytes are the varint for tag 128, which is field 16 as a varint. 0x80
                // carries the continuation bit with low bits 0, and 1 supplies 1 << 7.
                output.WriteRawTag(0x80, 1);
                output.WriteInt32(this.RidePetBy);
            }
            if (this.BuffFlag_)
            {
                // Written packed through the 0x8a codec, even when MergeFrom read the values
                // unpacked from 0x88.
                this.buff_.WriteTo(output, _repeated_buff_codec);
            }
            if (this.PetRankFlag_)
            {
                output.WriteRawTag(0x90, 1);
                output.WriteInt32(this.PetRank);
            }
            if (this.IconFlag_)
            {
                // 0x9a, 1 encodes 0x1a + 128 = 154, which is field 19 with wire type 2.
                output.WriteRawTag(0x9a, 1);
                output.WriteString(this.Icon);
            }
            if (this.EarthFlag_)
            {
                output.WriteRawTag(160, 1);
                output.WriteInt32(this.Earth);
            }
            if (this.WaterFlag_)
            {
                output.WriteRawTag(0xa8, 1);
                output.WriteInt32(this.Water);
            }
            if (this.FireFlag_)
            {
                output.WriteRawTag(0xb0, 1);
                output.WriteInt32(this.Fire);
            }
            if (this.WindFlag_)
            {
                output.WriteRawTag(0xb8, 1);
                output.WriteInt32(this.Wind);
            }
            if (this.SkinIdFlag_)
            {
                output.WriteRawTag(0xc0, 1);
                output.WriteInt32(this.SkinId);
            }
            if (this.AttackEffectIdFlag_)
            {
                output.WriteRawTag(200, 1);
                output.WriteInt32(this.AttackEffectId);
            }
            if (this.ChangeAniFlag_)
            {
                output.WriteRawTag(0xd0, 1);
                // A bool is written as a single varint byte, 0 or 1.
                output.WriteBool(this.ChangeAni);
            }
            if (this.AuraIdFlag_)
            {
                output.WriteRawTag(0xd8, 1);
                output.WriteInt32(this.AuraId);
            }
            if (this.PosStateFlag_)
            {
                output.WriteRawTag(0xe0, 1);
                output.WriteInt32(this.PosState);
            }
            // Each entry in these three lists is written with its own tag and length prefix.
            if (this.RuneListFlag_)
            {
                this.runeList_.WriteTo(output, _repeated_runeList_codec);
            }
            if (this.BuffsFlag_)
            {
                this.buffs_.WriteTo(output, _repeated_buffs_codec);
            }
            if (this.SkillsFlag_)
            {
                this.skills_.WriteTo(output, _repeated_skills_codec);
            }
            if (this.TransmigrationFlag_)
            {
                // 0x80, 2 is the varint for 2 << 7 = 256, which is field 32 << 3.
                output.WriteRawTag(0x80, 2);
                output.WriteInt32(this.Transmigration);
            }
            if (this.HpShieldFlag_)
            {
                // 0x88, 2 encodes 0x08 + 256 = 264, field 33.
                output.WriteRawTag(0x88, 2);
                output.WriteInt32(this.HpShield);
            }
            if (this.TempMaxHpFlag_)
            {
                output.WriteRawTag(0x90, 2);
                output.WriteInt32(this.TempMaxHp);
            }
            if (this.RidePetSkillBonusVoFlag_)
            {
                // 0x9a, 2 encodes 0x1a + 256 = 282, field 35 with wire type 2. WriteMessage writes
                // the nested length before its bytes.
                output.WriteRawTag(0x9a, 2);
                output.WriteMessage(this.RidePetSkillBonusVo);
            }
        }

        /// <summary>
        /// Shared parser whose factory creates a new FighterInfo for every parse.
        /// </summary>
        public static MessageParser<FighterInfo> Parser
        {
            get
            {
                return _parser;
            }
        }

        public int Uid
        {
            get
            {
                return this.uid_;
            }
            set
            {
                this.uid_ = value;
                this.UidFlag_ = true;
            }
        }

        public int Index
        {
            get
            {
                return this.index_;
            }
            set
            {
                this.index_ = value;
                this.IndexFlag_ = true;
            }
        }

        /// <summary>
        /// The setter rejects null through CheckNotNull, which throws before anything changes, so
        /// name_ stays usable by ComputeStringSize and WriteString. An empty string is allowed and,
        /// once flagged, is still written as tag plus a zero length byte.
        /// </summary>
        public string Name
        {
            get
            {
                return this.name_;
            }
            set
            {
                this.name_ = ProtoPreconditions.CheckNotNull<string>(value, "value");
                this.NameFlag_ = true;
            }
        }

        /// <summary>
        /// Like every scalar setter here, assigning any value, including 0, marks the field
        /// present. No property resets a flag, so callers clear the public flag directly.
        /// </summary>
        public int Hp
        {
            get
            {
                return this.hp_;
            }
            set
            {
                this.hp_ = value;
                this.HpFlag_ = true;
            }
        }

        public int MaxHp
        {
            get
            {
                return this.maxHp_;
            }
            set
            {
                this.maxHp_ = value;
                this.MaxHpFlag_ = true;
            }
        }

        public int PetHp
        {
            get
            {
                return this.petHp_;
            }
            set
            {
                this.petHp_ = value;
                this.PetHpFlag_ = true;
            }
        }

        public int PetMaxHp
        {
            get
            {
                return this.petMaxHp_;
            }
            set
            {
                this.petMaxHp_ = value;
                this.PetMaxHpFlag_ = true;
            }
        }

        public int Mp
        {
            get
            {
                return this.mp_;
            }
            set
            {
                this.mp_ = value;
                this.MpFlag_ = true;
            }
        }

        public int MaxMp
        {
            get
            {
                return this.maxMp_;
            }
            set
            {
                this.maxMp_ = value;
                this.MaxMpFlag_ = true;
            }
        }

        /// <summary>
        /// Field 33 is declared among the early properties but written after field 32.
        /// </summary>
        public int HpShield
        {
            get
            {
                return this.hpShield_;
            }
            set
            {
                this.hpShield_ = value;
                this.HpShieldFlag_ = true;
            }
        }

        /// <summary>
        /// Field 34 is written last among the scalars, just before the nested message.
        /// </summary>
        public int TempMaxHp
        {
            get
            {
                return this.tempMaxHp_;
            }
            set
            {
                this.tempMaxHp_ = value;
                this.TempMaxHpFlag_ = true;
            }
        }

        public int Level
        {
            get
            {
                return this.level_;
            }
            set
            {
                this.level_ = value;
                this.LevelFlag_ = true;
            }
        }

        public int Kind
        {
            get
            {
                return this.kind_;
            }
            set
            {
                this.kind_ = value;
                this.KindFlag_ = true;
            }
        }

        public int Ani
        {
            get
            {
                return this.ani_;
            }
            set
            {
                this.ani_ = value;
                this.AniFlag_ = true;
            }
        }

        public int RoleId
        {
            get
            {
                return this.roleId_;
            }
            set
            {
                this.roleId_ = value;
                this.RoleIdFlag_ = true;
            }
        }

        public int Ani4RidePet
        {
            get
            {
                return this.ani4RidePet_;
            }
            set
            {
                this.ani4RidePet_ = value;
                this.Ani4RidePetFlag_ = true;
            }
        }

        public int By
        {
            get
            {
                return this.by_;
            }
            set
            {
                this.by_ = value;
                this.ByFlag_ = true;
            }
        }

        public int RidePetBy
        {
            get
            {
                return this.ridePetBy_;
            }
            set
            {
                this.ridePetBy_ = value;
                this.RidePetByFlag_ = true;
            }
        }

        /// <summary>
        /// Reading the list raises its flag even if nothing is added. Because the flag then stays
        /// raised, later writes include whatever the list holds at that time.
        /// </summary>
        public RepeatedField<int> Buff
        {
            get
            {
                this.BuffFlag_ = true;
                return this.buff_;
            }
        }

        public int PetRank
        {
            get
            {
                return this.petRank_;
            }
            set
            {
                this.petRank_ = value;
                this.PetRankFlag_ = true;
            }
        }

        /// <summary>
        /// Like Name, this rejects null and accepts an empty string.
        /// </summary>
        public string Icon
        {
            get
            {
                return this.icon_;
            }
            set
            {
                this.icon_ = ProtoPreconditions.CheckNotNull<string>(value, "value");
                this.IconFlag_ = true;
            }
        }

        public int Earth
        {
            get
            {
                return this.earth_;
            }
            set
            {
                this.earth_ = value;
                this.EarthFlag_ = true;
            }
        }

        public int Water
        {
            get
            {
                return this.water_;
            }
            set
            {
                this.water_ = value;
                this.WaterFlag_ = true;
            }
        }

        public int Fire
        {
            get
            {
                return this.fire_;
            }
            set
            {
                this.fire_ = value;
                this.FireFlag_ = true;
            }
        }

        public int Wind
        {
            get
            {
                return this.wind_;
            }
            set
            {
                this.wind_ = value;
                this.WindFlag_ = true;
            }
        }

        public int SkinId
        {
            get
            {
                return this.skinId_;
            }
            set
            {
                this.skinId_ = value;
                this.SkinIdFlag_ = true;
            }
        }

        public int AttackEffectId
        {
            get
            {
                return this.attackEffectId_;
            }
            set
            {
                this.attackEffectId_ = value;
                this.AttackEffectIdFlag_ = true;
            }
        }

        /// <summary>
        /// A value of false with the flag raised is still sent, as three bytes in total.
        /// </summary>
        public bool ChangeAni
        {
            get
            {
                return this.changeAni_;
            }
            set
            {
                this.changeAni_ = value;
                this.ChangeAniFlag_ = true;
            }
        }

        public int AuraId
        {
            get
            {
                return this.auraId_;
            }
            set
            {
                this.auraId_ = value;
                this.AuraIdFlag_ = true;
            }
        }

        public int PosState
        {
            get
            {
                return this.posState_;
            }
            set
            {
                this.posState_ = value;
                this.PosStateFlag_ = true;
            }
        }

        /// <summary>
        /// The getter marks the list present. Callers add or remove entries on the returned list
        /// directly, since there is no setter.
        /// </summary>
        public RepeatedField<PBPetRuneInfo> RuneList
        {
            get
            {
                this.RuneListFlag_ = true;
                return this.runeList_;
            }
        }

        /// <summary>
        /// Entries are BuffVo messages, so their own presence flags decide what each nested entry
        /// contributes.
        /// </summary>
        public RepeatedField<BuffVo> Buffs
        {
            get
            {
                this.BuffsFlag_ = true;
                return this.buffs_;
            }
        }

        /// <summary>
        /// Same access rule as the other lists: reading it raises SkillsFlag_.
        /// </summary>
        public RepeatedField<SkillVo> Skills
        {
            get
            {
                this.SkillsFlag_ = true;
                return this.skills_;
            }
        }

        /// <summary>
        /// Field 32, the first field whose tag needs a 2 in its second varint byte.
        /// </summary>
        public int Transmigration
        {
            get
            {
                return this.transmigration_;
            }
            set
            {
                this.transmigration_ = value;
                this.TransmigrationFlag_ = true;
            }
        }

        /// <summary>
        /// The getter returns null until a value is assigned or merged from input. Unlike the list
        /// getters, it does not touch the flag; only the setter and MergeFrom raise it.
        /// </summary>
        public RidPetSkillBonusVo RidePetSkillBonusVo
        {
            get
            {
                return this.ridePetSkillBonusVo_;
            }
            set
            {
                this.ridePetSkillBonusVo_ = value;
                this.RidePetSkillBonusVoFlag_ = true;
            }
        }
    }
}
