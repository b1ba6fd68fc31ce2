/*
 * Protobuf request holding two int32 fields, Type (field 1, tag 8) and IntegralConfigId (field 2,
 * tag 16). Setters and MergeFrom raise a presence flag for each field. WriteTo and CalculateSize
 * use those flags to pick what to send, so an unset field is absent and not written as 0.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

    namespace ProtoVO
    {
    public sealed class ReqGetNewbieIntegralReward : IMessage {
        public bool TypeFlag_;
        private int type_;
        public bool IntegralConfigIdFlag_;
        private int integralConfigId_;
        public static MessageParser<ReqGetNewbieIntegralReward> Parser {
            get { return _parser; }
        }
        public int Type {
            get { return type_; }
            set { type_ = value; TypeFlag_ = true; }
        }
        public int IntegralConfigId {
            get { return integralConfigId_; }
            set { integralConfigId_ = value; IntegralConfigIdFlag_ = true; }
        }
        /// <summary>
        /// Fields are written in field-number order, and each branch here must match its branch in
        /// CalculateSize.
        /// </summary>
        public void WriteTo(CodedOutputStream output) {
            if (TypeFlag_) {
                output.WriteRawTag(8);
                output.WriteInt32(Type);
            }
            if (IntegralConfigIdFlag_) {
                output.WriteRawTag(16);
                output.WriteInt32(IntegralConfigId);
            }
        }
        public int CalculateSize() {
            int size = 0;
            if (TypeFlag_) {
                // Example: Type = 2 and IntegralConfigId = 200 give (1+1) + (1+2) = 5 bytes; a
                // negative int32 would take 10 varint bytes.
                size += 1 + CodedOutputStream.ComputeInt32Size(Type);
            }
            if (IntegralConfigIdFlag_) {
                size += 1 + CodedOutputStream.ComputeInt32Size(IntegralConfigId);
            }
            return size;
        }
        public void MergeFrom (CodedInputStream input) {
            uint tag;
            // ReadTag returns 0 at end of input, which ends the loop. A field seen twice keeps its
            // last value.
            while ((tag = input.ReadTag()) != 0u) {
                switch(tag) {
                    case 8: {
                        Type = input.ReadInt32();
                        TypeFlag_ = true;
                        break;
                    }
                    case 16: {
                        IntegralConfigId = input.ReadInt32();
                        IntegralConfigIdFlag_ = true;
                        break;
                    }
                    // Unknown fields are skipped and not preserved.
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
        private static readonly MessageParser<ReqGetNewbieIntegralReward> _parser = new MessageParser<ReqGetNewbieIntegralReward>(() => new ReqGetNewbieIntegralReward());
    }
}
