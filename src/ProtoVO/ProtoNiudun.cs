/*
 * Defines two protobuf message types that serialize themselves with Google.Protobuf's coded
 * streams, pairing each private field with a public Flag_ boolean that records whether the field
 * is present. Property setters store the value and raise its flag. WriteTo and CalculateSize walk
 * the fields in field-number order and include just the flagged ones, so the two must stay in step
 * whenever a field is added or renumbered. MergeFrom reads tags until end of input, assigns the
 * matching property (raising its flag) and skips unknown tags, and the static Parser builds a
 * fresh instance to merge into. Nothing here clears a flag, so presence accumulates across setters
 * and merges.
 */
using System;
using Color = UnityEngine.Color;
using Rect = UnityEngine.Rect;
using Vector3 = UnityEngine.Vector3;
using Google.Protobuf;
using pb = Google.Protobuf;
using pbc= Google.Protobuf.Collections;
namespace ProtoVO
{
    /// <summary>
    /// Player snapshot message with 31 fields numbered 1 to 31. Numbers 1 to 15 fit a one-byte tag
    /// and numbers 16 to 31 need two bytes, which is why the tag writes and the size constants
    /// change partway through.
    /// </summary>
    public sealed class PBUserInfo  : Google.Protobuf.IMessage {
        /// <summary>
        /// Presence flags are public and independent of the stored value. A field set to 0 or "" is
        /// still written once its flag is true, and clearing a flag by hand drops the field from
        /// output without resetting the value.
        /// </summary>
        public bool RoleIdFlag_ = false;
        private int roleId_;
        public bool RoleNameFlag_ = false;
        /// <summary>
        /// String fields start as "" rather than null, so getters and WriteString see a non-null
        /// string even before any value is assigned.
        /// </summary>
        private string roleName_ = "";
        public bool SceneIdFlag_ = false;
        private int sceneId_;
        public bool PoxFlag_ = false;
        private int pox_;
        public bool PoyFlag_ = false;
        private int poy_;
        public bool RoleIconFlag_ = false;
        private string roleIcon_ = "";
        public bool MainSvrIdFlag_ = false;
        private int mainSvrId_;
        public bool LevelFlag_ = false;
        private int level_;
        public bool RidePetModelIdFlag_ = false;
        private int ridePetModelId_;
        /// <summary>
        /// Leaves every flag false and every value at its default, so a new instance writes zero
        /// bytes until fields are set or merged.
        /// </summary>
        public PBUserInfo() {
        }
        /// <summary>
        /// Shared parser whose factory creates an empty PBUserInfo, so each parsed message starts
        /// with all flags false and gains flags just for the fields read from the input.
        /// </summary>
        public static pb::MessageParser<PBUserInfo> Parser {
            get { return _parser; }
        }
        /// <summary>
        /// Emits each flagged field as a raw tag followed by its value, in ascending field number.
        /// The tag is (field number &lt;&lt; 3) | wire type, where wire type 0 is a varint and 2 is
        /// length-delimited.
        /// </summary>
        public void WriteTo(pb::CodedOutputStream output) {
            if (RoleIdFlag_) {
                // Tag 8 is field 1 as a varint: (1 << 3) | 0.
                output.WriteRawTag(8);
                output.WriteInt32(RoleId);
            }
            if (RoleNameFlag_) {
                // Tag 18 is field 2, length-delimited: (2 << 3) | 2. WriteString prefixes the
                // UTF-8 byte length before the text.
                output.WriteRawTag(18);
                output.WriteString(RoleName);
            }
            if (SceneIdFlag_) {
                output.WriteRawTag(24);
                output.WriteInt32(SceneId);
            }
            if (PoxFlag_) {
                output.WriteRawTag(32);
                output.WriteInt32(Pox);
            }
            if (PoyFlag_) {
                output.WriteRawTag(40);
                output.WriteInt32(Poy);
            }
            if (RoleIconFlag_) {
                output.WriteRawTag(50);
                output.WriteString(RoleIcon);
            }
            if (MainSvrIdFlag_) {
                output.WriteRawTag(56);
                output.WriteInt32(MainSvrId);
            }
            if (LevelFlag_) {
                output.WriteRawTag(64);
                output.WriteInt32(Level);
            }
            if (RidePetModelIdFlag_) {
                output.WriteRawTag(72);
                output.WriteInt32(RidePetModelId);
            }
            if (AniFlag_) {
                output.WriteRawTag(80);
                // Tag 80 is field 10, (10 << 3) | 0, still a single byte.
                output.WriteInt32(Ani);
            }
            if (LeaderFlag_) {
                output.WriteRawTag(88);
                // Bools go out as a one-byte varint, 0 or 1, which is what the fixed 1 + 1 in
                // CalculateSize assumes.
                output.WriteBool(Leader);
            }
            if (FightStateFlag_) {
                output.WriteRawTag(96);
                output.WriteBool(FightState);
            }
            if (WatchStateFlag_) {
                output.WriteRawTag(104);
                output.WriteBool(WatchState);
            }
            if (WearTitleIdFlag_) {
                output.WriteRawTag(112);
                output.WriteInt32(WearTitleId);
            }
            if (ClanNameFlag_) {
                // Tag 122 is field 15, (15 << 3) | 2, the last tag below 128 and so the last one
                // that fits in one byte.
                output.WriteRawTag(122);
                output.WriteString(ClanName);
            }
            if (ClanIdFlag_) {
                // Field 16 gives tag (16 << 3) | 0 = 128, whose varint encoding is two bytes. The
                // first is 128: the low seven bits are 0 and the continuation bit is set. The
                // second is 1, the next seven bits.
                output.WriteRawTag(128, 1);
                // Int64 fields use WriteInt64, so values beyond the int range are kept intact on
                // the wire.
                output.WriteInt64(ClanId);
            }
            if (RidePetByFlag_) {
                output.WriteRawTag(136, 1);
                output.WriteInt32(RidePetBy);
            }
            if (DirectionFlag_) {
                output.WriteRawTag(144, 1);
                output.WriteInt32(Direction);
            }
            if (PetRankFlag_) {
                output.WriteRawTag(152, 1);
                output.WriteInt32(PetRank);
            }
            if (TransmigrationFlag_) {
                // Tag 160 is field 20, written as bytes 160 and 1. For tags from 128 to 255 the
                // first byte equals the tag and the second is 1.
                output.WriteRawTag(160, 1);
                output.WriteInt32(Transmigration);
            }
            if (UsedNamesFlag_) {
                // The repeated field writes its own tag, 170 (field 21, length-delimited), before
                // each element. When the list is empty nothing is written here even though the
                // flag is set.
                usedNames_.WriteTo(output, _repeated_usedNames_codec);
            }
            if (SkinIdFlag_) {
                // Tag 176 is field 22, so the numbering continues past the names field 21 without
                // a gap.
                output.WriteRawTag(176, 1);
                output.WriteInt32(SkinId);
            }
            if (AuraIdFlag_) {
                output.WriteRawTag(184, 1);
                output.WriteInt32(AuraId);
            }
            if (MouthFlag_) {
                // Tag 194 is field 24, length-delimited: (24 << 3) | 2 = 194, encoded as bytes 194
                // and 1.
                output.WriteRawTag(194, 1);
                output.WriteString(Mouth);
            }
            if (NoseFlag_) {
                output.WriteRawTag(202, 1);
                output.WriteString(Nose);
            }
            if (EyeFlag_) {
                output.WriteRawTag(210, 1);
                output.WriteString(Eye);
            }
            if (ChiefIdFlag_) {
                output.WriteRawTag(216, 1);
                output.WriteInt32(ChiefId);
            }
            if (ChiefJobFlag_) {
                output.WriteRawTag(224, 1);
                output.WriteInt32(ChiefJob);
            }
            if (ServerNameFlag_) {
                // Tag 234 is field 29, length-delimited: (29 << 3) | 2.
                output.WriteRawTag(234, 1);
                output.WriteString(ServerName);
            }
            if (TribeDieFlag_) {
                output.WriteRawTag(240, 1);
                output.WriteInt32(TribeDie);
            }
            if (TribeReviveTimeFlag_) {
                output.WriteRawTag(248, 1);
                // Field 31 uses tag 248, (31 << 3) | 0, the last varint tag that still fits in two
                // bytes with a second byte of 1.
                output.WriteInt64(TribeReviveTime);
            }
        }
        /// <summary>
        /// Returns the byte count WriteTo will produce, adding for each flagged field its tag
        /// length plus its encoded value. Each block must mirror the matching block in WriteTo, or
        /// the computed size will disagree with the bytes actually written.
        /// </summary>
        public int CalculateSize() {
            int size = 0;
            if (RoleIdFlag_) {
                // For example, RoleId = 300 costs 1 tag byte plus 2 varint bytes, 3 in total.
                // RoleId = -1 costs 1 plus 10, because a negative int32 is sign-extended to a
                // ten-byte varint.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(RoleId);
            }
            if (RoleNameFlag_) {
                // ComputeStringSize includes the length prefix, so RoleName "abc" counts 1 length
                // byte plus 3 data bytes, and this block adds 5.
                size += 1 + pb::CodedOutputStream.ComputeStringSize(RoleName);
            }
            if (SceneIdFlag_) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(SceneId);
            }
            if (PoxFlag_) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Pox);
            }
            if (PoyFlag_) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Poy);
            }
            if (RoleIconFlag_) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(RoleIcon);
            }
            if (MainSvrIdFlag_) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(MainSvrId);
            }
            if (LevelFlag_) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
            }
            if (RidePetModelIdFlag_) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(RidePetModelId);
            }
            if (AniFlag_) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Ani);
            }
            if (LeaderFlag_) {
                // The tag byte plus a one-byte bool value, so no size call is needed.
                size += 1 + 1;
            }
            if (FightStateFlag_) {
                size += 1 + 1;
            }
            if (WatchStateFlag_) {
                size += 1 + 1;
            }
            if (WearTitleIdFlag_) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(WearTitleId);
            }
            if (ClanNameFlag_) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(ClanName);
            }
            if (ClanIdFlag_) {
                // From field 16 onward the tag takes two bytes, so the constant changes from 1 to
                // 2.
                size += 2 + pb::CodedOutputStream.ComputeInt64Size(ClanId);
            }
            if (RidePetByFlag_) {
                size += 2 + pb::CodedOutputStream.ComputeInt32Size(RidePetBy);
            }
            if (DirectionFlag_) {
                size += 2 + pb::CodedOutputStream.ComputeInt32Size(Direction);
            }
            if (PetRankFlag_) {
                size += 2 + pb::CodedOutputStream.ComputeInt32Size(PetRank);
            }
            if (TransmigrationFlag_) {
                size += 2 + pb::CodedOutputStream.ComputeInt32Size(Transmigration);
            }
            if (UsedNamesFlag_) {
                // The codec size covers both the 2-byte tag and the length-prefixed string for
                // each element. Names "a" and "bc" give (2+1+1) + (2+1+2) = 9.
                size += usedNames_.CalculateSize(_repeated_usedNames_codec);
            }
            if (SkinIdFlag_) {
                size += 2 + pb::CodedOutputStream.ComputeInt32Size(SkinId);
            }
            if (AuraIdFlag_) {
                size += 2 + pb::CodedOutputStream.ComputeInt32Size(AuraId);
            }
            if (MouthFlag_) {
                size += 2 + pb::CodedOutputStream.ComputeStringSize(Mouth);
            }
            if (NoseFlag_) {
                size += 2 + pb::CodedOutputStream.ComputeStringSize(Nose);
            }
            if (EyeFlag_) {
                size += 2 + pb::CodedOutputStream.ComputeStringSize(Eye);
            }
            if (ChiefIdFlag_) {
                size += 2 + pb::CodedOutputStream.ComputeInt32Size(ChiefId);
            }
            if (ChiefJobFlag_) {
                size += 2 + pb::CodedOutputStream.ComputeInt32Size(ChiefJob);
            }
            if (ServerNameFlag_) {
                size += 2 + pb::CodedOutputStream.ComputeStringSize(ServerName);
            }
            if (TribeDieFlag_) {
                size += 2 + pb::CodedOutputStream.ComputeInt32Size(TribeDie);
            }
            if (TribeReviveTimeFlag_) {
                size += 2 + pb::CodedOutputStream.ComputeInt64Size(TribeReviveTime);
            }
            return size;
        }
        /// <summary>
        /// Reads tag after tag, routing each known tag to its property. Scalar fields keep the last
        /// value seen and the repeated names field appends. Flags set earlier on this instance stay
        /// set, since nothing here clears them.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            // ReadTag returns 0 once the input is exhausted, which ends the loop.
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        // Unknown tags are skipped, including a known field number arriving with a
                        // different wire type, because its tag value differs. Input carrying extra
                        // fields therefore still parses.
                        input.SkipLastField();
                        break;
                    case 8: {
                        // Each case assigns through the public property, so the same rules as a
                        // caller's assignment apply, such as CheckNotNull on strings.
                        RoleId = input.ReadInt32();
                        RoleIdFlag_ = true;
                        break;
                    }
                    case 18: {
                        RoleName = input.ReadString();
                        RoleNameFlag_ = true;
                        break;
                    }
                    case 24: {
                        SceneId = input.ReadInt32();
                        SceneIdFlag_ = true;
                        break;
                    }
                    case 32: {
                        Pox = input.ReadInt32();
                        PoxFlag_ = true;
                        break;
                    }
                    case 40: {
                        Poy = input.ReadInt32();
                        PoyFlag_ = true;
                        break;
                    }
                    case 50: {
                        RoleIcon = input.ReadString();
                        RoleIconFlag_ = true;
                        break;
                    }
                    case 56: {
                        MainSvrId = input.ReadInt32();
                        MainSvrIdFlag_ = true;
                        break;
                    }
                    case 64: {
                        Level = input.ReadInt32();
                        LevelFlag_ = true;
                        break;
                    }
                    case 72: {
                        RidePetModelId = input.ReadInt32();
                        RidePetModelIdFlag_ = true;
                        break;
                    }
                    case 80: {
                        Ani = input.ReadInt32();
                        AniFlag_ = true;
                        break;
                    }
                    case 88: {
                        Leader = input.ReadBool();
                        LeaderFlag_ = true;
                        break;
                    }
                    case 96: {
                        FightState = input.ReadBool();
                        FightStateFlag_ = true;
                        break;
                    }
                    case 104: {
                        WatchState = input.ReadBool();
                        WatchStateFlag_ = true;
                        break;
                    }
                    case 112: {
                        WearTitleId = input.ReadInt32();
                        WearTitleIdFlag_ = true;
                        break;
                    }
                    case 122: {
                        ClanName = input.ReadString();
                        ClanNameFlag_ = true;
                        break;
                    }
                    // ReadTag returns the decoded varint, so the two raw bytes 128, 1 written for
                    // field 16 arrive here as the single tag value 128.
                    case 128: {
                        ClanId = input.ReadInt64();
                        ClanIdFlag_ = true;
                        break;
                    }
                    case 136: {
                        RidePetBy = input.ReadInt32();
                        RidePetByFlag_ = true;
                        break;
                    }
                    case 144: {
                        Direction = input.ReadInt32();
                        DirectionFlag_ = true;
                        break;
                    }
                    case 152: {
                        PetRank = input.ReadInt32();
                        PetRankFlag_ = true;
                        break;
                    }
                    case 160: {
                        Transmigration = input.ReadInt32();
                        TransmigrationFlag_ = true;
                        break;
                    }
                    case 170: {
                        // AddEntriesFrom appends to the existing list rather than replacing it.
                        // Merging two inputs that both carry used names yields their
                        // concatenation.
                        usedNames_.AddEntriesFrom(input, _repeated_usedNames_codec);
                        UsedNamesFlag_ = true;
                        break;
                    }
                    case 176: {
                        SkinId = input.ReadInt32();
                        SkinIdFlag_ = true;
                        break;
                    }
                    case 184: {
                        AuraId = input.ReadInt32();
                        AuraIdFlag_ = true;
                        break;
                    }
                    case 194: {
                        Mouth = input.ReadString();
                        MouthFlag_ = true;
                        break;
                    }
                    case 202: {
                        Nose = input.ReadString();
                        NoseFlag_ = true;
                        break;
                    }
                    case 210: {
                        Eye = input.ReadString();
                        EyeFlag_ = true;
                        break;
                    }
                    case 216: {
                        ChiefId = input.ReadInt32();
                        ChiefIdFlag_ = true;
                        break;
                    }
                    case 224: {
                        ChiefJob = input.ReadInt32();
                        ChiefJobFlag_ = true;
                        break;
                    }
                    case 234: {
                        ServerName = input.ReadString();
                        ServerNameFlag_ = true;
                        break;
                    }
                    case 240: {
                        TribeDie = input.ReadInt32();
                        TribeDieFlag_ = true;
                        break;
                    }
                    case 248: {
                        // Reads a 64-bit varint, matching WriteInt64 for field 31 (tag 248,
                        // written as bytes 248 and 1).
                        TribeReviveTime = input.ReadInt64();
                        TribeReviveTimeFlag_ = true;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// The list is readonly and created once, so it is never null and callers change it in
        /// place through UsedNames.
        /// </summary>
        private readonly pbc::RepeatedField<string> usedNames_ = new pbc::RepeatedField<string>();
        private static readonly pb::FieldCodec<string> _repeated_usedNames_codec
            = pb::FieldCodec.ForString(170);
        /// <summary>
        /// Flag and backing-field pairs for fields 10 to 31 continue here, following the same
        /// pattern as the pairs at the top of the class.
        /// </summary>
        public bool AniFlag_ = false;
        private int ani_;
        public bool LeaderFlag_ = false;
        private bool leader_;
        public bool FightStateFlag_ = false;
        private bool fightState_;
        public bool WatchStateFlag_ = false;
        private bool watchState_;
        public bool WearTitleIdFlag_ = false;
        private int wearTitleId_;
        public bool ClanNameFlag_ = false;
        private string clanName_ = "";
        public bool ClanIdFlag_ = false;
        private long clanId_;
        public bool RidePetByFlag_ = false;
        private int ridePetBy_;
        public bool DirectionFlag_ = false;
        private int direction_;
        public bool PetRankFlag_ = false;
        private int petRank_;
        public bool TransmigrationFlag_ = false;
        private int transmigration_;
        public bool UsedNamesFlag_ = false;
        public bool SkinIdFlag_ = false;
        private int skinId_;
        public bool AuraIdFlag_ = false;
        private int auraId_;
        public bool MouthFlag_ = false;
        private string mouth_ = "";
        public bool NoseFlag_ = false;
        private string nose_ = "";
        public bool EyeFlag_ = false;
        private string eye_ = "";
        public bool ChiefIdFlag_ = false;
        private int chiefId_;
        public bool ChiefJobFlag_ = false;
        private int chiefJob_;
        public bool ServerNameFlag_ = false;
        private string serverName_ = "";
        public bool TribeDieFlag_ = false;
        private int tribeDie_;
        public bool TribeReviveTimeFlag_ = false;
        private long tribeReviveTime_;
        /// <summary>
        /// Parser factory; each parse allocates a new PBUserInfo rather than reusing one.
        /// </summary>
        private static readonly pb::MessageParser<PBUserInfo> _parser = new pb::MessageParser<PBUserInfo>(() => new PBUserInfo());
        /// <summary>
        ///角色标识
        /// </summary>
        public int RoleId {
            get { return roleId_; }
            // Assigning any value, including 0, marks the field present, so it will be serialized.
            set {
                roleId_ = value;
                RoleIdFlag_ = true;
            }
        }
        /// <summary>
        ///角色名称
        /// </summary>
        public string RoleName {
            get { return roleName_; }
            set {
                // CheckNotNull throws ArgumentNullException on null before the assignment, so a
                // rejected null leaves both the old value and the flag untouched.
                roleName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
                RoleNameFlag_ = true;
            }
        }
        /// <summary>
        ///场景id
        /// </summary>
        public int SceneId {
            get { return sceneId_; }
            set {
                sceneId_ = value;
                SceneIdFlag_ = true;
            }
        }
        /// <summary>
        ///坐标点x,y类
        /// </summary>
        public int Pox {
            get { return pox_; }
            set {
                pox_ = value;
                PoxFlag_ = true;
            }
        }
        public int Poy {
            get { return poy_; }
            set {
                poy_ = value;
                PoyFlag_ = true;
            }
        }
        /// <summary>
        ///角色头像
        /// </summary>
        public string RoleIcon {
            get { return roleIcon_; }
            set {
                roleIcon_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
                RoleIconFlag_ = true;
            }
        }
        /// <summary>
        ///主服id(角色是哪个服的)
        /// </summary>
        public int MainSvrId {
            get { return mainSvrId_; }
            set {
                mainSvrId_ = value;
                MainSvrIdFlag_ = true;
            }
        }
        /// <summary>
        ///玩家等级
        /// </summary>
        public int Level {
            get { return level_; }
            set {
                level_ = value;
                LevelFlag_ = true;
            }
        }
        /// <summary>
        ///骑乘的幻兽ID
        /// </summary>
        public int RidePetModelId {
            get { return ridePetModelId_; }
            set {
                ridePetModelId_ = value;
                RidePetModelIdFlag_ = true;
            }
        }
        /// <summary>
        ///动作
        /// </summary>
        public int Ani {
            get { return ani_; }
            set {
                ani_ = value;
                AniFlag_ = true;
            }
        }
        /// <summary>
        ///队长标志 0 否 1是
        /// </summary>
        public bool Leader {
            get { return leader_; }
            set {
                leader_ = value;
                LeaderFlag_ = true;
            }
        }
        /// <summary>
        ///场景战斗状态 0 没在战斗中 1在战斗中
        /// </summary>
        public bool FightState {
            get { return fightState_; }
            set {
                fightState_ = value;
                FightStateFlag_ = true;
            }
        }
        /// <summary>
        ///观战状态 0 非观战 1观战
        /// </summary>
        public bool WatchState {
            get { return watchState_; }
            set {
                watchState_ = value;
                WatchStateFlag_ = true;
            }
        }
        /// <summary>
        ///穿戴称谓
        /// </summary>
        public int WearTitleId {
            get { return wearTitleId_; }
            set {
                wearTitleId_ = value;
                WearTitleIdFlag_ = true;
            }
        }
        /// <summary>
        ///家族名
        /// </summary>
        public string ClanName {
            get { return clanName_; }
            set {
                clanName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
                ClanNameFlag_ = true;
            }
        }
        /// <summary>
        ///家族id
        /// </summary>
        public long ClanId {
            get { return clanId_; }
            set {
                clanId_ = value;
                ClanIdFlag_ = true;
            }
        }
        /// <summary>
        ///被骑乘的幻兽ID
        /// </summary>
        public int RidePetBy {
            get { return ridePetBy_; }
            set {
                ridePetBy_ = value;
                RidePetByFlag_ = true;
            }
        }
        /// <summary>
        ///方向
        /// </summary>
        public int Direction {
            get { return direction_; }
            set {
                direction_ = value;
                DirectionFlag_ = true;
            }
        }
        /// <summary>
        ///幻兽等阶
        /// </summary>
        public int PetRank {
            get { return petRank_; }
            set {
                petRank_ = value;
                PetRankFlag_ = true;
            }
        }
        /// <summary>
        ///轮回次数
        /// </summary>
        public int Transmigration {
            get { return transmigration_; }
            set {
                transmigration_ = value;
                TransmigrationFlag_ = true;
            }
        }
        public pbc::RepeatedField<string> UsedNames {
            get {
                // Merely reading UsedNames marks the field present, because the list can be edited
                // through the returned reference without a setter. A read that adds nothing still
                // leaves the flag true but contributes no bytes.
                UsedNamesFlag_ = true;
                return usedNames_;
            }
        }
        /// <summary>
        ///圣装皮肤ID
        /// </summary>
        public int SkinId {
            get { return skinId_; }
            set {
                skinId_ = value;
                SkinIdFlag_ = true;
            }
        }
        public int AuraId {
            get { return auraId_; }
            set {
                auraId_ = value;
                AuraIdFlag_ = true;
            }
        }
        public string Mouth {
            get { return mouth_; }
            set {
                mouth_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
                MouthFlag_ = true;
            }
        }
        public string Nose {
            get { return nose_; }
            set {
                nose_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
                NoseFlag_ = true;
            }
        }
        public string Eye {
            get { return eye_; }
            set {
                eye_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
                EyeFlag_ = true;
            }
        }
        /// <summary>
        ///头领职业ID，预留功能，暂时与模型ID相同
        /// </summary>
        public int ChiefId {
            get { return chiefId_; }
            set {
                chiefId_ = value;
                ChiefIdFlag_ = true;
            }
        }
        /// <summary>
        ///头领职业，预留功能，暂时与模型ID相同
        /// </summary>
        public int ChiefJob {
            get { return chiefJob_; }
            set {
                chiefJob_ = value;
                ChiefJobFlag_ = true;
            }
        }
        /// <summary>
        ///服务器名
        /// </summary>
        public string ServerName {
            get { return serverName_; }
            set {
                serverName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
                ServerNameFlag_ = true;
            }
        }
        /// <summary>
        ///怨灵领域死亡标志
        /// </summary>
        public int TribeDie {
            get { return tribeDie_; }
            set {
                tribeDie_ = value;
                TribeDieFlag_ = true;
            }
        }
        /// <summary>
        ///怨灵领域复活时间戳
        /// </summary>
        public long TribeReviveTime {
            get { return tribeReviveTime_; }
            set {
                tribeReviveTime_ = value;
                TribeReviveTimeFlag_ = true;
            }
        }
    }
    /// <summary>
    /// Drop message with ten int32 fields numbered 1 to 10, all with one-byte tags and varint
    /// encoding. It follows the same flag-per-field pattern as PBUserInfo.
    /// </summary>
    public sealed class PBDropsInfo  : Google.Protobuf.IMessage {
        public bool IdFlag_ = false;
        private int id_;
        public bool TypeFlag_ = false;
        private int type_;
        public bool ModelIdFlag_ = false;
        private int modelId_;
        public bool XFlag_ = false;
        private int x_;
        public bool YFlag_ = false;
        private int y_;
        /// <summary>
        /// Field numbers are local to each message: RoleId is field 6 here (tag 48) but field 1 in
        /// PBUserInfo, so the bytes of the two types cannot be swapped for each other.
        /// </summary>
        public bool RoleIdFlag_ = false;
        private int roleId_;
        public bool NumFlag_ = false;
        private int num_;
        public bool LevelFlag_ = false;
        private int level_;
        public bool PetRankFlag_ = false;
        private int petRank_;
        public bool SkinIdFlag_ = false;
        private int skinId_;
        /// <summary>
        /// Starts with all ten flags false, so an untouched instance serializes to zero bytes.
        /// </summary>
        public PBDropsInfo() {
        }
        /// <summary>
        /// Static parser that creates a fresh PBDropsInfo and merges input into it.
        /// </summary>
        public static pb::MessageParser<PBDropsInfo> Parser {
            get { return _parser; }
        }
        /// <summary>
        /// Writes flagged fields in order 1 through 10. Each tag is the field number times 8
        /// because every field here is a varint.
        /// </summary>
        public void WriteTo(pb::CodedOutputStream output) {
            if (IdFlag_) {
                output.WriteRawTag(8);
                output.WriteInt32(Id);
            }
            if (TypeFlag_) {
                output.WriteRawTag(16);
                output.WriteInt32(Type);
            }
            if (ModelIdFlag_) {
                output.WriteRawTag(24);
                output.WriteInt32(ModelId);
            }
            if (XFlag_) {
                output.WriteRawTag(32);
                output.WriteInt32(X);
            }
            if (YFlag_) {
                output.WriteRawTag(40);
                output.WriteInt32(Y);
            }
            if (RoleIdFlag_) {
                output.WriteRawTag(48);
                output.WriteInt32(RoleId);
            }
            if (NumFlag_) {
                output.WriteRawTag(56);
                output.WriteInt32(Num);
            }
            if (LevelFlag_) {
                output.WriteRawTag(64);
                output.WriteInt32(Level);
            }
            if (PetRankFlag_) {
                output.WriteRawTag(72);
                output.WriteInt32(PetRank);
            }
            if (SkinIdFlag_) {
                output.WriteRawTag(80);
                output.WriteInt32(SkinId);
            }
        }
        /// <summary>
        /// Each field here costs 1 tag byte plus its varint. An instance with just Id = 5 and Num =
        /// 200 flagged totals (1+1) + (1+2) = 5 bytes.
        /// </summary>
        public int CalculateSize() {
            int size = 0;
            if (IdFlag_) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
            }
            if (TypeFlag_) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
            }
            if (ModelIdFlag_) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(ModelId);
            }
            if (XFlag_) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(X);
            }
            if (YFlag_) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Y);
            }
            if (RoleIdFlag_) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(RoleId);
            }
            if (NumFlag_) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Num);
            }
            if (LevelFlag_) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
            }
            if (PetRankFlag_) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(PetRank);
            }
            if (SkinIdFlag_) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(SkinId);
            }
            return size;
        }
        /// <summary>
        /// Same loop as PBUserInfo.MergeFrom: it reads until tag 0, keeps the last value for each
        /// field and skips unknown tags.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                        Id = input.ReadInt32();
                        IdFlag_ = true;
                        break;
                    }
                    case 16: {
                        Type = input.ReadInt32();
                        TypeFlag_ = true;
                        break;
                    }
                    case 24: {
                        ModelId = input.ReadInt32();
                        ModelIdFlag_ = true;
                        break;
                    }
                    case 32: {
                        X = input.ReadInt32();
                        XFlag_ = true;
                        break;
                    }
                    case 40: {
                        Y = input.ReadInt32();
                        YFlag_ = true;
                        break;
                    }
                    case 48: {
                        RoleId = input.ReadInt32();
                        RoleIdFlag_ = true;
                        break;
                    }
                    case 56: {
                        Num = input.ReadInt32();
                        NumFlag_ = true;
                        break;
                    }
                    case 64: {
                        Level = input.ReadInt32();
                        LevelFlag_ = true;
                        break;
                    }
                    case 72: {
                        PetRank = input.ReadInt32();
                        PetRankFlag_ = true;
                        break;
                    }
                    case 80: {
                        SkinId = input.ReadInt32();
                        SkinIdFlag_ = true;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Parser factory for drops; each parse begins from a new instance with all ten flags
        /// false.
        /// </summary>
        private static readonly pb::MessageParser<PBDropsInfo> _parser = new pb::MessageParser<PBDropsInfo>(() => new PBDropsInfo());
        /// <summary>
        /// The setter raises IdFlag_, so the value is written even when it is 0.
        /// </summary>
        public int Id {
            get { return id_; }
            set {
                id_ = value;
                IdFlag_ = true;
            }
        }
        public int Type {
            get { return type_; }
            set {
                type_ = value;
                TypeFlag_ = true;
            }
        }
        public int ModelId {
            get { return modelId_; }
            set {
                modelId_ = value;
                ModelIdFlag_ = true;
            }
        }
        /// <summary>
        /// X and Y travel as fields 4 and 5 (tags 32 and 40). A negative coordinate costs ten bytes
        /// on the wire, like any negative int32.
        /// </summary>
        public int X {
            get { return x_; }
            set {
                x_ = value;
                XFlag_ = true;
            }
        }
        public int Y {
            get { return y_; }
            set {
                y_ = value;
                YFlag_ = true;
            }
        }
        /// <summary>
        ///角色ID（只有爆出物类型为角色和幻兽时需要）
        /// </summary>
        public int RoleId {
            // Setting RoleId flags it whatever the value of Type; the property does not look at
            // Type.
            get { return roleId_; }
            set {
                roleId_ = value;
                RoleIdFlag_ = true;
            }
        }
        public int Num {
            get { return num_; }
            set {
                num_ = value;
                NumFlag_ = true;
            }
        }
        public int Level {
            get { return level_; }
            set {
                level_ = value;
                LevelFlag_ = true;
            }
        }
        public int PetRank {
            get { return petRank_; }
            set {
                petRank_ = value;
                PetRankFlag_ = true;
            }
        }
        public int SkinId {
            get { return skinId_; }
            set {
                skinId_ = value;
                SkinIdFlag_ = true;
            }
        }
    }

}
