/*
 * Holds one optional int32, the received sequence number, as protobuf field 1. The setter records
 * presence in a public flag. WriteTo, CalculateSize and MergeFrom each read or set that flag, so
 * an unset field is neither written nor counted.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
    public sealed class AckHeart : IMessage
    {
        /// <summary>
        /// Presence marker. It stays false until RecvSequenceNo is set or parsed, and only then is
        /// field 1 serialized, even when the value is 0.
        /// </summary>
        public bool RecvSequenceNoFlag_;
        private int recvSequenceNo_;
        private static readonly MessageParser<AckHeart> _parser = new MessageParser<AckHeart>(() => new AckHeart());

        public static MessageParser<AckHeart> Parser { get { return _parser; } }

        public int RecvSequenceNo
        {
            get { return recvSequenceNo_; }
            set
            {
                recvSequenceNo_ = value;
                RecvSequenceNoFlag_ = true;
            }
        }

        public void WriteTo(CodedOutputStream output)
        {
            if (RecvSequenceNoFlag_)
            {
                // Tag 8 is field 1 with wire type 0 (varint): 1 << 3 | 0.
                output.WriteRawTag(8);
                output.WriteInt32(RecvSequenceNo);
            }
        }

        public int CalculateSize()
        {
            int num = 0;
            if (RecvSequenceNoFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(RecvSequenceNo);
            }
            return num;
        }

        public void MergeFrom(CodedInputStream input)
        {
            uint num;
            // ReadTag returns 0 at the end of input, which ends the loop; fields with other tags
            // are skipped rather than rejected.
            while ((num = input.ReadTag()) != 0U)
            {
                if (num == 8U)
                {
                    RecvSequenceNo = input.ReadInt32();
                    RecvSequenceNoFlag_ = true;
                }
                else
                {
                    input.SkipLastField();
                }
            }
        }
    }
}
