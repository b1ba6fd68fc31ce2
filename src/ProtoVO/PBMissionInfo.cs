/*
 * Protobuf message holding a task config id and a value as int32 fields 1 and 2, and an IsGet bool
 * as field 3 (tags 8, 16 and 24). Setters and MergeFrom raise a per-field presence flag. WriteTo
 * and CalculateSize use these flags to decide which fields to emit.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

    namespace ProtoVO
    {
    public sealed class PBMissionInfo : IMessage {
        public bool TaskConfigIdFlag_;
        private int taskConfigId_;
        public bool ValueFlag_;
        private int value_;
        /// <summary>
        /// Presence flag for IsGet; with it set, even false is written as a zero byte.
        /// </summary>
        public bool IsGetFlag_;
        private bool isGet_;
        public static MessageParser<PBMissionInfo> Parser {
            get { return _parser; }
        }
        public int TaskConfigId {
            get { return taskConfigId_; }
            set { taskConfigId_ = value; TaskConfigIdFlag_ = true; }
        }
        public int Value {
            get { return value_; }
            set { value_ = value; ValueFlag_ = true; }
        }
        public bool IsGet {
            get { return isGet_; }
            set { isGet_ = value; IsGetFlag_ = true; }
        }
        public void WriteTo(CodedOutputStream output) {
            if (TaskConfigIdFlag_) {
                output.WriteRawTag(8);
                output.WriteInt32(TaskConfigId);
            }
            if (ValueFlag_) {
                output.WriteRawTag(16);
                output.WriteInt32(Value);
            }
            if (IsGetFlag_) {
                output.WriteRawTag(24);
                output.WriteBool(IsGet);
            }
        }
        public int CalculateSize() {
            int size = 0;
            if (TaskConfigIdFlag_) {
                size += 1 + CodedOutputStream.ComputeInt32Size(TaskConfigId);
            }
            if (ValueFlag_) {
                size += 1 + CodedOutputStream.ComputeInt32Size(Value);
            }
            if (IsGetFlag_) {
                // A bool is one tag byte plus one varint byte (0 or 1), so it adds a fixed 2 with
                // no size call.
                size += 1 + 1;
            }
            return size;
        }
        public void MergeFrom (CodedInputStream input) {
            uint tag;
            // Reads until ReadTag returns 0 at end of input, and the last occurrence of a field
            // wins.
            while ((tag = input.ReadTag()) != 0u) {
                switch(tag) {
                    case 8: {
                        TaskConfigId = input.ReadInt32();
                        TaskConfigIdFlag_ = true;
                        break;
                    }
                    case 16: {
                        Value = input.ReadInt32();
                        ValueFlag_ = true;
                        break;
                    }
                    case 24: {
                        IsGet = input.ReadBool();
                        IsGetFlag_ = true;
                        break;
                    }
                    // Fields with other tags are skipped, and their content is not kept.
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
        private static readonly MessageParser<PBMissionInfo> _parser = new MessageParser<PBMissionInfo>(() => new PBMissionInfo());
    }
}
