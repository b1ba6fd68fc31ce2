/*
 * Protobuf message with no fields: WriteTo emits nothing, CalculateSize returns 0, and MergeFrom
 * discards all input.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

    namespace ProtoVO
    {
    public sealed class ReqReferralUsersInfo : IMessage {
        public static MessageParser<ReqReferralUsersInfo> Parser {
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
                    // With no known tags, each field is skipped until ReadTag returns 0 at end of
                    // input.
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
        private static readonly MessageParser<ReqReferralUsersInfo> _parser = new MessageParser<ReqReferralUsersInfo>(() => new ReqReferralUsersInfo());
    }
}
