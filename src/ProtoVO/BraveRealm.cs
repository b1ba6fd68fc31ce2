/*
 * Serializes and parses the brave realm messages with Google.Protobuf's coded streams. They are a
 * vote record pairing an embedded PBSimplePlayerInfo at field 1 with an int32 state, an empty page
 * request with a four-counter reply, and three single-int32 messages. Every field follows the
 * presence-flag scheme: setters raise a public flag, WriteTo and CalculateSize cover flagged
 * fields only, and MergeFrom sets fields from their tags and skips any other tag.
 * ReqBraveRealmBattle and ReqBraveRealmVote share one layout, a ConfigId at field 1, so their
 * bytes are identical and the reader must already know which type to parse.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
    /// <summary>
    /// Field 1 is a length-delimited PBSimplePlayerInfo (tag 10) and field 2 is a varint int32 (tag
    /// 16).
    /// </summary>
    public sealed class PBBraveRealmVoteInfo : IMessage
    {
        private static readonly MessageParser<PBBraveRealmVoteInfo> _parser = new MessageParser<PBBraveRealmVoteInfo>(() => new PBBraveRealmVoteInfo());

        public bool PlayerFlag_;
        private PBSimplePlayerInfo player_;
        public bool StateFlag_;
        private int state_;

        public static MessageParser<PBBraveRealmVoteInfo> Parser
        {
            get
            {
                return _parser;
            }
        }

        public PBSimplePlayerInfo Player
        {
            get { return player_; }
            // The given player object is stored by reference and marked present. Later changes to
            // that object are serialized with this message.
            set
            {
                player_ = value;
                PlayerFlag_ = true;
            }
        }

        public int State
        {
            get { return state_; }
            set
            {
                state_ = value;
                StateFlag_ = true;
            }
        }

        public void WriteTo(CodedOutputStream output)
        {
            if (PlayerFlag_)
            {
                // The player is written first, with the length prefix supplied by WriteMessage, so
                // the output keeps ascending field order.
                output.WriteRawTag(10);
                output.WriteMessage(Player);
            }
            if (StateFlag_)
            {
                output.WriteRawTag(16);
                output.WriteInt32(State);
            }
        }

        public int CalculateSize()
        {
            int num = 0;
            if (PlayerFlag_)
            {
                // ComputeMessageSize includes the nested length prefix, so only one tag byte is
                // added on top.
                num += 1 + CodedOutputStream.ComputeMessageSize(Player);
            }
            if (StateFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(State);
            }
            return num;
        }

        public void MergeFrom(CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0u)
            {
                if (tag == 10u)
                {
                    // The player is created only on the first occurrence. A repeated field 1 is
                    // merged through ReadMessage into the same object rather than replacing it.
                    if (player_ == null)
                    {
                        player_ = new PBSimplePlayerInfo();
                    }
                    input.ReadMessage(player_);
                    PlayerFlag_ = true;
                    continue;
                }
                if (tag == 16u)
                {
                    State = input.ReadInt32();
                    StateFlag_ = true;
                    continue;
                }
                input.SkipLastField();
            }
        }
    }

    public sealed class ReqBraveRealmPage : IMessage
    {
        private static readonly MessageParser<ReqBraveRealmPage> _parser = new MessageParser<ReqBraveRealmPage>(() => new ReqBraveRealmPage());

        public static MessageParser<ReqBraveRealmPage> Parser
        {
            get
            {
                return _parser;
            }
        }

        /// <summary>
        /// There are no fields, so the request serializes to zero bytes.
        /// </summary>
        public void WriteTo(CodedOutputStream output)
        {
        }

        public int CalculateSize()
        {
            int num = 0;
            return num;
        }

        /// <summary>
        /// Every field is read and discarded, so the request stays empty whatever it receives.
        /// </summary>
        public void MergeFrom(CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0u)
            {
                input.SkipLastField();
            }
        }
    }

    /// <summary>
    /// Four varint int32 counters at fields 1 to 4, with tags 8, 16, 24 and 32.
    /// </summary>
    public sealed class AckBraveRealmPage : IMessage
    {
        private static readonly MessageParser<AckBraveRealmPage> _parser = new MessageParser<AckBraveRealmPage>(() => new AckBraveRealmPage());

        public bool TopLayersFlag_;
        private int topLayers_;
        public bool ChallengeTimesFlag_;
        private int challengeTimes_;
        public bool DayTotalTimesFlag_;
        private int dayTotalTimes_;
        public bool BuyTimesFlag_;
        private int buyTimes_;

        public static MessageParser<AckBraveRealmPage> Parser
        {
            get
            {
                return _parser;
            }
        }

        public int TopLayers
        {
            get { return topLayers_; }
            set
            {
                topLayers_ = value;
                TopLayersFlag_ = true;
            }
        }

        public int ChallengeTimes
        {
            get { return challengeTimes_; }
            set
            {
                challengeTimes_ = value;
                ChallengeTimesFlag_ = true;
            }
        }

        public int DayTotalTimes
        {
            get { return dayTotalTimes_; }
            set
            {
                dayTotalTimes_ = value;
                DayTotalTimesFlag_ = true;
            }
        }

        public int BuyTimes
        {
            get { return buyTimes_; }
            set
            {
                buyTimes_ = value;
                BuyTimesFlag_ = true;
            }
        }

        /// <summary>
        /// Only flagged counters are written. A counter explicitly set to 0 still costs 2 bytes:
        /// its tag and a one-byte zero.
        /// </summary>
        public void WriteTo(CodedOutputStream output)
        {
            if (TopLayersFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(TopLayers);
            }
            if (ChallengeTimesFlag_)
            {
                output.WriteRawTag(16);
                output.WriteInt32(ChallengeTimes);
            }
            if (DayTotalTimesFlag_)
            {
                output.WriteRawTag(24);
                output.WriteInt32(DayTotalTimes);
            }
            if (BuyTimesFlag_)
            {
                output.WriteRawTag(32);
                output.WriteInt32(BuyTimes);
            }
        }

        /// <summary>
        /// Each flagged counter adds one tag byte plus its varint. TopLayers 12 and ChallengeTimes
        /// 3 give 2 + 2 = 4 bytes; also setting BuyTimes 200 adds 1 + 2 = 3, for 7 in all.
        /// </summary>
        public int CalculateSize()
        {
            int num = 0;
            if (TopLayersFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(TopLayers);
            }
            if (ChallengeTimesFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(ChallengeTimes);
            }
            if (DayTotalTimesFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(DayTotalTimes);
            }
            if (BuyTimesFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(BuyTimes);
            }
            return num;
        }

        public void MergeFrom(CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0u)
            {
                if (tag == 8u)
                {
                    // A repeated tag overwrites the earlier counter value, so the last occurrence
                    // in the input wins.
                    TopLayers = input.ReadInt32();
                    TopLayersFlag_ = true;
                    continue;
                }
                if (tag == 16u)
                {
                    ChallengeTimes = input.ReadInt32();
                    ChallengeTimesFlag_ = true;
                    continue;
                }
                if (tag == 24u)
                {
                    DayTotalTimes = input.ReadInt32();
                    DayTotalTimesFlag_ = true;
                    continue;
                }
                if (tag == 32u)
                {
                    BuyTimes = input.ReadInt32();
                    BuyTimesFlag_ = true;
                    continue;
                }
                // Unlisted tags are skipped and their data is dropped.
                input.SkipLastField();
            }
        }
    }

    /// <summary>
    /// The single field is a varint int32 ConfigId at field 1, tag 8.
    /// </summary>
    public sealed class ReqBraveRealmBattle : IMessage
    {
        private static readonly MessageParser<ReqBraveRealmBattle> _parser = new MessageParser<ReqBraveRealmBattle>(() => new ReqBraveRealmBattle());

        public bool ConfigIdFlag_;
        private int configId_;

        public static MessageParser<ReqBraveRealmBattle> Parser
        {
            get
            {
                return _parser;
            }
        }

        public int ConfigId
        {
            get { return configId_; }
            set
            {
                configId_ = value;
                ConfigIdFlag_ = true;
            }
        }

        public void WriteTo(CodedOutputStream output)
        {
            if (ConfigIdFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(ConfigId);
            }
        }

        public int CalculateSize()
        {
            int num = 0;
            if (ConfigIdFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(ConfigId);
            }
            return num;
        }

        public void MergeFrom(CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0u)
            {
                // This test is inverted: anything other than tag 8 is skipped. For tag 8 the
                // assignment below runs, and a later occurrence overwrites an earlier one.
                if (tag != 8u)
                {
                    input.SkipLastField();
                    continue;
                }
                ConfigId = input.ReadInt32();
                ConfigIdFlag_ = true;
            }
        }
    }

    /// <summary>
    /// The single field is a varint int32 Code at field 1. Because int32 is sign-extended, a
    /// negative Code takes 10 bytes plus the tag.
    /// </summary>
    public sealed class AckBraveRealmBattle : IMessage
    {

        private static readonly MessageParser<AckBraveRealmBattle> _parser = new MessageParser<AckBraveRealmBattle>(() => new AckBraveRealmBattle());

        public bool CodeFlag_;
        private int code_;
        public static MessageParser<AckBraveRealmBattle> Parser
        {
            get
            {
                return _parser;
            }
        }

        public int Code
        {
            get { return code_; }
            set
            {
                code_ = value;
                CodeFlag_ = true;
            }
        }

        public void WriteTo(CodedOutputStream output)
        {
            if (CodeFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(Code);
            }
        }

        public int CalculateSize()
        {
            int num = 0;
            if (CodeFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(Code);
            }
            return num;
        }

        /// <summary>
        /// The inverted test skips every tag except 8. The last Code found in the input is the one
        /// kept.
        /// </summary>
        public void MergeFrom(CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0u)
            {
                if (tag != 8u)
                {
                    input.SkipLastField();
                    continue;
                }
                Code = input.ReadInt32();
                CodeFlag_ = true;
            }
        }
    }
    
    /// <summary>
    /// The bytes match ReqBraveRealmBattle exactly, so only the type the caller picks tells the two
    /// apart.
    /// </summary>
    public sealed class ReqBraveRealmVote : IMessage
    {

        private static readonly MessageParser<ReqBraveRealmVote> _parser = new MessageParser<ReqBraveRealmVote>(() => new ReqBraveRealmVote());

        public bool ConfigIdFlag_;
        private int configId_;
        public static MessageParser<ReqBraveRealmVote> Parser
        {
            get
            {
                return _parser;
            }
        }

        public int ConfigId
        {
            get { return configId_; }
            set
            {
                configId_ = value;
                ConfigIdFlag_ = true;
            }
        }

        /// <summary>
        /// Nothing is written unless ConfigId was assigned. ConfigId 7 gives the two bytes tag 8,
        /// then 7.
        /// </summary>
        public void WriteTo(CodedOutputStream output)
        {
            if (ConfigIdFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(ConfigId);
            }
        }

        public int CalculateSize()
        {
            int num = 0;
            if (ConfigIdFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(ConfigId);
            }
            return num;
        }

        /// <summary>
        /// Field 1 is the only field read; every other tag is skipped.
        /// </summary>
        public void MergeFrom(CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0u)
            {
                if (tag != 8u)
                {
                    input.SkipLastField();
                    continue;
                }
                ConfigId = input.ReadInt32();
                ConfigIdFlag_ = true;
            }
        }
    }
}
