/*
 * Protobuf request carrying one int32 PayId as field 1 (tag 8). It is written only when the setter
 * or MergeFrom has raised PayIdFlag_.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

    namespace ProtoVO
    {
    public sealed class ReqPayTest : IMessage {
        public bool PayIdFlag_;
        private int payId_;
        public static MessageParser<ReqPayTest> Parser {
            get { return _parser; }
        }
        public int PayId {
            get { return payId_; }
            set { payId_ = value; PayIdFlag_ = true; }
        }
        public void WriteTo(CodedOutputStream output) {
            if (PayIdFlag_) {
                output.WriteRawTag(8);
                output.WriteInt32(PayId);
            }
        }
        public int CalculateSize() {
            int size = 0;
            if (PayIdFlag_) {
                // Example: PayId = 130 is the varint 82 01, so this counts 1 + 2 = 3 bytes.
                size += 1 + CodedOutputStream.ComputeInt32Size(PayId);
            }
            return size;
        }
        public void MergeFrom (CodedInputStream input) {
            uint tag;
            // Loops until ReadTag returns 0, and the last PayId read is kept.
            while ((tag = input.ReadTag()) != 0u) {
                switch(tag) {
                    case 8: {
                        PayId = input.ReadInt32();
                        PayIdFlag_ = true;
                        break;
                    }
                    // Unknown fields are skipped and not stored.
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
        private static readonly MessageParser<ReqPayTest> _parser = new MessageParser<ReqPayTest>(() => new ReqPayTest());
    }
}
