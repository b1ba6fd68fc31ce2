/*
 * Protobuf message with no fields: it writes no bytes, reports size 0, and its MergeFrom skips
 * every field it reads.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

    namespace ProtoVO
    {
    public sealed class ReqReferralStatus : IMessage {
        public static MessageParser<ReqReferralStatus> Parser {
            get { return _parser; }
        }
        public void WriteTo(CodedOutputStream output) {
        }
        public int CalculateSize() {
            int size = 0;
            return size;
        }
        public void MergeFrom (CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0u) {
                switch(tag) {
                    // Every tag is unknown here, so the whole input is skipped until ReadTag
                    // returns 0.
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
        private static readonly MessageParser<ReqReferralStatus> _parser = new MessageParser<ReqReferralStatus>(() => new ReqReferralStatus());
    }
}
