/*
 * Holds one optional 64-bit timestamp as protobuf field 1. It is written only after TimeStamp has
 * been set or parsed, as recorded in TimeStampFlag_.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
    public sealed class AckServiceTime : IMessage
    {
        public bool TimeStampFlag_;
        private long timeStamp_;
        private static readonly MessageParser<AckServiceTime> _parser = new MessageParser<AckServiceTime>(() => new AckServiceTime());

        public static MessageParser<AckServiceTime> Parser { get { return _parser; } }

        public long TimeStamp
        {
            get { return timeStamp_; }
            set
            {
                timeStamp_ = value;
                TimeStampFlag_ = true;
            }
        }

        public void WriteTo(CodedOutputStream output)
        {
            if (TimeStampFlag_)
            {
                // Field 1 varint tag. WriteInt64 uses a plain varint, so a negative value takes 10
                // bytes and a value below 128 takes 1.
                output.WriteRawTag(8);
                output.WriteInt64(TimeStamp);
            }
        }

        public int CalculateSize()
        {
            int num = 0;
            if (TimeStampFlag_)
            {
                // The 1 is the tag byte. A stamp of 1,000,000,000,000 needs 40 bits and so a
                // 6-byte varint, making the field cost 7.
                num += 1 + CodedOutputStream.ComputeInt64Size(TimeStamp);
            }
            return num;
        }

        public void MergeFrom(CodedInputStream input)
        {
            uint num;
            while ((num = input.ReadTag()) != 0U)
            {
                if (num == 8U)
                {
                    TimeStamp = input.ReadInt64();
                    TimeStampFlag_ = true;
                }
                else
                {
                    input.SkipLastField();
                }
            }
        }
    }
}
