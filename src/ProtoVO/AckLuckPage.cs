/*
 * Holds a lottery time (field 1, int32) and a list of reward ids (field 2, repeated int32, written
 * packed). LotteryTime's setter raises its flag. The list's flag is raised whenever the
 * TimesRewardId getter is used, including for reading. WriteTo and CalculateSize both gate on
 * those flags in the same order. MergeFrom sets them as fields arrive, so a parsed message
 * re-serializes the fields it received.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
    public sealed class AckLuckPage : IMessage
    {
        private static readonly MessageParser<AckLuckPage> _parser = new MessageParser<AckLuckPage>(() => new AckLuckPage());
        /// <summary>
        /// Tag 18 is field 2 with wire type 2, which is packed. For ids {3, 300} the block is tag
        /// 18, length 3, then 03 and the two-byte varint AC 02, so CalculateSize adds 5.
        /// </summary>
        private static readonly FieldCodec<int> _repeated_timesRewardId_codec = FieldCodec.ForInt32(18U);
        private readonly RepeatedField<int> timesRewardId_ = new RepeatedField<int>();
        public bool LotteryTimeFlag_;
        private int lotteryTime_;
        public bool TimesRewardIdFlag_;

        public static MessageParser<AckLuckPage> Parser { get { return _parser; } }

        public int LotteryTime
        {
            get { return lotteryTime_; }
            set
            {
                lotteryTime_ = value;
                LotteryTimeFlag_ = true;
            }
        }

        public RepeatedField<int> TimesRewardId
        {
            get
            {
                // Reading the list through this getter is enough to mark it present; mutating it
                // needs no separate step.
                TimesRewardIdFlag_ = true;
                return timesRewardId_;
            }
        }

        public void WriteTo(CodedOutputStream output)
        {
            if (LotteryTimeFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(LotteryTime);
            }
            if (TimesRewardIdFlag_)
            {
                timesRewardId_.WriteTo(output, _repeated_timesRewardId_codec);
            }
        }

        public int CalculateSize()
        {
            int num = 0;
            if (LotteryTimeFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(LotteryTime);
            }
            if (TimesRewardIdFlag_)
            {
                num += timesRewardId_.CalculateSize(_repeated_timesRewardId_codec);
            }
            return num;
        }

        public void MergeFrom(CodedInputStream input)
        {
            uint num;
            while ((num = input.ReadTag()) != 0U)
            {
                switch (num)
                {
                    case 8:
                        LotteryTime = input.ReadInt32();
                        LotteryTimeFlag_ = true;
                        break;
                    // Both the unpacked (16) and packed (18) encodings of field 2 append to the
                    // existing list, so merging two messages concatenates their ids.
                    case 16U:
                    case 18U:
                        timesRewardId_.AddEntriesFrom(input, _repeated_timesRewardId_codec);
                        TimesRewardIdFlag_ = true;
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }
}
