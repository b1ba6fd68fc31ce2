/*
 * Protobuf message carrying one int32 Code as field 1 (tag 8), which is written only after the
 * setter or MergeFrom has raised its presence flag.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

    namespace ProtoVO
    {
    public sealed class AckReferralCode : IMessage {
        public bool CodeFlag_;
        private int code_;
        public static MessageParser<AckReferralCode> Parser {
            get { return _parser; }
        }
        public int Code {
            get { return code_; }
            set { code_ = value; CodeFlag_ = true; }
        }
        public void WriteTo(CodedOutputStream output) {
            if (CodeFlag_) {
                output.WriteRawTag(8);
                output.WriteInt32(Code);
            }
        }
        public int CalculateSize() {
            int size = 0;
            if (CodeFlag_) {
                // Example: Code = 1 adds one tag byte and one varint byte, for 2. Code = 0 with
                // the flag set also counts 2 bytes, and an unset flag counts nothing.
                size += 1 + CodedOutputStream.ComputeInt32Size(Code);
            }
            return size;
        }
        public void MergeFrom (CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0u) {
                switch(tag) {
                    case 8: {
                        Code = input.ReadInt32();
                        CodeFlag_ = true;
                        break;
                    }
                    // Unrecognized fields are skipped and dropped.
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
        private static readonly MessageParser<AckReferralCode> _parser = new MessageParser<AckReferralCode>(() => new AckReferralCode());
    }
}
