/*
 * Describes one team member as thirteen protobuf fields: a nested PBSimplePlayerInfo (field 1),
 * three bools (Leader, Follow and Fishing at fields 2, 3 and 7) and nine int32 values filling the
 * remaining numbers up to 13. Every field follows the same presence scheme. The property setter
 * stores the value and raises the matching public flag, WriteTo and CalculateSize emit only
 * flagged fields, and MergeFrom assigns through the setters as it reads. Because presence rests on
 * the flags rather than on default values, assigning false or 0 still puts the field on the wire.
 * Clearing a flag by hand drops the field from output but keeps the stored value.
 */
namespace ProtoVO
{
    using Google.Protobuf;
    using Google.Protobuf.Collections;
    using pb = global::Google.Protobuf;
    using scg = global::System.Collections.Generic;
    public sealed class PBTeamMember : pb::IMessage
    {
        /// <summary>
        /// Parsing goes through this factory, so every parsed member starts with all flags false
        /// and all values at their defaults.
        /// </summary>
        private static readonly pb::MessageParser<PBTeamMember> _parser = new pb::MessageParser<PBTeamMember>(() => new PBTeamMember());
        public static pb::MessageParser<PBTeamMember> Parser { get { return _parser; } }

        #region Fields

        /// <summary>   队伍成员角色信息 </summary>
        public bool PlayerSimpleInfoFlag_;
        private PBSimplePlayerInfo playerSimpleInfo_;
        public PBSimplePlayerInfo PlayerSimpleInfo
        {
            get { return playerSimpleInfo_; }
            set
            {
                this.playerSimpleInfo_ = value;
                PlayerSimpleInfoFlag_ = true;
            }
        }

        /// <summary>
        /// Leader, Follow and Fishing are bools whose flags matter on their own: without the flag,
        /// a false value looks the same as one never sent.
        /// </summary>
        public bool LeaderFlag_;
        private bool leader_;
        public bool Leader
        {
            get { return leader_; }
            set
            {
                this.leader_ = value;
                LeaderFlag_ = true;
            }
        }

        public bool FollowFlag_;
        private bool follow_;
        public bool Follow
        {
            get { return follow_; }
            set
            {
                this.follow_ = value;
                FollowFlag_ = true;
            }
        }

        /// <summary>
        /// The int32 fields below share one pattern, and values are stored as given with no range
        /// check.
        /// </summary>
        public bool MemberTypeFlag_;
        private int memberType_;
        public int MemberType
        {
            get { return memberType_; }
            set
            {
                this.memberType_ = value;
                MemberTypeFlag_ = true;
            }
        }

        /// <summary>
        /// ConfigId and WeaponType are fields 5 and 6, written with tags 40 and 48.
        /// </summary>
        public bool ConfigIdFlag_;
        private int configId_;
        public int ConfigId
        {
            get { return configId_; }
            set
            {
                this.configId_ = value;
                ConfigIdFlag_ = true;
            }
        }

        public bool WeaponTypeFlag_;
        private int weaponType_;
        public int WeaponType
        {
            get { return weaponType_; }
            set
            {
                this.weaponType_ = value;
                WeaponTypeFlag_ = true;
            }
        }

        public bool FishingFlag_;
        private bool fishing_;
        public bool Fishing
        {
            get { return fishing_; }
            set
            {
                this.fishing_ = value;
                FishingFlag_ = true;
            }
        }

        /// <summary>
        /// Mp and Hp are fields 8 and 9, and their maxima are fields 10 and 11; nothing in this
        /// class ties a current value to its maximum.
        /// </summary>
        public bool MpFlag_;
        private int mp_;
        public int Mp
        {
            get { return mp_; }
            set
            {
                this.mp_ = value;
                MpFlag_ = true;
            }
        }

        public bool HpFlag_;
        private int hp_;
        public int Hp
        {
            get { return hp_; }
            set
            {
                this.hp_ = value;
                HpFlag_ = true;
            }
        }

        public bool MaxHpFlag_;
        private int maxHp_;
        public int MaxHp
        {
            get { return maxHp_; }
            set
            {
                this.maxHp_ = value;
                MaxHpFlag_ = true;
            }
        }
        /// <summary>   最大魔法值 </summary>
        public bool MaxMpFlag_;
        private int maxMp_;
        public int MaxMp
        {
            get { return maxMp_; }
            set
            {
                this.maxMp_ = value;
                MaxMpFlag_ = true;
            }
        }

        /// <summary>
        /// ReLv is field 12 and Lv is field 13, the highest numbers in this message, and both tags
        /// still fit in one byte.
        /// </summary>
        public bool ReLvFlag_;
        private int reLv_;
        public int ReLv
        {
            get { return reLv_; }
            set
            {
                this.reLv_ = value;
                ReLvFlag_ = true;
            }
        }

        public bool LvFlag_;
        private int lv_;
        public int Lv
        {
            get { return lv_; }
            set
            {
                this.lv_ = value;
                LvFlag_ = true;
            }
        }

        #endregion


        #region IMessage

        /// <summary>
        /// Writes flagged fields in ascending field-number order, each as a one-byte tag followed
        /// by its value; unflagged fields add no bytes at all.
        /// </summary>
        public void WriteTo(pb::CodedOutputStream output)
        {
            if (PlayerSimpleInfoFlag_)
            {
                // Tag 10 = (1 << 3) | 2 marks field 1 as length-delimited, so WriteMessage
                // prefixes the nested record with its length.
                output.WriteRawTag(10);
                output.WriteMessage(PlayerSimpleInfo);
            }
            if (LeaderFlag_)
            {
                // Tag 16 = (2 << 3) | 0 is a varint, and each later tag adds 8 for the next field
                // number, up to 104 for field 13.
                output.WriteRawTag(16);
                output.WriteBool(Leader);
            }
            if (FollowFlag_)
            {
                output.WriteRawTag(24);
                output.WriteBool(Follow);
            }
            if (MemberTypeFlag_)
            {
                output.WriteRawTag(32);
                output.WriteInt32(MemberType);
            }
            if (ConfigIdFlag_)
            {
                output.WriteRawTag(40);
                output.WriteInt32(ConfigId);
            }
            if (WeaponTypeFlag_)
            {
                output.WriteRawTag(48);
                output.WriteInt32(WeaponType);
            }
            if (FishingFlag_)
            {
                output.WriteRawTag(56);
                output.WriteBool(Fishing);
            }
            if (MpFlag_)
            {
                output.WriteRawTag(64);
                output.WriteInt32(Mp);
            }
            if (HpFlag_)
            {
                output.WriteRawTag(72);
                output.WriteInt32(Hp);
            }
            if (MaxHpFlag_)
            {
                output.WriteRawTag(80);
                output.WriteInt32(MaxHp);
            }
            if (MaxMpFlag_)
            {
                output.WriteRawTag(88);
                output.WriteInt32(MaxMp);
            }
            if (ReLvFlag_)
            {
                output.WriteRawTag(96);
                output.WriteInt32(ReLv);
            }
            if (LvFlag_)
            {
                output.WriteRawTag(104);
                output.WriteInt32(Lv);
            }
        }

        /// <summary>
        /// The total must equal exactly the bytes WriteTo produces, because an enclosing message's
        /// length prefix is computed from it. Any new field has to be added to both methods in the
        /// same way.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (PlayerSimpleInfoFlag_)
            {
                // One tag byte plus the length varint and body counted by ComputeMessageSize.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(PlayerSimpleInfo);
            }
            if (LeaderFlag_)
            {
                // A bool is always one tag byte plus one value byte, so no compute call is needed.
                size += 1 + 1;
            }
            if (FollowFlag_)
            {
                size += 1 + 1;
            }
            if (MemberTypeFlag_)
            {
                // An int32 varint takes 1 to 5 bytes for non-negative values and 10 for negatives.
                // MemberType = 3 costs 1 + 1 = 2, and MemberType = -1 costs 1 + 10 = 11.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(MemberType);
            }
            if (ConfigIdFlag_)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
            }
            if (WeaponTypeFlag_)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(WeaponType);
            }
            if (FishingFlag_)
            {
                size += 1 + 1;
            }
            if (MpFlag_)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Mp);
            }
            if (HpFlag_)
            {
                // For example, Hp = 1000 encodes in 2 bytes, so this adds 3; Hp = 0 with its flag
                // set still adds 2.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Hp);
            }
            if (MaxHpFlag_)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(MaxHp);
            }
            if (MaxMpFlag_)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(MaxMp);
            }
            if (ReLvFlag_)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(ReLv);
            }
            if (LvFlag_)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Lv);
            }
            return size;
        }

        /// <summary>
        /// Reads tag after tag until ReadTag returns 0 at the end of the input. Each known tag is
        /// routed to its setter, and anything else is skipped and lost.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 10:
                        {
                            // Reuses an existing nested instance, so repeated field-1 entries
                            // merge into one record, and a value set before merging is merged into
                            // rather than replaced.
                            if (playerSimpleInfo_ == null)
                            {
                                playerSimpleInfo_ = new PBSimplePlayerInfo();
                            }
                            input.ReadMessage(playerSimpleInfo_);
                            PlayerSimpleInfoFlag_ = true;
                            break;
                        }
                    case 16:
                        {
                            // Scalars simply overwrite, so if a field appears twice the last value
                            // wins.
                            Leader = input.ReadBool();
                            LeaderFlag_ = true;
                            break;
                        }
                    case 24:
                        {
                            Follow = input.ReadBool();
                            FollowFlag_ = true;
                            break;
                        }
                    case 32:
                        {
                            MemberType = input.ReadInt32();
                            MemberTypeFlag_ = true;
                            break;
                        }
                    case 40:
                        {
                            ConfigId = input.ReadInt32();
                            ConfigIdFlag_ = true;
                            break;
                        }
                    case 48:
                        {
                            WeaponType = input.ReadInt32();
                            WeaponTypeFlag_ = true;
                            break;
                        }
                    case 56:
                        {
                            Fishing = input.ReadBool();
                            FishingFlag_ = true;
                            break;
                        }
                    case 64:
                        {
                            Mp = input.ReadInt32();
                            MpFlag_ = true;
                            break;
                        }
                    case 72:
                        {
                            Hp = input.ReadInt32();
                            HpFlag_ = true;
                            break;
                        }
                    case 80:
                        {
                            MaxHp = input.ReadInt32();
                            MaxHpFlag_ = true;
                            break;
                        }
                    case 88:
                        {
                            MaxMp = input.ReadInt32();
                            MaxMpFlag_ = true;
                            break;
                        }
                    case 96:
                        {
                            ReLv = input.ReadInt32();
                            ReLvFlag_ = true;
                            break;
                        }
                    // A field number sent with another wire type has a different tag, such as 8
                    // for field 1 as a varint, and falls to the default branch.
                    case 104:
                        {
                            Lv = input.ReadInt32();
                            LvFlag_ = true;
                            break;
                        }
                }
            }
        }

        #endregion

    }
}
