/*
 * Protobuf request holding two int32 fields, Type (field 1, tag 8) and TaskConfigId (field 2, tag
 * 16). Each has a presence flag raised by its setter or by MergeFrom. WriteTo and CalculateSize
 * send only the flagged fields, so assigning 0 sends a zero, while never assigning sends nothing.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

    namespace ProtoVO
    {
    public sealed class ReqGetNewbieTaskReward : IMessage {
        public bool TypeFlag_;
        private int type_;
        public bool TaskConfigIdFlag_;
        private int taskConfigId_;
        public static MessageParser<ReqGetNewbieTaskReward> Parser {
            get { return _parser; }
        }
        public int Type {
            get { return type_; }
            set { type_ = value; TypeFlag_ = true; }
        }
        public int TaskConfigId {
            get { return taskConfigId_; }
            set { taskConfigId_ = value; TaskConfigIdFlag_ = true; }
        }
        /// <summary>
        /// Writes in field-number order, and what it writes must agree with CalculateSize.
        /// </summary>
        public void WriteTo(CodedOutputStream output) {
            if (TypeFlag_) {
                output.WriteRawTag(8);
                output.WriteInt32(Type);
            }
            if (TaskConfigIdFlag_) {
                output.WriteRawTag(16);
                output.WriteInt32(TaskConfigId);
            }
        }
        public int CalculateSize() {
            int size = 0;
            if (TypeFlag_) {
                // Example: Type = 1 and TaskConfigId = 5000 give (1+1) + (1+2) = 5 bytes, since
                // 5000 fits in two varint bytes.
                size += 1 + CodedOutputStream.ComputeInt32Size(Type);
            }
            if (TaskConfigIdFlag_) {
                size += 1 + CodedOutputStream.ComputeInt32Size(TaskConfigId);
            }
            return size;
        }
        public void MergeFrom (CodedInputStream input) {
            uint tag;
            // Reads until ReadTag yields 0, and the last occurrence of a field wins.
            while ((tag = input.ReadTag()) != 0u) {
                switch(tag) {
                    case 8: {
                        Type = input.ReadInt32();
                        TypeFlag_ = true;
                        break;
                    }
                    case 16: {
                        TaskConfigId = input.ReadInt32();
                        TaskConfigIdFlag_ = true;
                        break;
                    }
                    // Tags other than 8 and 16 are skipped and lost.
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
        private static readonly MessageParser<ReqGetNewbieTaskReward> _parser = new MessageParser<ReqGetNewbieTaskReward>(() => new ReqGetNewbieTaskReward());
    }
}
