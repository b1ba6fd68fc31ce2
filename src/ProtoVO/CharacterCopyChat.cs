/*
 * Defines the protobuf messages for character copy pages and battles, character unlocks, chat, and
 * customer service entries, written by hand against Google.Protobuf's coded streams. Every class
 * follows one pattern: each protobuf field has a private backing field and a public presence flag,
 * which the setter raises (for lists, the getter raises it). WriteTo and CalculateSize emit only
 * flagged fields, in field-number order, so a field set to zero or to an empty string is still
 * sent, while a field never assigned is left out. MergeFrom reads tags until the input ends and
 * skips unknown ones. Each static Parser builds a fresh instance for every parse.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace ProtoVO
{


    /// <summary>
    /// Response with int32 values under field numbers 1, 2, 4 and 5 and a list of
    /// PBCharacterCopyBossInfo entries under field 3; each is written only once its flag is raised.
    /// </summary>
    public sealed class AckCharacterCopyPage : pb::IMessage {

        /// <summary>
        /// Public so a caller can clear it to drop LastTimes from the output without resetting the
        /// value; raised by the LastTimes setter and by MergeFrom.
        /// </summary>
        public bool LastTimesFlag_;
        private int lastTimes_;

        public bool LastPropFlag_;
        private int lastProp_;

        /// <summary>
        /// Raised by any read of BossList, not only by adding entries, so the list counts as
        /// present as soon as it is touched; a flagged but empty list still writes no bytes.
        /// </summary>
        public bool BossListFlag_;
        /// <summary>
        /// Tag 26 is field 3 with wire type 2 (length-delimited): each boss entry is written as its
        /// own tag, length and message body, and is read back through
        /// PBCharacterCopyBossInfo.Parser.
        /// </summary>
        private static readonly pb::FieldCodec<global::ProtoVO.PBCharacterCopyBossInfo> _repeated_bossList_codec
            = pb::FieldCodec.ForMessage(26, global::ProtoVO.PBCharacterCopyBossInfo.Parser);
        /// <summary>
        /// Created once and never replaced, so references handed out by BossList stay valid;
        /// MergeFrom appends to it rather than clearing it.
        /// </summary>
        private readonly pbc::RepeatedField<global::ProtoVO.PBCharacterCopyBossInfo> bossList_ = new pbc::RepeatedField<global::ProtoVO.PBCharacterCopyBossInfo>();

        public bool AllTimesFlag_;
        private int allTimes_;

        public bool BuyTimesFlag_;
        private int buyTimes_;


        public int LastTimes {
            get { return lastTimes_; }
            set {
                lastTimes_ = value;
                LastTimesFlag_ = true;
            }
        }


        public int LastProp {
            get { return lastProp_; }
            set {
                lastProp_ = value;
                LastPropFlag_ = true;
            }
        }


        /// <summary>
        /// There is no setter: callers fill or clear the list in place through the returned
        /// collection.
        /// </summary>
        public pbc::RepeatedField<global::ProtoVO.PBCharacterCopyBossInfo> BossList {
            get {
                BossListFlag_ = true;
                return bossList_;
            }
        }


        public int AllTimes {
            get { return allTimes_; }
            set {
                allTimes_ = value;
                AllTimesFlag_ = true;
            }
        }


        public int BuyTimes {
            get { return buyTimes_; }
            set {
                buyTimes_ = value;
                BuyTimesFlag_ = true;
            }
        }

		/// <summary>
		/// Writes each flagged field as a one-byte tag followed by its value; tags 8, 16, 32 and 40
		/// are fields 1, 2, 4 and 5 as varints. The flag checks must stay in step with
		/// CalculateSize, or a buffer sized from it will not match what is written.
		/// </summary>
		public void WriteTo(pb::CodedOutputStream output) {
            if (LastTimesFlag_)
            {
                output.WriteRawTag(8);
                // WriteInt32 sign-extends negative values to 64 bits, so any negative number takes
                // ten varint bytes.
                output.WriteInt32(LastTimes);
            }
            if (LastPropFlag_)
            {
                output.WriteRawTag(16);
                output.WriteInt32(LastProp);
            }
            // Each boss entry carries its own tag 26, so n entries produce n tagged records rather
            // than one block.
            if (BossListFlag_)
                bossList_.WriteTo(output, _repeated_bossList_codec);
            if (AllTimesFlag_)
            {
                output.WriteRawTag(32);
                output.WriteInt32(AllTimes);
            }
            if (BuyTimesFlag_)
            {
                output.WriteRawTag(40);
                output.WriteInt32(BuyTimes);
            }
        }

        /// <summary>
        /// For each flagged scalar, adds one byte for the tag plus the varint length of the value;
        /// every tag here is below 128, so it fits in one byte. Example: LastTimes = 3 and BuyTimes
        /// = 300 with nothing else flagged gives (1 + 1) + (1 + 2) = 5 bytes.
        /// </summary>
        public int CalculateSize() {

            var __size__ = 0;
            if (LastTimesFlag_)
            {
                __size__ += 1 + pb::CodedOutputStream.ComputeInt32Size(LastTimes);
            }
            if (LastPropFlag_)
            {
                __size__ += 1 + pb::CodedOutputStream.ComputeInt32Size(LastProp);
            }
            // The list codec already counts a tag and length prefix for each element, so no extra
            // 1 is added here as it is for the scalars.
            if (BossListFlag_)
                __size__ += bossList_.CalculateSize(_repeated_bossList_codec);
            if (AllTimesFlag_)
            {
                __size__ += 1 + pb::CodedOutputStream.ComputeInt32Size(AllTimes);
            }
            if (BuyTimesFlag_)
            {
                __size__ += 1 + pb::CodedOutputStream.ComputeInt32Size(BuyTimes);
            }

            return __size__;
        }
        /// <summary>
        /// Reads tags until ReadTag returns 0 at the end of the input. It switches on the full tag,
        /// so a known field number arriving with another wire type falls into default and is
        /// skipped. A scalar seen twice keeps the last value, and boss entries are appended to
        /// whatever the list already held.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        // Unknown fields are dropped, not stored, so they are lost if this message
                        // is written out again.
                        input.SkipLastField();
                        break;
                    case 8: {
                        LastTimes = input.ReadInt32();
                        LastTimesFlag_ = true;
                        break;
                    }
                    case 16: {
                        LastProp = input.ReadInt32();
                        LastPropFlag_ = true;
                        break;
                    }
                    case 26: {
                        // AddEntriesFrom reads one boss entry for each tag 26 met, so n entries
                        // pass through this case n times.
                        bossList_.AddEntriesFrom(input, _repeated_bossList_codec);
                        BossListFlag_ = true;
                        break;
                    }
                    case 32: {
                        AllTimes = input.ReadInt32();
                        AllTimesFlag_ = true;
                        break;
                    }
                    case 40: {
                        BuyTimes = input.ReadInt32();
                        BuyTimesFlag_ = true;
                        break;
                    }
                }
            }
        }
        #region parser
        /// <summary>
        /// The factory gives each parse a new instance, so parsing never merges into an earlier
        /// result.
        /// </summary>
        private static readonly pb::MessageParser<AckCharacterCopyPage> _parser = new pb::MessageParser<AckCharacterCopyPage>(() => new AckCharacterCopyPage());

        public static pb::MessageParser<AckCharacterCopyPage> Parser { get { return _parser; } }
        #endregion

        #region Nested types
        #endregion

    }

    /// <summary>
    /// Request with one int32 under field 1 (tag 8); a CopyId of 0 is still sent once the setter
    /// has run, because presence comes from the flag and not the value.
    /// </summary>
    public sealed class ReqCharacterCopyBattle : pb::IMessage {

        public bool CopyIdFlag_;
        private int copyId_;


        public int CopyId {
            get { return copyId_; }
            set {
                copyId_ = value;
                CopyIdFlag_ = true;
            }
        }

		public void WriteTo(pb::CodedOutputStream output) {
            if (CopyIdFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(CopyId);
            }
        }

        public int CalculateSize() {

            var __size__ = 0;
            if (CopyIdFlag_)
            {
                // Example: CopyId = 150 needs a two-byte varint, so the size is 1 + 2 = 3.
                __size__ += 1 + pb::CodedOutputStream.ComputeInt32Size(CopyId);
            }

            return __size__;
        }
        /// <summary>
        /// Same loop as the other messages here: unknown tags are skipped, and a repeated field 1
        /// overwrites the earlier value.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                        CopyId = input.ReadInt32();
                        CopyIdFlag_ = true;
                        break;
                    }
                }
            }
        }
        #region parser
        private static readonly pb::MessageParser<ReqCharacterCopyBattle> _parser = new pb::MessageParser<ReqCharacterCopyBattle>(() => new ReqCharacterCopyBattle());

        public static pb::MessageParser<ReqCharacterCopyBattle> Parser { get { return _parser; } }
        #endregion

        #region Nested types
        #endregion

    }

    /// <summary>
    /// Request with a single int32 PetId under field 1. Its layout matches ReqCharacterCopyBattle,
    /// so the same number encodes to the same bytes in both, and the bytes alone do not show which
    /// type was sent.
    /// </summary>
    public sealed class ReqCharacterUnlock : pb::IMessage {

        public bool PetIdFlag_;
        private int petId_;


        public int PetId {
            get { return petId_; }
            set {
                petId_ = value;
                PetIdFlag_ = true;
            }
        }

		public void WriteTo(pb::CodedOutputStream output) {
            if (PetIdFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(PetId);
            }
        }

        public int CalculateSize() {

            var __size__ = 0;
            if (PetIdFlag_)
            {
                // With nothing flagged, the size is 0 and WriteTo writes nothing, which is still a
                // valid empty protobuf message.
                __size__ += 1 + pb::CodedOutputStream.ComputeInt32Size(PetId);
            }

            return __size__;
        }
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                        PetId = input.ReadInt32();
                        PetIdFlag_ = true;
                        break;
                    }
                }
            }
        }
        #region parser
        private static readonly pb::MessageParser<ReqCharacterUnlock> _parser = new pb::MessageParser<ReqCharacterUnlock>(() => new ReqCharacterUnlock());

        public static pb::MessageParser<ReqCharacterUnlock> Parser { get { return _parser; } }
        #endregion

        #region Nested types
        #endregion

    }

    /// <summary>
    /// Response pairing an int32 PetId under field 1 with a nested PetCharacterObj under field 2
    /// (tag 18, length-delimited).
    /// </summary>
    public sealed class AckCharacterUnlock : pb::IMessage {

        public bool PetIdFlag_;
        private int petId_;

        public bool CharacterObjFlag_;
        /// <summary>
        /// Null until the setter assigns it or MergeFrom meets tag 18.
        /// </summary>
        private global::ProtoVO.PetCharacterObj characterObj_;


        public int PetId {
            get { return petId_; }
            set {
                petId_ = value;
                PetIdFlag_ = true;
            }
        }


        /// <summary>
        /// Stores the given reference, so later changes to that object show up in what this message
        /// writes.
        /// </summary>
        public global::ProtoVO.PetCharacterObj CharacterObj {
            get { return characterObj_; }
            set {
                characterObj_ = value;
                CharacterObjFlag_ = true;
            }
        }

		public void WriteTo(pb::CodedOutputStream output) {
            if (PetIdFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(PetId);
            }
            if (CharacterObjFlag_)
            {
                output.WriteRawTag(18);
                // WriteMessage writes the nested message's byte count as a varint before its
                // bytes, so a reader can tell where it ends.
                output.WriteMessage(CharacterObj);
            }
        }

        public int CalculateSize() {

            var __size__ = 0;
            if (PetIdFlag_)
            {
                __size__ += 1 + pb::CodedOutputStream.ComputeInt32Size(PetId);
            }
            if (CharacterObjFlag_)
            {
                // ComputeMessageSize already covers the length prefix plus the nested
                // CalculateSize; the 1 is the tag byte.
                __size__ += 1 + pb::CodedOutputStream.ComputeMessageSize(CharacterObj);
            }

            return __size__;
        }
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                        PetId = input.ReadInt32();
                        PetIdFlag_ = true;
                        break;
                    }
                    case 18: {
                        // Merges into an existing object rather than replacing it. A second field
                        // 2 in the same input merges into the first, and an object assigned before
                        // parsing is modified in place.
                        if (characterObj_ == null) {
                            characterObj_ = new global::ProtoVO.PetCharacterObj();
                        }
                        input.ReadMessage(characterObj_);
                        CharacterObjFlag_ = true;
                        break;
                    }
                }
            }
        }
        #region parser
        private static readonly pb::MessageParser<AckCharacterUnlock> _parser = new pb::MessageParser<AckCharacterUnlock>(() => new AckCharacterUnlock());

        public static pb::MessageParser<AckCharacterUnlock> Parser { get { return _parser; } }
        #endregion

        #region Nested types
        #endregion

    }

    /// <summary>
    /// One chat entry with seven fields: text (1), two int64 values (2 and 6), two int32 values (3
    /// and 5), a nested PBSimplePlayerInfo (4) and a bool (7). It is also the element type of
    /// AckChat's list.
    /// </summary>
    public sealed class ChatInfo : pb::IMessage {

        public bool ContentFlag_;
        /// <summary>
        /// Defaults to the empty string, so Content never returns null even when unset.
        /// </summary>
        private string content_ = "";

        public bool SendTimeFlag_;
        private long sendTime_;

        public bool ChannelFlag_;
        private int channel_;

        public bool RoleInfoFlag_;
        private global::ProtoVO.PBSimplePlayerInfo roleInfo_;

        public bool RecvIdFlag_;
        private int recvId_;

        public bool IdFlag_;
        private long id_;

        public bool IsReadFlag_;
        private bool isRead_;


        public string Content {
            get { return content_; }
            set {
                // CheckNotNull throws ArgumentNullException on null, which keeps the field
                // non-null for WriteString and ComputeStringSize.
                content_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
                ContentFlag_ = true;
            }
        }


        public long SendTime {
            get { return sendTime_; }
            set {
                sendTime_ = value;
                SendTimeFlag_ = true;
            }
        }


        public int Channel {
            get { return channel_; }
            set {
                channel_ = value;
                ChannelFlag_ = true;
            }
        }


        public global::ProtoVO.PBSimplePlayerInfo RoleInfo {
            get { return roleInfo_; }
            set {
                roleInfo_ = value;
                RoleInfoFlag_ = true;
            }
        }


        public int RecvId {
            get { return recvId_; }
            set {
                recvId_ = value;
                RecvIdFlag_ = true;
            }
        }


        public long Id {
            get { return id_; }
            set {
                id_ = value;
                IdFlag_ = true;
            }
        }


        public bool IsRead {
            get { return isRead_; }
            set {
                isRead_ = value;
                IsReadFlag_ = true;
            }
        }

		/// <summary>
		/// Tags 10 and 34 use wire type 2 (a string and a nested message, each length-prefixed);
		/// 16, 24, 40, 48 and 56 are varints for fields 2, 3, 5, 6 and 7.
		/// </summary>
		public void WriteTo(pb::CodedOutputStream output) {
            if (ContentFlag_)
            {
                output.WriteRawTag(10);
                // Strings are written as their UTF-8 bytes after a varint byte count.
                output.WriteString(Content);
            }
            if (SendTimeFlag_)
            {
                output.WriteRawTag(16);
                output.WriteInt64(SendTime);
            }
            if (ChannelFlag_)
            {
                output.WriteRawTag(24);
                output.WriteInt32(Channel);
            }
            if (RoleInfoFlag_)
            {
                output.WriteRawTag(34);
                output.WriteMessage(RoleInfo);
            }
            if (RecvIdFlag_)
            {
                output.WriteRawTag(40);
                output.WriteInt32(RecvId);
            }
            if (IdFlag_)
            {
                output.WriteRawTag(48);
                output.WriteInt64(Id);
            }
            if (IsReadFlag_)
            {
                output.WriteRawTag(56);
                // IsRead = false is still written when flagged, as the single byte 0.
                output.WriteBool(IsRead);
            }
        }

        public int CalculateSize() {

            var __size__ = 0;
            if (ContentFlag_)
            {
                // ComputeStringSize counts the UTF-8 length plus its varint prefix: a
                // five-character ASCII text costs 1 + (1 + 5) = 7 bytes here.
                __size__ += 1 + pb::CodedOutputStream.ComputeStringSize(Content);
            }
            if (SendTimeFlag_)
            {
                // Int64 values take up to ten varint bytes, and any negative value takes ten.
                __size__ += 1 + pb::CodedOutputStream.ComputeInt64Size(SendTime);
            }
            if (ChannelFlag_)
            {
                __size__ += 1 + pb::CodedOutputStream.ComputeInt32Size(Channel);
            }
            if (RoleInfoFlag_)
            {
                __size__ += 1 + pb::CodedOutputStream.ComputeMessageSize(RoleInfo);
            }
            if (RecvIdFlag_)
            {
                __size__ += 1 + pb::CodedOutputStream.ComputeInt32Size(RecvId);
            }
            if (IdFlag_)
            {
                __size__ += 1 + pb::CodedOutputStream.ComputeInt64Size(Id);
            }
            if (IsReadFlag_)
            {
                // One tag byte plus one value byte, since a bool varint is always 0 or 1.
                __size__ += 1 + 1;
            }

            return __size__;
        }
        /// <summary>
        /// Parsed values go through the public setters, so a parsed Content passes the same null
        /// check as an assigned one.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 10: {
                        Content = input.ReadString();
                        ContentFlag_ = true;
                        break;
                    }
                    case 16: {
                        SendTime = input.ReadInt64();
                        SendTimeFlag_ = true;
                        break;
                    }
                    case 24: {
                        Channel = input.ReadInt32();
                        ChannelFlag_ = true;
                        break;
                    }
                    case 34: {
                        // As in AckCharacterUnlock, any existing RoleInfo is reused, so repeated
                        // occurrences of field 4 merge into one object.
                        if (roleInfo_ == null) {
                            roleInfo_ = new global::ProtoVO.PBSimplePlayerInfo();
                        }
                        input.ReadMessage(roleInfo_);
                        RoleInfoFlag_ = true;
                        break;
                    }
                    case 40: {
                        RecvId = input.ReadInt32();
                        RecvIdFlag_ = true;
                        break;
                    }
                    case 48: {
                        Id = input.ReadInt64();
                        IdFlag_ = true;
                        break;
                    }
                    case 56: {
                        IsRead = input.ReadBool();
                        IsReadFlag_ = true;
                        break;
                    }
                }
            }
        }
        #region parser
        private static readonly pb::MessageParser<ChatInfo> _parser = new pb::MessageParser<ChatInfo>(() => new ChatInfo());

        public static pb::MessageParser<ChatInfo> Parser { get { return _parser; } }
        #endregion

        #region Nested types
        #endregion

    }
     
    /// <summary>
    /// Request with two int32 values, Channel (field 1) and FriendId (field 2); either one is left
    /// out of the output by never setting it.
    /// </summary>
    public sealed class ReqChatList : pb::IMessage {

        public bool ChannelFlag_;
        private int channel_;

        public bool FriendIdFlag_;
        private int friendId_;


        public int Channel {
            get { return channel_; }
            set {
                channel_ = value;
                ChannelFlag_ = true;
            }
        }


        public int FriendId {
            get { return friendId_; }
            set {
                friendId_ = value;
                FriendIdFlag_ = true;
            }
        }

		public void WriteTo(pb::CodedOutputStream output) {
            if (ChannelFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(Channel);
            }
            if (FriendIdFlag_)
            {
                output.WriteRawTag(16);
                output.WriteInt32(FriendId);
            }
        }

        /// <summary>
        /// With both flagged and small, say Channel = 1 and FriendId = 7, the size is (1 + 1) + (1
        /// + 1) = 4 bytes.
        /// </summary>
        public int CalculateSize() {

            var __size__ = 0;
            if (ChannelFlag_)
            {
                __size__ += 1 + pb::CodedOutputStream.ComputeInt32Size(Channel);
            }
            if (FriendIdFlag_)
            {
                __size__ += 1 + pb::CodedOutputStream.ComputeInt32Size(FriendId);
            }

            return __size__;
        }
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                        Channel = input.ReadInt32();
                        ChannelFlag_ = true;
                        break;
                    }
                    case 16: {
                        FriendId = input.ReadInt32();
                        FriendIdFlag_ = true;
                        break;
                    }
                }
            }
        }
        #region parser
        private static readonly pb::MessageParser<ReqChatList> _parser = new pb::MessageParser<ReqChatList>(() => new ReqChatList());

        public static pb::MessageParser<ReqChatList> Parser { get { return _parser; } }
        #endregion

        #region Nested types
        #endregion

    }

    /// <summary>
    /// Chat request carrying text under field 1 and three int32 values under fields 2 to 4. Its
    /// field numbers differ from ChatInfo's: here field 2 is the int32 Channel, while in ChatInfo
    /// field 2 is the int64 SendTime, so bytes of one type do not parse correctly as the other.
    /// </summary>
    public sealed class ReqChat : pb::IMessage {

        public bool ContentFlag_;
        private string content_ = "";

        public bool ChannelFlag_;
        private int channel_;

        public bool RecvIdFlag_;
        private int recvId_;

        public bool HornIdFlag_;
        private int hornId_;


        public string Content {
            get { return content_; }
            set {
                // Null is rejected here, so WriteTo and CalculateSize can rely on a non-null
                // string.
                content_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
                ContentFlag_ = true;
            }
        }


        public int Channel {
            get { return channel_; }
            set {
                channel_ = value;
                ChannelFlag_ = true;
            }
        }


        public int RecvId {
            get { return recvId_; }
            set {
                recvId_ = value;
                RecvIdFlag_ = true;
            }
        }


        public int HornId {
            get { return hornId_; }
            set {
                hornId_ = value;
                HornIdFlag_ = true;
            }
        }

		/// <summary>
		/// Tag 10 is the only length-delimited field; 16, 24 and 32 are varints.
		/// </summary>
		public void WriteTo(pb::CodedOutputStream output) {
            if (ContentFlag_)
            {
                output.WriteRawTag(10);
                output.WriteString(Content);
            }
            if (ChannelFlag_)
            {
                output.WriteRawTag(16);
                output.WriteInt32(Channel);
            }
            if (RecvIdFlag_)
            {
                output.WriteRawTag(24);
                output.WriteInt32(RecvId);
            }
            if (HornIdFlag_)
            {
                output.WriteRawTag(32);
                output.WriteInt32(HornId);
            }
        }

        public int CalculateSize() {

            var __size__ = 0;
            if (ContentFlag_)
            {
                __size__ += 1 + pb::CodedOutputStream.ComputeStringSize(Content);
            }
            if (ChannelFlag_)
            {
                __size__ += 1 + pb::CodedOutputStream.ComputeInt32Size(Channel);
            }
            if (RecvIdFlag_)
            {
                __size__ += 1 + pb::CodedOutputStream.ComputeInt32Size(RecvId);
            }
            if (HornIdFlag_)
            {
                __size__ += 1 + pb::CodedOutputStream.ComputeInt32Size(HornId);
            }

            return __size__;
        }
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 10: {
                        Content = input.ReadString();
                        ContentFlag_ = true;
                        break;
                    }
                    case 16: {
                        Channel = input.ReadInt32();
                        ChannelFlag_ = true;
                        break;
                    }
                    case 24: {
                        RecvId = input.ReadInt32();
                        RecvIdFlag_ = true;
                        break;
                    }
                    case 32: {
                        HornId = input.ReadInt32();
                        HornIdFlag_ = true;
                        break;
                    }
                }
            }
        }
        #region parser
        private static readonly pb::MessageParser<ReqChat> _parser = new pb::MessageParser<ReqChat>(() => new ReqChat());

        public static pb::MessageParser<ReqChat> Parser { get { return _parser; } }
        #endregion

        #region Nested types
        #endregion

    }

    /// <summary>
    /// Response holding only a list of ChatInfo entries under field 1; each entry is written as tag
    /// 10, its length, then its bytes.
    /// </summary>
    public sealed class AckChat : pb::IMessage {

        public bool ChatsFlag_;
        private static readonly pb::FieldCodec<global::ProtoVO.ChatInfo> _repeated_chats_codec
            = pb::FieldCodec.ForMessage(10, global::ProtoVO.ChatInfo.Parser);
        private readonly pbc::RepeatedField<global::ProtoVO.ChatInfo> chats_ = new pbc::RepeatedField<global::ProtoVO.ChatInfo>();


        public pbc::RepeatedField<global::ProtoVO.ChatInfo> Chats {
            get {
                // Any access flags the list; the property is read-only, so callers add to or clear
                // the existing collection.
                ChatsFlag_ = true;
                return chats_;
            }
        }

		public void WriteTo(pb::CodedOutputStream output) {
            if (ChatsFlag_)
                chats_.WriteTo(output, _repeated_chats_codec);
        }

        /// <summary>
        /// Returns 0 for an empty list whether or not the flag is raised. Otherwise it sums, over
        /// the entries, one tag byte, the length varint and each entry's own CalculateSize.
        /// </summary>
        public int CalculateSize() {

            var __size__ = 0;
            if (ChatsFlag_)
                __size__ += chats_.CalculateSize(_repeated_chats_codec);

            return __size__;
        }
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 10: {
                        // Each tag 10 adds one entry parsed with ChatInfo.Parser, and entries are
                        // appended in stream order.
                        chats_.AddEntriesFrom(input, _repeated_chats_codec);
                        ChatsFlag_ = true;
                        break;
                    }
                }
            }
        }
        #region parser
        private static readonly pb::MessageParser<AckChat> _parser = new pb::MessageParser<AckChat>(() => new AckChat());

        public static pb::MessageParser<AckChat> Parser { get { return _parser; } }
        #endregion

        #region Nested types
        #endregion

    }

    /// <summary>
    /// Response with one int64 under field 1 (tag 8).
    /// </summary>
    public sealed class AckChatState : pb::IMessage {

        public bool BlockedTimeMillisFlag_;
        private long blockedTimeMillis_;


        public long BlockedTimeMillis {
            get { return blockedTimeMillis_; }
            set {
                blockedTimeMillis_ = value;
                BlockedTimeMillisFlag_ = true;
            }
        }

		public void WriteTo(pb::CodedOutputStream output) {
            if (BlockedTimeMillisFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt64(BlockedTimeMillis);
            }
        }

        public int CalculateSize() {

            var __size__ = 0;
            if (BlockedTimeMillisFlag_)
            {
                // BlockedTimeMillis = 0 still costs 1 + 1 = 2 bytes once flagged.
                __size__ += 1 + pb::CodedOutputStream.ComputeInt64Size(BlockedTimeMillis);
            }

            return __size__;
        }
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                        BlockedTimeMillis = input.ReadInt64();
                        BlockedTimeMillisFlag_ = true;
                        break;
                    }
                }
            }
        }
        #region parser
        private static readonly pb::MessageParser<AckChatState> _parser = new pb::MessageParser<AckChatState>(() => new AckChatState());

        public static pb::MessageParser<AckChatState> Parser { get { return _parser; } }
        #endregion

        #region Nested types
        #endregion

    }
     
    /// <summary>
    /// Request with a single int32 Channel under field 1, laid out like ReqCharacterCopyBattle and
    /// ReqCharacterUnlock.
    /// </summary>
    public sealed class ReqChatNotReceive : pb::IMessage {

        public bool ChannelFlag_;
        private int channel_;


        public int Channel {
            get { return channel_; }
            set {
                channel_ = value;
                ChannelFlag_ = true;
            }
        }

		public void WriteTo(pb::CodedOutputStream output) {
            if (ChannelFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(Channel);
            }
        }

        public int CalculateSize() {

            var __size__ = 0;
            if (ChannelFlag_)
            {
                __size__ += 1 + pb::CodedOutputStream.ComputeInt32Size(Channel);
            }

            return __size__;
        }
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                        Channel = input.ReadInt32();
                        ChannelFlag_ = true;
                        break;
                    }
                }
            }
        }
        #region parser
        private static readonly pb::MessageParser<ReqChatNotReceive> _parser = new pb::MessageParser<ReqChatNotReceive>(() => new ReqChatNotReceive());

        public static pb::MessageParser<ReqChatNotReceive> Parser { get { return _parser; } }
        #endregion

        #region Nested types
        #endregion

    }

    /// <summary>
    /// Response holding a list of int32 values under field 1.
    /// </summary>
    public sealed class AckChatNotReceive : pb::IMessage {

        public bool ChannelListFlag_;
        /// <summary>
        /// Tag 10 makes the codec write the list packed: one tag, a byte count, then the varints
        /// back to back. For example, [1, 2, 3] is written as the bytes 10, 3, 1, 2, 3, five in
        /// all.
        /// </summary>
        private static readonly pb::FieldCodec<int> _repeated_channelList_codec
            = pb::FieldCodec.ForInt32(10);
        private readonly pbc::RepeatedField<int> channelList_ = new pbc::RepeatedField<int>();


        public pbc::RepeatedField<int> ChannelList {
            get {
                ChannelListFlag_ = true;
                return channelList_;
            }
        }

		/// <summary>
		/// When flagged and non-empty, the whole list goes out as one packed record.
		/// </summary>
		public void WriteTo(pb::CodedOutputStream output) {
            if (ChannelListFlag_)
                channelList_.WriteTo(output, _repeated_channelList_codec);
        }

        public int CalculateSize() {

            var __size__ = 0;
            // The packed size includes the tag and the length prefix; an empty list adds 0, since
            // no tag is written for it.
            if (ChannelListFlag_)
                __size__ += channelList_.CalculateSize(_repeated_channelList_codec);

            return __size__;
        }
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    // Accepts both encodings of field 1: tag 10 is the packed form, and tag 8 is a
                    // single unpacked varint. AddEntriesFrom reads either one, so lists from
                    // senders that do not pack still load.
                    case 10: case 8: {
                        channelList_.AddEntriesFrom(input, _repeated_channelList_codec);
                        ChannelListFlag_ = true;
                        break;
                    }
                }
            }
        }
        #region parser
        private static readonly pb::MessageParser<AckChatNotReceive> _parser = new pb::MessageParser<AckChatNotReceive>(() => new AckChatNotReceive());

        public static pb::MessageParser<AckChatNotReceive> Parser { get { return _parser; } }
        #endregion

        #region Nested types
        #endregion

    }
     
    /// <summary>
    /// Entry with an int64 (field 1), two strings (fields 2 and 4) and an int32 (field 3).
    /// OnlineTime is carried as a string, and this class neither parses nor checks its content.
    /// </summary>
    public sealed class CustomerServiceInfo : pb::IMessage {

        public bool IdFlag_;
        private long id_;

        public bool NameFlag_;
        private string name_ = "";

        public bool StateFlag_;
        private int state_;

        public bool OnlineTimeFlag_;
        private string onlineTime_ = "";


        public long Id {
            get { return id_; }
            set {
                id_ = value;
                IdFlag_ = true;
            }
        }


        public string Name {
            get { return name_; }
            set {
                // Like OnlineTime, rejects null so both strings stay non-null for writing and
                // sizing.
                name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
                NameFlag_ = true;
            }
        }


        public int State {
            get { return state_; }
            set {
                state_ = value;
                StateFlag_ = true;
            }
        }


        public string OnlineTime {
            get { return onlineTime_; }
            set {
                onlineTime_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
                OnlineTimeFlag_ = true;
            }
        }

		/// <summary>
		/// Tags 18 and 34 are the length-delimited strings; 8 and 24 are varints.
		/// </summary>
		public void WriteTo(pb::CodedOutputStream output) {
            if (IdFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt64(Id);
            }
            if (NameFlag_)
            {
                output.WriteRawTag(18);
                output.WriteString(Name);
            }
            if (StateFlag_)
            {
                output.WriteRawTag(24);
                output.WriteInt32(State);
            }
            if (OnlineTimeFlag_)
            {
                output.WriteRawTag(34);
                output.WriteString(OnlineTime);
            }
        }

        public int CalculateSize() {

            var __size__ = 0;
            if (IdFlag_)
            {
                __size__ += 1 + pb::CodedOutputStream.ComputeInt64Size(Id);
            }
            if (NameFlag_)
            {
                __size__ += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
            }
            if (StateFlag_)
            {
                __size__ += 1 + pb::CodedOutputStream.ComputeInt32Size(State);
            }
            if (OnlineTimeFlag_)
            {
                __size__ += 1 + pb::CodedOutputStream.ComputeStringSize(OnlineTime);
            }

            return __size__;
        }
        /// <summary>
        /// Tags 18 and 34 go through the Name and OnlineTime setters, so parsed strings pass the
        /// same null check as assigned ones.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                        Id = input.ReadInt64();
                        IdFlag_ = true;
                        break;
                    }
                    case 18: {
                        Name = input.ReadString();
                        NameFlag_ = true;
                        break;
                    }
                    case 24: {
                        State = input.ReadInt32();
                        StateFlag_ = true;
                        break;
                    }
                    case 34: {
                        OnlineTime = input.ReadString();
                        OnlineTimeFlag_ = true;
                        break;
                    }
                }
            }
        }
        #region parser
        private static readonly pb::MessageParser<CustomerServiceInfo> _parser = new pb::MessageParser<CustomerServiceInfo>(() => new CustomerServiceInfo());

        public static pb::MessageParser<CustomerServiceInfo> Parser { get { return _parser; } }
        #endregion

        #region Nested types
        #endregion

    }

}
