/*
 * Serializes and parses a protobuf message holding a type, two 64-bit times, a list of int reward
 * config ids and a list of nested PBNewbieTaskInfo entries. Each field has a public presence flag
 * that its setter, its collection getter or MergeFrom raises. WriteTo and CalculateSize look only
 * at flagged fields, so a value left unset is omitted even if it is nonzero, and a parsed message
 * writes back the fields it received.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

    namespace ProtoVO
    {
    public sealed class AckNewbieTask : IMessage {
        /// <summary>
        /// Presence flag for Type; if it stays false, Type is left out of the output whatever its
        /// value.
        /// </summary>
        public bool TypeFlag_;
        private int type_;
        public bool OpenTimeFlag_;
        private long openTime_;
        public bool LastTimeFlag_;
        private long lastTime_;
        private readonly RepeatedField<int> gotRewardConfigId_ = new RepeatedField<int>();
        public bool GotRewardConfigIdFlag_;
        private readonly RepeatedField<PBNewbieTaskInfo> taskInfo_ = new RepeatedField<PBNewbieTaskInfo>();
        public bool TaskInfoFlag_;
        public static MessageParser<AckNewbieTask> Parser {
            get { return _parser; }
        }
        public int Type {
            get { return type_; }
            set { type_ = value; TypeFlag_ = true; }
        }
        public long OpenTime {
            get { return openTime_; }
            set { openTime_ = value; OpenTimeFlag_ = true; }
        }
        public long LastTime {
            get { return lastTime_; }
            set { lastTime_ = value; LastTimeFlag_ = true; }
        }
        /// <summary>
        /// Merely reading this getter raises the flag, even if nothing is added; an empty list
        /// still writes no bytes.
        /// </summary>
        public RepeatedField<int> GotRewardConfigId {
            get { 
                GotRewardConfigIdFlag_ = true;
                return gotRewardConfigId_; 
            }
        }
        public RepeatedField<PBNewbieTaskInfo> TaskInfo {
            get { 
                TaskInfoFlag_ = true;
                return taskInfo_; 
            }
        }
        /// <summary>
        /// Each raw tag is (field number &lt;&lt; 3) | wire type, so 8, 16 and 24 are fields 1 to 3
        /// as varints. The fields written here must match what CalculateSize counts.
        /// </summary>
        public void WriteTo(CodedOutputStream output) {
            if (TypeFlag_) {
                output.WriteRawTag(8);
                output.WriteInt32(Type);
            }
            if (OpenTimeFlag_) {
                output.WriteRawTag(16);
                output.WriteInt64(OpenTime);
            }
            if (LastTimeFlag_) {
                output.WriteRawTag(24);
                output.WriteInt64(LastTime);
            }
            if (GotRewardConfigIdFlag_) {
                // The codec tag 34 is field 4 with the length-delimited wire type, so the ints are
                // written packed into one record.
                gotRewardConfigId_.WriteTo(output, _repeated_gotRewardConfigId_codec);
            }
            if (TaskInfoFlag_) {
                taskInfo_.WriteTo(output, _repeated_taskInfo_codec);
            }
        }
        public int CalculateSize() {
            int size = 0;
            if (TypeFlag_) {
                // Every tag here is below 128 and takes one byte. Example: Type = 300 is the
                // varint AC 02, so this adds 1 + 2 = 3, and a negative Type takes a 10-byte
                // varint.
                size += 1 + CodedOutputStream.ComputeInt32Size(Type);
            }
            if (OpenTimeFlag_) {
                size += 1 + CodedOutputStream.ComputeInt64Size(OpenTime);
            }
            if (LastTimeFlag_) {
                size += 1 + CodedOutputStream.ComputeInt64Size(LastTime);
            }
            if (GotRewardConfigIdFlag_) {
                size += gotRewardConfigId_.CalculateSize(_repeated_gotRewardConfigId_codec);
            }
            if (TaskInfoFlag_) {
                size += taskInfo_.CalculateSize(_repeated_taskInfo_codec);
            }
            return size;
        }
        /// <summary>
        /// Reads until ReadTag returns 0 at end of input. Scalars take the last value seen, while
        /// lists are appended to, so merging into a used instance keeps its old items.
        /// </summary>
        public void MergeFrom (CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0u) {
                switch(tag) {
                    case 8: {
                        Type = input.ReadInt32();
                        TypeFlag_ = true;
                        break;
                    }
                    case 16: {
                        OpenTime = input.ReadInt64();
                        OpenTimeFlag_ = true;
                        break;
                    }
                    case 24: {
                        LastTime = input.ReadInt64();
                        LastTimeFlag_ = true;
                        break;
                    }
                    // Field 4 is accepted both packed (34) and as single varints (32).
                    case 34:
                    case 32: {
                        gotRewardConfigId_.AddEntriesFrom(input, _repeated_gotRewardConfigId_codec);
                        GotRewardConfigIdFlag_ = true;
                        break;
                    }
                    case 42: {
                        taskInfo_.AddEntriesFrom(input, _repeated_taskInfo_codec);
                        TaskInfoFlag_ = true;
                        break;
                    }
                    // Unknown fields are skipped and not kept, so they are lost if the message is
                    // written again.
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
        private static readonly MessageParser<AckNewbieTask> _parser = new MessageParser<AckNewbieTask>(() => new AckNewbieTask());
        private static readonly FieldCodec<int> _repeated_gotRewardConfigId_codec = FieldCodec.ForInt32(34);
        private static readonly FieldCodec<PBNewbieTaskInfo> _repeated_taskInfo_codec = FieldCodec.ForMessage(42, PBNewbieTaskInfo.Parser);
    }
}
