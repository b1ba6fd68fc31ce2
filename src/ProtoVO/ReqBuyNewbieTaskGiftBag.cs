/*
 * Protobuf request holding two int32 fields, Type (field 1, tag 8) and GiftId (field 2, tag 16).
 * Each has a presence flag raised by its setter or by MergeFrom. WriteTo and CalculateSize include
 * only flagged fields, so a field never assigned is missing from the bytes, not sent as 0.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

    namespace ProtoVO
    {
    public sealed class ReqBuyNewbieTaskGiftBag : IMessage {
        public bool TypeFlag_;
        private int type_;
        public bool GiftIdFlag_;
        private int giftId_;
        public static MessageParser<ReqBuyNewbieTaskGiftBag> Parser {
            get { return _parser; }
        }
        public int Type {
            get { return type_; }
            set { type_ = value; TypeFlag_ = true; }
        }
        public int GiftId {
            get { return giftId_; }
            set { giftId_ = value; GiftIdFlag_ = true; }
        }
        /// <summary>
        /// Type is written before GiftId, in field-number order. The fields written must match what
        /// CalculateSize counts.
        /// </summary>
        public void WriteTo(CodedOutputStream output) {
            if (TypeFlag_) {
                output.WriteRawTag(8);
                output.WriteInt32(Type);
            }
            if (GiftIdFlag_) {
                output.WriteRawTag(16);
                output.WriteInt32(GiftId);
            }
        }
        public int CalculateSize() {
            int size = 0;
            if (TypeFlag_) {
                // Example: Type = 1 and GiftId = 1001 give (1+1) + (1+2) = 5 bytes, since 1001
                // needs two varint bytes.
                size += 1 + CodedOutputStream.ComputeInt32Size(Type);
            }
            if (GiftIdFlag_) {
                size += 1 + CodedOutputStream.ComputeInt32Size(GiftId);
            }
            return size;
        }
        public void MergeFrom (CodedInputStream input) {
            uint tag;
            // Loops until ReadTag returns 0 at end of input, and a repeated field keeps its last
            // value.
            while ((tag = input.ReadTag()) != 0u) {
                switch(tag) {
                    case 8: {
                        Type = input.ReadInt32();
                        TypeFlag_ = true;
                        break;
                    }
                    case 16: {
                        GiftId = input.ReadInt32();
                        GiftIdFlag_ = true;
                        break;
                    }
                    // Other tags are skipped, so unknown fields are dropped.
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
        private static readonly MessageParser<ReqBuyNewbieTaskGiftBag> _parser = new MessageParser<ReqBuyNewbieTaskGiftBag>(() => new ReqBuyNewbieTaskGiftBag());
    }
}
