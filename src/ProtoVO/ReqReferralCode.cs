/*
 * Protobuf request carrying one string ReferralCode as field 1 (tag 10, length-delimited). It is
 * sent only once the setter or MergeFrom has raised its presence flag.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

    namespace ProtoVO
    {
    public sealed class ReqReferralCode : IMessage {
        public bool ReferralCodeFlag_;
        private string referralCode_ = "";
        public static MessageParser<ReqReferralCode> Parser {
            get { return _parser; }
        }
        public string ReferralCode {
            get { return referralCode_; }
            // CheckNotNull throws on null, so the field never holds null and the flag stays
            // unchanged on failure.
            set { referralCode_ = ProtoPreconditions.CheckNotNull(value, "value"); ReferralCodeFlag_ = true; }
        }
        public void WriteTo(CodedOutputStream output) {
            if (ReferralCodeFlag_) {
                output.WriteRawTag(10);
                output.WriteString(ReferralCode);
            }
        }
        public int CalculateSize() {
            int size = 0;
            if (ReferralCodeFlag_) {
                // ComputeStringSize counts the length prefix plus the UTF-8 bytes. Example: "ABC"
                // is 1 length byte + 3 bytes, plus the tag byte, for 5.
                size += 1 + CodedOutputStream.ComputeStringSize(ReferralCode);
            }
            return size;
        }
        public void MergeFrom (CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0u) {
                switch(tag) {
                    // Tag 10 is field 1 with wire type 2, which is a length-prefixed UTF-8 string.
                    case 10: {
                        ReferralCode = input.ReadString();
                        ReferralCodeFlag_ = true;
                        break;
                    }
                    // Other fields are skipped and discarded.
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
        private static readonly MessageParser<ReqReferralCode> _parser = new MessageParser<ReqReferralCode>(() => new ReqReferralCode());
    }
}
