/*
 * Protobuf message carrying one int32 Status as field 1 (tag 8), which is serialized only after
 * the setter or MergeFrom has raised its presence flag.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

    namespace ProtoVO
    {
    public sealed class AckReferralStatus : IMessage {
        public bool StatusFlag_;
        private int status_;
        public static MessageParser<AckReferralStatus> Parser {
            get { return _parser; }
        }
        public int Status {
            get { return status_; }
            set { status_ = value; StatusFlag_ = true; }
        }
        public void WriteTo(CodedOutputStream output) {
            if (StatusFlag_) {
                output.WriteRawTag(8);
                output.WriteInt32(Status);
            }
        }
        public int CalculateSize() {
            int size = 0;
            if (StatusFlag_) {
                // Example: Status = 2 counts 1 + 1 = 2 bytes, and a negative Status counts 1 + 10
                // because negative int32 varints are sign-extended to 64 bits.
                size += 1 + CodedOutputStream.ComputeInt32Size(Status);
            }
            return size;
        }
        public void MergeFrom (CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0u) {
                switch(tag) {
                    case 8: {
                        Status = input.ReadInt32();
                        StatusFlag_ = true;
                        break;
                    }
                    // Fields other than tag 8 are skipped and not kept.
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
        private static readonly MessageParser<AckReferralStatus> _parser = new MessageParser<AckReferralStatus>(() => new AckReferralStatus());
    }
}
