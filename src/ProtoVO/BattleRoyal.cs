/*
 * Serializes and parses the battle royal messages with Google.Protobuf's coded streams. The three
 * Req classes carry no fields: they write nothing, size to zero and skip whatever they read. The
 * reply classes share a presence-flag scheme: a setter records that the field was assigned,
 * WriteTo and CalculateSize include only assigned fields, and MergeFrom sets fields from matching
 * tags. AckBattleRoyalActivityInfo embeds a PBBattleRoyalMatchInfo as field 4.
 * AckBattleRoyalPlayerActivityData carries a repeated int32 list that accepts either packed or
 * unpacked input.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
    /// <summary>
    /// Five varint int32 fields numbered 1 to 5, with tags 8, 16, 24, 32 and 40 (field number times
    /// 8, wire type 0).
    /// </summary>
    public sealed class PBBattleRoyalMatchInfo : IMessage
    {
        /// <summary>
        /// A shared static parser whose factory builds a fresh instance for each parse, so parsed
        /// messages do not share field state.
        /// </summary>
        private static readonly MessageParser<PBBattleRoyalMatchInfo> _parser = new MessageParser<PBBattleRoyalMatchInfo>(() => new PBBattleRoyalMatchInfo());

        /// <summary>
        /// The flags are public and can be changed directly. Clearing one drops that field from
        /// WriteTo and CalculateSize but keeps its stored value in the backing field.
        /// </summary>
        public bool SnFlag_;
        private int sn_;
        public bool StartTimeFlag_;
        private int startTime_;
        public bool FinishTimeFlag_;
        private int finishTime_;
        public bool EnrollEndTimeFlag_;
        private int enrollEndTime_;
        public bool MatchStateFlag_;
        private int matchState_;

        public static MessageParser<PBBattleRoyalMatchInfo> Parser
        {
            get
            {
                return _parser;
            }
        }

        public int Sn
        {
            get { return sn_; }
            // Assigning any value, including 0, marks the field present. An explicit zero is
            // therefore sent, where plain proto3 would omit a default value.
            set
            {
                sn_ = value;
                SnFlag_ = true;
            }
        }

        public int StartTime
        {
            get { return startTime_; }
            set
            {
                startTime_ = value;
                StartTimeFlag_ = true;
            }
        }

        public int FinishTime
        {
            get { return finishTime_; }
            set
            {
                finishTime_ = value;
                FinishTimeFlag_ = true;
            }
        }

        public int EnrollEndTime
        {
            get { return enrollEndTime_; }
            set
            {
                enrollEndTime_ = value;
                EnrollEndTimeFlag_ = true;
            }
        }

        public int MatchState
        {
            get { return matchState_; }
            set
            {
                matchState_ = value;
                MatchStateFlag_ = true;
            }
        }

        /// <summary>
        /// Fields are written in ascending field-number order. A message with no flags set produces
        /// zero bytes.
        /// </summary>
        public void WriteTo(CodedOutputStream output)
        {
            if (SnFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(Sn);
            }
            if (StartTimeFlag_)
            {
                output.WriteRawTag(16);
                output.WriteInt32(StartTime);
            }
            if (FinishTimeFlag_)
            {
                output.WriteRawTag(24);
                output.WriteInt32(FinishTime);
            }
            if (EnrollEndTimeFlag_)
            {
                output.WriteRawTag(32);
                output.WriteInt32(EnrollEndTime);
            }
            if (MatchStateFlag_)
            {
                output.WriteRawTag(40);
                output.WriteInt32(MatchState);
            }
        }

        /// <summary>
        /// This mirrors WriteTo flag by flag. For example, Sn = 5 and MatchState = 2 with all else
        /// unset gives (1 + 1) + (1 + 1) = 4 bytes.
        /// </summary>
        public int CalculateSize()
        {
            int num = 0;
            if (SnFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(Sn);
            }
            if (StartTimeFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(StartTime);
            }
            if (FinishTimeFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(FinishTime);
            }
            if (EnrollEndTimeFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(EnrollEndTime);
            }
            if (MatchStateFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(MatchState);
            }
            return num;
        }

        public void MergeFrom(CodedInputStream input)
        {
            uint tag;
            // The loop ends when ReadTag returns 0, either at the end of input or at the length
            // limit set by the enclosing AckBattleRoyalActivityInfo when this message is nested.
            while ((tag = input.ReadTag()) != 0u)
            {
                if (tag == 8u)
                {
                    // If a field number occurs twice, the later value overwrites the earlier one,
                    // so the last occurrence wins.
                    Sn = input.ReadInt32();
                    SnFlag_ = true;
                    continue;
                }
                if (tag == 16u)
                {
                    StartTime = input.ReadInt32();
                    StartTimeFlag_ = true;
                    continue;
                }
                if (tag == 24u)
                {
                    FinishTime = input.ReadInt32();
                    FinishTimeFlag_ = true;
                    continue;
                }
                if (tag == 32u)
                {
                    EnrollEndTime = input.ReadInt32();
                    EnrollEndTimeFlag_ = true;
                    continue;
                }
                if (tag == 40u)
                {
                    MatchState = input.ReadInt32();
                    MatchStateFlag_ = true;
                    continue;
                }
                input.SkipLastField();
            }
        }
    }

    public sealed class ReqBattleRoyalActivityInfo : IMessage
    {
        private static readonly MessageParser<ReqBattleRoyalActivityInfo> _parser = new MessageParser<ReqBattleRoyalActivityInfo>(() => new ReqBattleRoyalActivityInfo());

        public static MessageParser<ReqBattleRoyalActivityInfo> Parser
        {
            get
            {
                return _parser;
            }
        }
        
        /// <summary>
        /// There are no fields, so the serialized request is empty.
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
        /// Every field is read and discarded, so the stream position still ends after this message.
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
    /// Three varint int32 fields at 1 to 3, plus an embedded match description at field 4 (tag 34,
    /// length-delimited).
    /// </summary>
    public sealed class AckBattleRoyalActivityInfo : IMessage
    {
        private static readonly MessageParser<AckBattleRoyalActivityInfo> _parser = new MessageParser<AckBattleRoyalActivityInfo>(() => new AckBattleRoyalActivityInfo());

        public bool BeginTimeFlag_;
        private int beginTime_;
        public bool EndTimeFlag_;
        private int endTime_;
        public bool ActivityStateFlag_;
        private int activityState_;
        public bool CurrMatchInfoFlag_;
        private PBBattleRoyalMatchInfo currMatchInfo_;

        public static MessageParser<AckBattleRoyalActivityInfo> Parser
        {
            get
            {
                return _parser;
            }
        }

        public int BeginTime
        {
            get { return beginTime_; }
            set
            {
                beginTime_ = value;
                BeginTimeFlag_ = true;
            }
        }

        public int EndTime
        {
            get { return endTime_; }
            set
            {
                endTime_ = value;
                EndTimeFlag_ = true;
            }
        }

        public int ActivityState
        {
            get { return activityState_; }
            set
            {
                activityState_ = value;
                ActivityStateFlag_ = true;
            }
        }

        public PBBattleRoyalMatchInfo CurrMatchInfo
        {
            get { return currMatchInfo_; }
            // The given instance is stored by reference, so later changes to it appear when this
            // message is written.
            set
            {
                currMatchInfo_ = value;
                CurrMatchInfoFlag_ = true;
            }
        }

        public void WriteTo(CodedOutputStream output)
        {
            if (BeginTimeFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(BeginTime);
            }
            if (EndTimeFlag_)
            {
                output.WriteRawTag(16);
                output.WriteInt32(EndTime);
            }
            if (ActivityStateFlag_)
            {
                output.WriteRawTag(24);
                output.WriteInt32(ActivityState);
            }
            if (CurrMatchInfoFlag_)
            {
                // WriteMessage writes the nested message's byte length as a varint before its
                // contents.
                output.WriteRawTag(34);
                output.WriteMessage(CurrMatchInfo);
            }
        }

        public int CalculateSize()
        {
            int num = 0;
            if (BeginTimeFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(BeginTime);
            }
            if (EndTimeFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(EndTime);
            }
            if (ActivityStateFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(ActivityState);
            }
            if (CurrMatchInfoFlag_)
            {
                // ComputeMessageSize already includes the length prefix, so only the tag byte is
                // added here. A 4-byte match info costs 1 + 1 + 4 = 6.
                num += 1 + CodedOutputStream.ComputeMessageSize(CurrMatchInfo);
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
                    BeginTime = input.ReadInt32();
                    BeginTimeFlag_ = true;
                    continue;
                }
                if (tag == 16u)
                {
                    EndTime = input.ReadInt32();
                    EndTimeFlag_ = true;
                    continue;
                }
                if (tag == 24u)
                {
                    ActivityState = input.ReadInt32();
                    ActivityStateFlag_ = true;
                    continue;
                }
                if (tag == 34u)
                {
                    // The instance is created only on the first occurrence. A second field 4 is
                    // merged into the same object instead of replacing it, so its scalars
                    // overwrite earlier values and fields it lacks keep theirs.
                    if (currMatchInfo_ == null)
                    {
                        currMatchInfo_ = new PBBattleRoyalMatchInfo();
                    }
                    // ReadMessage reads the length prefix and limits parsing to that many bytes,
                    // which makes the nested MergeFrom stop when ReadTag returns 0.
                    input.ReadMessage(currMatchInfo_);
                    CurrMatchInfoFlag_ = true;
                    continue;
                }
                input.SkipLastField();
            }
        }
    }

    public sealed class ReqBattleRoyalPlayerActivityData : IMessage
    {
        private static readonly MessageParser<ReqBattleRoyalPlayerActivityData> _parser = new MessageParser<ReqBattleRoyalPlayerActivityData>(() => new ReqBattleRoyalPlayerActivityData());

        public static MessageParser<ReqBattleRoyalPlayerActivityData> Parser
        {
            get
            {
                return _parser;
            }
        }

        /// <summary>
        /// There are no fields, so nothing is written.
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
        /// Every field is skipped, leaving the message empty whatever the input holds.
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
    /// A reply with a varint score at field 1 and a repeated int32 list at field 2.
    /// </summary>
    public sealed class AckBattleRoyalPlayerActivityData : IMessage
    {
        private static readonly MessageParser<AckBattleRoyalPlayerActivityData> _parser = new MessageParser<AckBattleRoyalPlayerActivityData>(() => new AckBattleRoyalPlayerActivityData());
        /// <summary>
        /// Tag 18 is field 2 with the length-delimited wire type, so the list is written packed:
        /// one tag, one length, then every value as a varint.
        /// </summary>
        private static readonly FieldCodec<int> _repeated_matchesEnrolled_codec = FieldCodec.ForInt32(18u);
        private readonly RepeatedField<int> matchesEnrolled_ = new RepeatedField<int>();

        public bool ScoreFlag_;
        private int score_;
        public bool MatchesEnrolledFlag_;

        public static MessageParser<AckBattleRoyalPlayerActivityData> Parser
        {
            get
            {
                return _parser;
            }
        }

        public int Score
        {
            get { return score_; }
            set
            {
                score_ = value;
                ScoreFlag_ = true;
            }
        }

        /// <summary>
        /// Reading the list raises the flag, because it is filled through this getter and has no
        /// setter.
        /// </summary>
        public RepeatedField<int> MatchesEnrolled
        {
            get
            {
                MatchesEnrolledFlag_ = true;
                return matchesEnrolled_;
            }
        }

        public void WriteTo(CodedOutputStream output)
        {
            if (ScoreFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(Score);
            }
            if (MatchesEnrolledFlag_)
            {
                // With the packed codec this writes a single tag and length for the whole list. An
                // empty list writes nothing.
                matchesEnrolled_.WriteTo(output, _repeated_matchesEnrolled_codec);
            }
        }

        public int CalculateSize()
        {
            int num = 0;
            if (ScoreFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(Score);
            }
            if (MatchesEnrolledFlag_)
            {
                // The result includes the tag and the length prefix of the packed list. Values 1,
                // 2 and 300 give 1 + 1 + (1 + 1 + 2) = 6 bytes.
                num += matchesEnrolled_.CalculateSize(_repeated_matchesEnrolled_codec);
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
                    Score = input.ReadInt32();
                    ScoreFlag_ = true;
                    continue;
                }
                // Tag 16 is field 2 unpacked, one value per tag, and tag 18 is field 2 packed.
                // AddEntriesFrom accepts both, and in either case the values are appended to the
                // list.
                if (tag == 16u || tag == 18u)
                {
                    matchesEnrolled_.AddEntriesFrom(input, _repeated_matchesEnrolled_codec);
                    MatchesEnrolledFlag_ = true;
                    continue;
                }
                input.SkipLastField();
            }
        }
    }

    public sealed class ReqBattleRoyalEnroll : IMessage
    {
        private static readonly MessageParser<ReqBattleRoyalEnroll> _parser = new MessageParser<ReqBattleRoyalEnroll>(() => new ReqBattleRoyalEnroll());

        public static MessageParser<ReqBattleRoyalEnroll> Parser
        {
            get
            {
                return _parser;
            }
        }

        /// <summary>
        /// There are no fields, so nothing is written.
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
        /// Every field is skipped, so any input leaves the message empty.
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
    /// The single field is a varint int32 at field 1, tag 8.
    /// </summary>
    public sealed class AckBattleRoyalEnroll : IMessage
    {
        private static readonly MessageParser<AckBattleRoyalEnroll> _parser = new MessageParser<AckBattleRoyalEnroll>(() => new AckBattleRoyalEnroll());

        public bool MatchEnrolledFlag_;
        private int matchEnrolled_;

        public static MessageParser<AckBattleRoyalEnroll> Parser
        {
            get
            {
                return _parser;
            }
        }

        public int MatchEnrolled
        {
            get { return matchEnrolled_; }
            set
            {
                matchEnrolled_ = value;
                MatchEnrolledFlag_ = true;
            }
        }

        public void WriteTo(CodedOutputStream output)
        {
            if (MatchEnrolledFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(MatchEnrolled);
            }
        }

        public int CalculateSize()
        {
            int num = 0;
            if (MatchEnrolledFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(MatchEnrolled);
            }
            return num;
        }

        public void MergeFrom(CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0u)
            {
                // This test is inverted: every tag except 8 is skipped, and for tag 8 the loop
                // body below runs, so a later occurrence overwrites an earlier one.
                if (tag != 8u)
                {
                    input.SkipLastField();
                    continue;
                }
                MatchEnrolled = input.ReadInt32();
                MatchEnrolledFlag_ = true;
            }
        }
    }
}
