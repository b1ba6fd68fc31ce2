/*
 * Request holding one optional int32 count of times as protobuf field 1. It is written and sized
 * only once TimesFlag_ is raised by the setter or by parsing.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
    public sealed class ReqLottery : IMessage
    {
        /// <summary>
        /// Presence marker. While false, WriteTo emits nothing and CalculateSize returns 0.
        /// </summary>
        public bool TimesFlag_;
        private int times_;
        private static readonly MessageParser<ReqLottery> _parser = new MessageParser<ReqLottery>(() => new ReqLottery());

        public static MessageParser<ReqLottery> Parser { get { return _parser; } }

        public int Times
        {
            get { return times_; }
            set
            {
                times_ = value;
                TimesFlag_ = true;
            }
        }

        public void WriteTo(CodedOutputStream output)
        {
            if (TimesFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(Times);
            }
        }

        public int CalculateSize()
        {
            int num = 0;
            if (TimesFlag_)
            {
                // The tag takes one byte plus the varint. Times 10 costs 2 bytes, while a negative
                // value costs 11.
                num += 1 + CodedOutputStream.ComputeInt32Size(Times);
            }
            return num;
        }

        public void MergeFrom(CodedInputStream input)
        {
            uint num;
            while ((num = input.ReadTag()) != 0U)
            {
                // Only tag 8 (field 1, varint) is read; if it appears twice, the later value
                // replaces the earlier one.
                if (num == 8U)
                {
                    Times = input.ReadInt32();
                    TimesFlag_ = true;
                }
                else
                {
                    input.SkipLastField();
                }
            }
        }
    }
}
