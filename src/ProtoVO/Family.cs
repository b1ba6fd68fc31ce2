/*
 * Defines the wire messages for family data and for family requests and replies, each encoding and
 * decoding itself in the Protocol Buffers binary format through Google.Protobuf's
 * CodedOutputStream and CodedInputStream. Every field is paired with a public flag that its
 * setter, or for a list its getter, turns on, and WriteTo and CalculateSize then cover exactly the
 * flagged fields, even when their value is zero or empty. MergeFrom reads tags until the input or
 * the current nested limit ends; it overwrites scalars, appends list entries and merges nested
 * messages into instances it keeps. PBFamilyInfo nests one PBFamilySimpleInfo and a list of
 * PBFamilyMember, and the reply types wrap these, so decoding a reply runs the nested MergeFrom
 * methods through ReadMessage. CalculateSize must stay in step with WriteTo, because nested writes
 * size the child before writing it.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
namespace ProtoVO
{
    /// <summary>
    /// Summary of one family, with fields numbered 1 to 8, 10 and 11 and nothing at number 9, so a
    /// field 9 in the input falls to the default branch and is skipped. AckAllFamilyList carries it
    /// in a list, and PBFamilyInfo nests it.
    /// </summary>
    public sealed class PBFamilySimpleInfo : Google.Protobuf.IMessage
    {
        /// <summary>
        /// Each Flag_ field marks its value as present, and only flagged fields are written and
        /// counted. The flags are public, so a caller can clear one to drop a field from the output
        /// without resetting its value, or set one to send a field that still holds its default.
        /// </summary>
        public bool FamilyIdFlag_ = false;
        private int familyId_;
        public bool FamilyNameFlag_ = false;
        /// <summary>
        /// Starts as an empty string rather than null, so reading FamilyName before any set or
        /// parse returns an empty string; the flag stays false, so it is not written.
        /// </summary>
        private string familyName_ = "";
        public bool MemberSzieFlag_ = false;
        private int memberSzie_;
        public bool AttributesFlag_ = false;
        /// <summary>
        /// The list object is created once and never replaced, so callers edit it in place through
        /// Attributes, and MergeFrom appends to it rather than clearing it.
        /// </summary>
        private readonly Google.Protobuf.Collections.RepeatedField<KeyValueMap> attributes_ = new Google.Protobuf.Collections.RepeatedField<KeyValueMap>();
        public bool LevelFlag_ = false;
        private int level_;
        public bool PurposeFlag_ = false;
        private string purpose_ = "";
        public bool GuardFlag_ = false;
        private int guard_;
        public bool LeaderInfoFlag_ = false;
        /// <summary>
        /// Null until it is assigned or until MergeFrom meets field 8, which creates it on first
        /// use.
        /// </summary>
        private PBSimplePlayerInfo leaderInfo_;
        public bool SpiritFlag_ = false;
        private int spirit_;
        public bool AutoJoinFlag_ = false;
        private int autoJoin_;
        public static Google.Protobuf.MessageParser<PBFamilySimpleInfo> Parser { get { return _parser; } }
        /// <summary>
        /// The shared parser's factory builds a new PBFamilySimpleInfo for each parse, so each
        /// parse starts from an empty instance.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<PBFamilySimpleInfo> _parser = new Google.Protobuf.MessageParser<PBFamilySimpleInfo>(() => new PBFamilySimpleInfo());
        /// <summary>
        /// Setting any scalar property flags it even when the value equals the default, so FamilyId
        /// = 0 is still written, as tag byte 8 followed by a single 0 byte.
        /// </summary>
        public int FamilyId { get { return familyId_; } set { familyId_ = value; FamilyIdFlag_ = true; } }
        /// <summary>
        /// CheckNotNull throws ArgumentNullException on null, so a null name is refused before the
        /// flag changes.
        /// </summary>
        public string FamilyName { get { return familyName_; } set { familyName_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); FamilyNameFlag_ = true; } }
        public int MemberSzie { get { return memberSzie_; } set { memberSzie_ = value; MemberSzieFlag_ = true; } }
        /// <summary>
        /// Merely reading Attributes turns its flag on, even if nothing is added. With an empty
        /// list, WriteTo still emits nothing for it and CalculateSize adds 0, since a repeated
        /// field with no entries produces no bytes.
        /// </summary>
        public Google.Protobuf.Collections.RepeatedField<KeyValueMap> Attributes { get { AttributesFlag_ = true;  return this.attributes_; } }
        public int Level { get { return level_; } set { level_ = value; LevelFlag_ = true; } }
        public string Purpose { get { return purpose_; } set { purpose_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); PurposeFlag_ = true; } }
        public int Guard { get { return guard_; } set { guard_ = value; GuardFlag_ = true; } }
        /// <summary>
        /// Takes any value without a null check and flags the field whatever is assigned.
        /// </summary>
        public PBSimplePlayerInfo LeaderInfo { get { return leaderInfo_; } set { leaderInfo_ = value; LeaderInfoFlag_ = true; } }
        public int Spirit { get { return spirit_; } set { spirit_ = value; SpiritFlag_ = true; } }
        public int AutoJoin { get { return autoJoin_; } set { autoJoin_ = value; AutoJoinFlag_ = true; } }
        /// <summary>
        /// Codec for the Attributes entries under tag 34, which is field 4 with wire type 2 (34 = 4
        /// &lt;&lt; 3 | 2). Each entry goes out as its own tag, a length and the KeyValueMap bytes,
        /// and is parsed back with KeyValueMap.Parser.
        /// </summary>
        static readonly Google.Protobuf.FieldCodec<KeyValueMap> _repeated_attributes_codec = Google.Protobuf.FieldCodec.ForMessage(34u, ProtoVO.KeyValueMap.Parser);
        public PBFamilySimpleInfo() { }
        /// <summary>
        /// Writes the flagged fields in ascending field number. Each tag is the field number
        /// shifted left three bits plus the wire type, 0 for varints and 2 for strings and
        /// messages; for example, 18 = 2 &lt;&lt; 3 | 2 for FamilyName. Every field number here is
        /// at most 15, so each tag fits in one byte, which is why CalculateSize adds 1 per field.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (FamilyIdFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(FamilyId);
            }
            if (FamilyNameFlag_)
            {
                output.WriteRawTag(18);
                output.WriteString(FamilyName);
            }
            if (MemberSzieFlag_)
            {
                output.WriteRawTag(24);
                output.WriteInt32(MemberSzie);
            }
            if (AttributesFlag_)
            {
                // The codec writes the tag itself before each entry, so no WriteRawTag precedes
                // this call.
                attributes_.WriteTo(output, _repeated_attributes_codec);
            }
            if (LevelFlag_)
            {
                // Tag 40 is field 5 as a varint; 50 below is field 6 length-delimited, and 56 is
                // field 7 as a varint.
                output.WriteRawTag(40);
                output.WriteInt32(Level);
            }
            if (PurposeFlag_)
            {
                output.WriteRawTag(50);
                output.WriteString(Purpose);
            }
            if (GuardFlag_)
            {
                output.WriteRawTag(56);
                output.WriteInt32(Guard);
            }
            if (LeaderInfoFlag_)
            {
                output.WriteRawTag(66);
                // WriteMessage writes the nested message's length and then its bytes, so
                // LeaderInfo's own CalculateSize must match what its WriteTo produces.
                output.WriteMessage(LeaderInfo);
            }
            if (SpiritFlag_)
            {
                // Tag 80 is field 10 as a varint and 88 below is field 11; nothing is written for
                // field 9.
                output.WriteRawTag(80);
                output.WriteInt32(Spirit);
            }
            if (AutoJoinFlag_)
            {
                output.WriteRawTag(88);
                output.WriteInt32(AutoJoin);
            }
        }
        /// <summary>
        /// Returns the byte count WriteTo produces for the current flags and values, and must be
        /// kept in step with WriteTo field by field. Example: with only FamilyId = 300 and
        /// FamilyName = "abc" flagged, it gives (1 + 2) + (1 + 1 + 3) = 8, because 300 needs two
        /// varint bytes and a string adds a one-byte length before its three UTF-8 bytes.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (FamilyIdFlag_)
            {
                // ComputeInt32Size sign-extends negatives, so a negative value costs 10 bytes
                // while a value from 0 to 127 costs one.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(FamilyId);
            }
            if (FamilyNameFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(FamilyName);
            }
            if (MemberSzieFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(MemberSzie);
            }
            if (AttributesFlag_)
            {
                // Includes the tag byte and length prefix of every entry, so no 1 is added here.
                size += attributes_.CalculateSize(_repeated_attributes_codec);
            }
            if (LevelFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Level);
            }
            if (PurposeFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Purpose);
            }
            if (GuardFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Guard);
            }
            if (LeaderInfoFlag_)
            {
                // ComputeMessageSize counts the nested length prefix plus LeaderInfo's own
                // CalculateSize.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(LeaderInfo);
            }
            if (SpiritFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Spirit);
            }
            if (AutoJoinFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(AutoJoin);
            }
            return size;
        }
        /// <summary>
        /// Reads tag after tag until ReadTag returns 0, which happens at the end of the input or at
        /// the limit ReadMessage sets for a nested message. Fields may arrive in any order and any
        /// number of times: a repeated scalar keeps the last value read, list entries are appended,
        /// and a nested message is merged into the existing instance. Calling it on an object that
        /// already holds data therefore combines old and new data rather than replacing it.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    // Tags not listed are skipped whole, including a known field number sent with
                    // another wire type, so later fields still decode. Placing the default label
                    // first does not change which case matches.
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            // Assigning through the property also raises the flag, so a field read
                            // with value 0 counts as present and is written back.
                            FamilyId = input.ReadInt32();
                            FamilyIdFlag_ = true;
                            break;
                        }
                    case 18:
                        {
                            // A zero-length string on the wire reads as an empty string and still
                            // flags the field.
                            FamilyName = input.ReadString();
                            FamilyNameFlag_ = true;
                            break;
                        }
                    case 24:
                        {
                            MemberSzie = input.ReadInt32();
                            MemberSzieFlag_ = true;
                            break;
                        }
                    case 34:
                        {
                            // AddEntriesFrom appends the entry under this tag, so attributes from
                            // earlier input, or added by the caller, stay in the list.
                            attributes_.AddEntriesFrom(input, _repeated_attributes_codec);
                            AttributesFlag_ = true;
                            break;
                        }
                    case 40:
                        {
                            Level = input.ReadInt32();
                            LevelFlag_ = true;
                            break;
                        }
                    case 50:
                        {
                            Purpose = input.ReadString();
                            PurposeFlag_ = true;
                            break;
                        }
                    case 56:
                        {
                            Guard = input.ReadInt32();
                            GuardFlag_ = true;
                            break;
                        }
                    case 66:
                        {
                            // Reuses an existing LeaderInfo, so repeated occurrences of field 8
                            // merge into one object rather than replacing it, and an object
                            // assigned by the caller is filled in place.
                            if (leaderInfo_ == null)
                            {
                                leaderInfo_ = new PBSimplePlayerInfo();
                            }
                            // ReadMessage reads the length, limits the stream to it and runs
                            // PBSimplePlayerInfo's MergeFrom, whose loop stops when that limit is
                            // reached.
                            input.ReadMessage(leaderInfo_);
                            LeaderInfoFlag_ = true;
                            break;
                        }
                    case 80:
                        {
                            Spirit = input.ReadInt32();
                            SpiritFlag_ = true;
                            break;
                        }
                    case 88:
                        {
                            AutoJoin = input.ReadInt32();
                            AutoJoinFlag_ = true;
                            break;
                        }
                }
            }
        }
    }
    /// <summary>
    /// Full family view: field 1 holds the PBFamilySimpleInfo summary and field 2 the member list,
    /// each entry a PBFamilyMember.
    /// </summary>
    public sealed class PBFamilyInfo : Google.Protobuf.IMessage
    {
        public bool SimpleInfoFlag_ = false;
        private PBFamilySimpleInfo simpleInfo_;
        public bool MembersFlag_ = false;
        private readonly Google.Protobuf.Collections.RepeatedField<PBFamilyMember> members_ = new Google.Protobuf.Collections.RepeatedField<PBFamilyMember>();
        public static Google.Protobuf.MessageParser<PBFamilyInfo> Parser { get { return _parser; } }
        private static readonly Google.Protobuf.MessageParser<PBFamilyInfo> _parser = new Google.Protobuf.MessageParser<PBFamilyInfo>(() => new PBFamilyInfo());
        /// <summary>
        /// Assigning SimpleInfo flags field 1 whatever the value, with no null check.
        /// </summary>
        public PBFamilySimpleInfo SimpleInfo { get { return simpleInfo_; } set { simpleInfo_ = value; SimpleInfoFlag_ = true; } }
        /// <summary>
        /// As with every list getter in this file, reading Members flags the field, but an empty
        /// list still writes no bytes.
        /// </summary>
        public Google.Protobuf.Collections.RepeatedField<PBFamilyMember> Members { get { MembersFlag_ = true;  return this.members_; } }
        /// <summary>
        /// Tag 18 is field 2 with wire type 2, and each member is written with its own tag and
        /// length.
        /// </summary>
        static readonly Google.Protobuf.FieldCodec<PBFamilyMember> _repeated_members_codec = Google.Protobuf.FieldCodec.ForMessage(18u, ProtoVO.PBFamilyMember.Parser);
        public PBFamilyInfo() { }
        /// <summary>
        /// Writes the summary first and the members after it, in field order; MergeFrom accepts
        /// either order.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (SimpleInfoFlag_)
            {
                // Tag 10 is field 1 with wire type 2, a length-delimited nested message.
                output.WriteRawTag(10);
                output.WriteMessage(SimpleInfo);
            }
            if (MembersFlag_)
            {
                members_.WriteTo(output, _repeated_members_codec);
            }
        }
        public int CalculateSize()
        {
            int size = 0;
            if (SimpleInfoFlag_)
            {
                // For a summary of 20 bytes this adds 1 tag byte, 1 length byte and 20, giving 22.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(SimpleInfo);
            }
            if (MembersFlag_)
            {
                size += members_.CalculateSize(_repeated_members_codec);
            }
            return size;
        }
        /// <summary>
        /// Uses the same loop as the other MergeFrom methods: the summary is merged through
        /// ReadMessage and members are appended.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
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
                            // Creating the summary only when absent lets several field-1 entries
                            // merge into one PBFamilySimpleInfo.
                            if (simpleInfo_ == null)
                            {
                                simpleInfo_ = new PBFamilySimpleInfo();
                            }
                            input.ReadMessage(simpleInfo_);
                            SimpleInfoFlag_ = true;
                            break;
                        }
                    case 18:
                        {
                            // Appends members, so parsing twice into the same object doubles the
                            // entries unless Members is cleared first.
                            members_.AddEntriesFrom(input, _repeated_members_codec);
                            MembersFlag_ = true;
                            break;
                        }
                }
            }
        }
    }
    /// <summary>
    /// One member of a family: id, position, join time, devote and nested player data as fields 1
    /// to 5.
    /// </summary>
    public sealed class PBFamilyMember : Google.Protobuf.IMessage
    {
        public bool FamilyMemberIdFlag_ = false;
        private int familyMemberId_;
        public bool PositionFlag_ = false;
        private int position_;
        public bool JoinTimeFlag_ = false;
        /// <summary>
        /// JoinTime is 64-bit, written with WriteInt64 and sized with ComputeInt64Size, unlike the
        /// 32-bit fields around it.
        /// </summary>
        private long joinTime_;
        public bool DevoteFlag_ = false;
        private int devote_;
        public bool PlayerInfoFlag_ = false;
        private PBSimplePlayerInfo playerInfo_;
        public static Google.Protobuf.MessageParser<PBFamilyMember> Parser { get { return _parser; } }
        private static readonly Google.Protobuf.MessageParser<PBFamilyMember> _parser = new Google.Protobuf.MessageParser<PBFamilyMember>(() => new PBFamilyMember());
        public int FamilyMemberId { get { return familyMemberId_; } set { familyMemberId_ = value; FamilyMemberIdFlag_ = true; } }
        public int Position { get { return position_; } set { position_ = value; PositionFlag_ = true; } }
        /// <summary>
        /// Setting JoinTime flags it; the value travels as a plain varint, not zigzag, so its byte
        /// count follows the rules in CalculateSize.
        /// </summary>
        public long JoinTime { get { return joinTime_; } set { joinTime_ = value; JoinTimeFlag_ = true; } }
        public int Devote { get { return devote_; } set { devote_ = value; DevoteFlag_ = true; } }
        public PBSimplePlayerInfo PlayerInfo { get { return playerInfo_; } set { playerInfo_ = value; PlayerInfoFlag_ = true; } }
        public PBFamilyMember() { }
        /// <summary>
        /// Writes the flagged fields in field order: tags 8, 16, 24 and 32 are varints for fields 1
        /// to 4, and 42 frames the nested player data.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (FamilyMemberIdFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(FamilyMemberId);
            }
            if (PositionFlag_)
            {
                output.WriteRawTag(16);
                output.WriteInt32(Position);
            }
            if (JoinTimeFlag_)
            {
                // Tag 24 is field 3 as a varint; a negative value takes 10 bytes and a value under
                // 128 takes one.
                output.WriteRawTag(24);
                output.WriteInt64(JoinTime);
            }
            if (DevoteFlag_)
            {
                output.WriteRawTag(32);
                output.WriteInt32(Devote);
            }
            if (PlayerInfoFlag_)
            {
                // Tag 42 is field 5 with wire type 2.
                output.WriteRawTag(42);
                output.WriteMessage(PlayerInfo);
            }
        }
        public int CalculateSize()
        {
            int size = 0;
            if (FamilyMemberIdFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(FamilyMemberId);
            }
            if (PositionFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Position);
            }
            if (JoinTimeFlag_)
            {
                // A 64-bit varint grows by one byte per seven bits of magnitude; for example,
                // 1,000,000 needs three bytes, so this field adds 4.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(JoinTime);
            }
            if (DevoteFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Devote);
            }
            if (PlayerInfoFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(PlayerInfo);
            }
            return size;
        }
        /// <summary>
        /// Decodes fields 1 to 5 and reads JoinTime with ReadInt64 to keep its full 64-bit range.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            FamilyMemberId = input.ReadInt32();
                            FamilyMemberIdFlag_ = true;
                            break;
                        }
                    case 16:
                        {
                            Position = input.ReadInt32();
                            PositionFlag_ = true;
                            break;
                        }
                    case 24:
                        {
                            JoinTime = input.ReadInt64();
                            JoinTimeFlag_ = true;
                            break;
                        }
                    case 32:
                        {
                            Devote = input.ReadInt32();
                            DevoteFlag_ = true;
                            break;
                        }
                    case 42:
                        {
                            // An existing PlayerInfo is merged into rather than replaced, as with
                            // LeaderInfo in PBFamilySimpleInfo.
                            if (playerInfo_ == null)
                            {
                                playerInfo_ = new PBSimplePlayerInfo();
                            }
                            input.ReadMessage(playerInfo_);
                            PlayerInfoFlag_ = true;
                            break;
                        }
                }
            }
        }
    }
    /// <summary>
    /// One application to join: player id, level, reason, player name and transmigration as fields
    /// 1 to 5, with the two strings at fields 3 and 4.
    /// </summary>
    public sealed class PBFamilyApplyInfo : Google.Protobuf.IMessage
    {
        public bool PlayerIdFlag_ = false;
        private int playerId_;
        public bool LevelFlag_ = false;
        private int level_;
        public bool ReasonFlag_ = false;
        /// <summary>
        /// Both strings default to empty and refuse null through CheckNotNull in their setters.
        /// </summary>
        private string reason_ = "";
        public bool PlayerNameFlag_ = false;
        private string playerName_ = "";
        public bool TransmigrationFlag_ = false;
        private int transmigration_;
        public static Google.Protobuf.MessageParser<PBFamilyApplyInfo> Parser { get { return _parser; } }
        private static readonly Google.Protobuf.MessageParser<PBFamilyApplyInfo> _parser = new Google.Protobuf.MessageParser<PBFamilyApplyInfo>(() => new PBFamilyApplyInfo());
        public int PlayerId { get { return playerId_; } set { playerId_ = value; PlayerIdFlag_ = true; } }
        public int Level { get { return level_; } set { level_ = value; LevelFlag_ = true; } }
        public string Reason { get { return reason_; } set { reason_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); ReasonFlag_ = true; } }
        public string PlayerName { get { return playerName_; } set { playerName_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); PlayerNameFlag_ = true; } }
        /// <summary>
        /// Transmigration is field 5, written under tag 40 as a varint.
        /// </summary>
        public int Transmigration { get { return transmigration_; } set { transmigration_ = value; TransmigrationFlag_ = true; } }
        public PBFamilyApplyInfo() { }
        /// <summary>
        /// Writes in field order: the two strings use wire type 2 and the three numbers wire type
        /// 0.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (PlayerIdFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(PlayerId);
            }
            if (LevelFlag_)
            {
                output.WriteRawTag(16);
                output.WriteInt32(Level);
            }
            if (ReasonFlag_)
            {
                // Tag 26 is field 3 length-delimited and 34 below is field 4; a string is written
                // as its UTF-8 byte length followed by the bytes.
                output.WriteRawTag(26);
                output.WriteString(Reason);
            }
            if (PlayerNameFlag_)
            {
                output.WriteRawTag(34);
                output.WriteString(PlayerName);
            }
            if (TransmigrationFlag_)
            {
                output.WriteRawTag(40);
                output.WriteInt32(Transmigration);
            }
        }
        public int CalculateSize()
        {
            int size = 0;
            if (PlayerIdFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(PlayerId);
            }
            if (LevelFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Level);
            }
            if (ReasonFlag_)
            {
                // ComputeStringSize counts UTF-8 bytes, not characters, so a name of four
                // characters that take three bytes each adds 1 + 1 + 12 = 14.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Reason);
            }
            if (PlayerNameFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(PlayerName);
            }
            if (TransmigrationFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Transmigration);
            }
            return size;
        }
        /// <summary>
        /// Fields may arrive in any order; each read overwrites the previous value and flags the
        /// field.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            PlayerId = input.ReadInt32();
                            PlayerIdFlag_ = true;
                            break;
                        }
                    case 16:
                        {
                            Level = input.ReadInt32();
                            LevelFlag_ = true;
                            break;
                        }
                    case 26:
                        {
                            Reason = input.ReadString();
                            ReasonFlag_ = true;
                            break;
                        }
                    case 34:
                        {
                            PlayerName = input.ReadString();
                            PlayerNameFlag_ = true;
                            break;
                        }
                    case 40:
                        {
                            Transmigration = input.ReadInt32();
                            TransmigrationFlag_ = true;
                            break;
                        }
                }
            }
        }
    }
    /// <summary>
    /// One family event: a 64-bit time as field 1, a ConfigId as field 2 and a list of string
    /// parameters as field 3.
    /// </summary>
    public sealed class PBFamilyEvent : Google.Protobuf.IMessage
    {
        public bool TimeFlag_ = false;
        private long time_;
        public bool ConfigIdFlag_ = false;
        private int configId_;
        public bool ParamsFlag_ = false;
        private readonly Google.Protobuf.Collections.RepeatedField<string> params_ = new Google.Protobuf.Collections.RepeatedField<string>();
        public static Google.Protobuf.MessageParser<PBFamilyEvent> Parser { get { return _parser; } }
        private static readonly Google.Protobuf.MessageParser<PBFamilyEvent> _parser = new Google.Protobuf.MessageParser<PBFamilyEvent>(() => new PBFamilyEvent());
        /// <summary>
        /// Time is 64-bit and is flagged by its setter like the other scalars.
        /// </summary>
        public long Time { get { return time_; } set { time_ = value; TimeFlag_ = true; } }
        public int ConfigId { get { return configId_; } set { configId_ = value; ConfigIdFlag_ = true; } }
        /// <summary>
        /// Reading Params flags it; the strings are sent in list order, and that order is kept when
        /// read back.
        /// </summary>
        public Google.Protobuf.Collections.RepeatedField<string> Params { get { ParamsFlag_ = true;  return this.params_; } }
        /// <summary>
        /// Tag 26 is field 3 with wire type 2, and each string in Params gets its own tag, so three
        /// parameters cost three tag bytes plus each length and body.
        /// </summary>
        static readonly Google.Protobuf.FieldCodec<string> _repeated_params_codec = Google.Protobuf.FieldCodec.ForString(26u);
        public PBFamilyEvent() { }
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (TimeFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt64(Time);
            }
            if (ConfigIdFlag_)
            {
                output.WriteRawTag(16);
                output.WriteInt32(ConfigId);
            }
            if (ParamsFlag_)
            {
                params_.WriteTo(output, _repeated_params_codec);
            }
        }
        public int CalculateSize()
        {
            int size = 0;
            if (TimeFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Time);
            }
            if (ConfigIdFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ConfigId);
            }
            if (ParamsFlag_)
            {
                // For Params of "a" and "bc" this adds (1 + 1 + 1) + (1 + 1 + 2) = 7.
                size += params_.CalculateSize(_repeated_params_codec);
            }
            return size;
        }
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            Time = input.ReadInt64();
                            TimeFlag_ = true;
                            break;
                        }
                    case 16:
                        {
                            ConfigId = input.ReadInt32();
                            ConfigIdFlag_ = true;
                            break;
                        }
                    case 26:
                        {
                            // Each field-3 entry appends one string, and earlier entries are kept.
                            params_.AddEntriesFrom(input, _repeated_params_codec);
                            ParamsFlag_ = true;
                            break;
                        }
                }
            }
        }
    }
    /// <summary>
    /// Request with no fields: WriteTo writes nothing, CalculateSize is 0 and MergeFrom skips every
    /// field it meets, so a zero-length payload encodes it.
    /// </summary>
    public sealed class ReqAllFamilyList : Google.Protobuf.IMessage
    {
        public static Google.Protobuf.MessageParser<ReqAllFamilyList> Parser { get { return _parser; } }
        private static readonly Google.Protobuf.MessageParser<ReqAllFamilyList> _parser = new Google.Protobuf.MessageParser<ReqAllFamilyList>(() => new ReqAllFamilyList());
        public ReqAllFamilyList() { }
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
        }
        public int CalculateSize()
        {
            int size = 0;
            return size;
        }
        /// <summary>
        /// Consumes and discards all input, so the stream ends positioned after the message.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Reply holding a list of PBFamilySimpleInfo summaries as repeated field 1.
    /// </summary>
    public sealed class AckAllFamilyList : Google.Protobuf.IMessage
    {
        public bool InfosFlag_ = false;
        private readonly Google.Protobuf.Collections.RepeatedField<PBFamilySimpleInfo> infos_ = new Google.Protobuf.Collections.RepeatedField<PBFamilySimpleInfo>();
        public static Google.Protobuf.MessageParser<AckAllFamilyList> Parser { get { return _parser; } }
        private static readonly Google.Protobuf.MessageParser<AckAllFamilyList> _parser = new Google.Protobuf.MessageParser<AckAllFamilyList>(() => new AckAllFamilyList());
        public Google.Protobuf.Collections.RepeatedField<PBFamilySimpleInfo> Infos { get { InfosFlag_ = true;  return this.infos_; } }
        /// <summary>
        /// Tag 10 is field 1 with wire type 2; each summary is framed by its own tag and length and
        /// parsed with PBFamilySimpleInfo.Parser into a new instance.
        /// </summary>
        static readonly Google.Protobuf.FieldCodec<PBFamilySimpleInfo> _repeated_infos_codec = Google.Protobuf.FieldCodec.ForMessage(10u, ProtoVO.PBFamilySimpleInfo.Parser);
        public AckAllFamilyList() { }
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (InfosFlag_)
            {
                infos_.WriteTo(output, _repeated_infos_codec);
            }
        }
        public int CalculateSize()
        {
            int size = 0;
            if (InfosFlag_)
            {
                // The result is the sum, over all entries, of 1 tag byte, the length prefix and
                // each summary's CalculateSize; an empty list gives 0.
                size += infos_.CalculateSize(_repeated_infos_codec);
            }
            return size;
        }
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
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
                            // Entries are appended, so a reused AckAllFamilyList keeps summaries
                            // from earlier parses.
                            infos_.AddEntriesFrom(input, _repeated_infos_codec);
                            InfosFlag_ = true;
                            break;
                        }
                }
            }
        }
    }
    /// <summary>
    /// Request to join a family, carrying a FamilyId as field 1 and a Reason string as field 2.
    /// </summary>
    public sealed class ReqApplyJoinFamily : Google.Protobuf.IMessage
    {
        public bool FamilyIdFlag_ = false;
        private int familyId_;
        public bool ReasonFlag_ = false;
        private string reason_ = "";
        public static Google.Protobuf.MessageParser<ReqApplyJoinFamily> Parser { get { return _parser; } }
        private static readonly Google.Protobuf.MessageParser<ReqApplyJoinFamily> _parser = new Google.Protobuf.MessageParser<ReqApplyJoinFamily>(() => new ReqApplyJoinFamily());
        public int FamilyId { get { return familyId_; } set { familyId_ = value; FamilyIdFlag_ = true; } }
        /// <summary>
        /// Null is refused, and an empty Reason that is set explicitly is still flagged and written
        /// as tag 18 plus a zero length byte.
        /// </summary>
        public string Reason { get { return reason_; } set { reason_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); ReasonFlag_ = true; } }
        public ReqApplyJoinFamily() { }
        /// <summary>
        /// A request with FamilyId 5 and Reason "hi" encodes as 08 05 12 02 followed by the two
        /// UTF-8 bytes of the reason, six bytes in all.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (FamilyIdFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(FamilyId);
            }
            if (ReasonFlag_)
            {
                output.WriteRawTag(18);
                output.WriteString(Reason);
            }
        }
        /// <summary>
        /// For that example this gives (1 + 1) + (1 + 1 + 2) = 6.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (FamilyIdFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(FamilyId);
            }
            if (ReasonFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Reason);
            }
            return size;
        }
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            FamilyId = input.ReadInt32();
                            FamilyIdFlag_ = true;
                            break;
                        }
                    case 18:
                        {
                            Reason = input.ReadString();
                            ReasonFlag_ = true;
                            break;
                        }
                }
            }
        }
    }
    /// <summary>
    /// Request to create a family, with FamilyName as field 1, Guard as field 2 and Purpose as
    /// field 3. In PBFamilySimpleInfo the same names sit at fields 2, 7 and 6, so tags cannot be
    /// copied between the two classes.
    /// </summary>
    public sealed class ReqCreateFamily : Google.Protobuf.IMessage
    {
        public bool FamilyNameFlag_ = false;
        private string familyName_ = "";
        public bool GuardFlag_ = false;
        private int guard_;
        public bool PurposeFlag_ = false;
        private string purpose_ = "";
        public static Google.Protobuf.MessageParser<ReqCreateFamily> Parser { get { return _parser; } }
        private static readonly Google.Protobuf.MessageParser<ReqCreateFamily> _parser = new Google.Protobuf.MessageParser<ReqCreateFamily>(() => new ReqCreateFamily());
        public string FamilyName { get { return familyName_; } set { familyName_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); FamilyNameFlag_ = true; } }
        public int Guard { get { return guard_; } set { guard_ = value; GuardFlag_ = true; } }
        public string Purpose { get { return purpose_; } set { purpose_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); PurposeFlag_ = true; } }
        public ReqCreateFamily() { }
        /// <summary>
        /// Writes in field order with tags 10, 16 and 26.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (FamilyNameFlag_)
            {
                // Tag 10 here is field 1 length-delimited, whereas FamilyName in
                // PBFamilySimpleInfo uses tag 18.
                output.WriteRawTag(10);
                output.WriteString(FamilyName);
            }
            if (GuardFlag_)
            {
                output.WriteRawTag(16);
                output.WriteInt32(Guard);
            }
            if (PurposeFlag_)
            {
                output.WriteRawTag(26);
                output.WriteString(Purpose);
            }
        }
        public int CalculateSize()
        {
            int size = 0;
            if (FamilyNameFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(FamilyName);
            }
            if (GuardFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Guard);
            }
            if (PurposeFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Purpose);
            }
            return size;
        }
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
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
                            FamilyName = input.ReadString();
                            FamilyNameFlag_ = true;
                            break;
                        }
                    case 16:
                        {
                            Guard = input.ReadInt32();
                            GuardFlag_ = true;
                            break;
                        }
                    case 26:
                        {
                            Purpose = input.ReadString();
                            PurposeFlag_ = true;
                            break;
                        }
                }
            }
        }
    }
    /// <summary>
    /// Request with no fields, encoded as zero bytes; decoding skips anything present.
    /// </summary>
    public sealed class ReqMyFamilyInfo : Google.Protobuf.IMessage
    {
        public static Google.Protobuf.MessageParser<ReqMyFamilyInfo> Parser { get { return _parser; } }
        private static readonly Google.Protobuf.MessageParser<ReqMyFamilyInfo> _parser = new Google.Protobuf.MessageParser<ReqMyFamilyInfo>(() => new ReqMyFamilyInfo());
        public ReqMyFamilyInfo() { }
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
        }
        public int CalculateSize()
        {
            int size = 0;
            return size;
        }
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Reply wrapping one PBFamilyInfo as field 1, so decoding it runs PBFamilyInfo's MergeFrom
    /// and, through it, the MergeFrom of the summary and of each member.
    /// </summary>
    public sealed class AckMyFamilyInfo : Google.Protobuf.IMessage
    {
        public bool InfoFlag_ = false;
        private PBFamilyInfo info_;
        public static Google.Protobuf.MessageParser<AckMyFamilyInfo> Parser { get { return _parser; } }
        private static readonly Google.Protobuf.MessageParser<AckMyFamilyInfo> _parser = new Google.Protobuf.MessageParser<AckMyFamilyInfo>(() => new AckMyFamilyInfo());
        /// <summary>
        /// Flags field 1 on assignment; the getter returns null until a value is set or MergeFrom
        /// reads field 1.
        /// </summary>
        public PBFamilyInfo Info { get { return info_; } set { info_ = value; InfoFlag_ = true; } }
        public AckMyFamilyInfo() { }
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (InfoFlag_)
            {
                output.WriteRawTag(10);
                // WriteMessage sizes the nested PBFamilyInfo with its CalculateSize, which in turn
                // sizes the summary and every member.
                output.WriteMessage(Info);
            }
        }
        public int CalculateSize()
        {
            int size = 0;
            if (InfoFlag_)
            {
                // If Info holds a 22-byte summary entry and two member entries of 10 bytes each,
                // its size is 42, and this adds 1 + 1 + 42 = 44.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(Info);
            }
            return size;
        }
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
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
                            // A PBFamilyInfo assigned before parsing is filled in place, and its
                            // member list grows with the parsed entries.
                            if (info_ == null)
                            {
                                info_ = new PBFamilyInfo();
                            }
                            input.ReadMessage(info_);
                            InfoFlag_ = true;
                            break;
                        }
                }
            }
        }
    }
}
