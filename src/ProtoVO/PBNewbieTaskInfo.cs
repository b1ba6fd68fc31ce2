/*
 * Protobuf message for one task group: an int32 TaskType (field 1), a list of nested PBMissionInfo
 * entries (field 2), an IsBuy bool (field 3) and an int32 LastBuyTimes (field 4). Setters, the
 * Mission getter and MergeFrom raise per-field presence flags. WriteTo and CalculateSize emit only
 * the flagged fields. Each mission is encoded through the static codec, which relies on
 * PBMissionInfo's parser.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

    namespace ProtoVO
    {
    public sealed class PBNewbieTaskInfo : IMessage {
        public bool TaskTypeFlag_;
        private int taskType_;
        private readonly RepeatedField<PBMissionInfo> mission_ = new RepeatedField<PBMissionInfo>();
        public bool MissionFlag_;
        public bool IsBuyFlag_;
        private bool isBuy_;
        public bool LastBuyTimesFlag_;
        private int lastBuyTimes_;
        public static MessageParser<PBNewbieTaskInfo> Parser {
            get { return _parser; }
        }
        public int TaskType {
            get { return taskType_; }
            set { taskType_ = value; TaskTypeFlag_ = true; }
        }
        /// <summary>
        /// Reading this getter raises MissionFlag_ even if no item is added; an empty list then
        /// still writes nothing.
        /// </summary>
        public RepeatedField<PBMissionInfo> Mission {
            get { 
                MissionFlag_ = true;
                return mission_; 
            }
        }
        public bool IsBuy {
            get { return isBuy_; }
            set { isBuy_ = value; IsBuyFlag_ = true; }
        }
        public int LastBuyTimes {
            get { return lastBuyTimes_; }
            set { lastBuyTimes_ = value; LastBuyTimesFlag_ = true; }
        }
        public void WriteTo(CodedOutputStream output) {
            if (TaskTypeFlag_) {
                output.WriteRawTag(8);
                output.WriteInt32(TaskType);
            }
            if (MissionFlag_) {
                // Each mission is written as its own tag 18 record (field 2, length-delimited): a
                // length prefix followed by the mission's bytes.
                mission_.WriteTo(output, _repeated_mission_codec);
            }
            if (IsBuyFlag_) {
                output.WriteRawTag(24);
                output.WriteBool(IsBuy);
            }
            if (LastBuyTimesFlag_) {
                output.WriteRawTag(32);
                output.WriteInt32(LastBuyTimes);
            }
        }
        public int CalculateSize() {
            int size = 0;
            if (TaskTypeFlag_) {
                size += 1 + CodedOutputStream.ComputeInt32Size(TaskType);
            }
            if (MissionFlag_) {
                // For the missions the codec counts the tag, the length prefix and the nested
                // size. Example: one mission with only TaskConfigId = 5 is 2 bytes inside, so 1 +
                // 1 + 2 = 4.
                size += mission_.CalculateSize(_repeated_mission_codec);
            }
            if (IsBuyFlag_) {
                // A bool costs a tag byte plus one value byte.
                size += 1 + 1;
            }
            if (LastBuyTimesFlag_) {
                size += 1 + CodedOutputStream.ComputeInt32Size(LastBuyTimes);
            }
            return size;
        }
        public void MergeFrom (CodedInputStream input) {
            uint tag;
            // Lists are appended to and scalars overwritten, so merging twice doubles the
            // missions.
            while ((tag = input.ReadTag()) != 0u) {
                switch(tag) {
                    case 8: {
                        TaskType = input.ReadInt32();
                        TaskTypeFlag_ = true;
                        break;
                    }
                    // Tag 18 is field 2 with the length-delimited wire type, and each occurrence
                    // adds one parsed PBMissionInfo.
                    case 18: {
                        mission_.AddEntriesFrom(input, _repeated_mission_codec);
                        MissionFlag_ = true;
                        break;
                    }
                    case 24: {
                        IsBuy = input.ReadBool();
                        IsBuyFlag_ = true;
                        break;
                    }
                    case 32: {
                        LastBuyTimes = input.ReadInt32();
                        LastBuyTimesFlag_ = true;
                        break;
                    }
                    // Unknown fields are skipped and not retained.
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
        private static readonly MessageParser<PBNewbieTaskInfo> _parser = new MessageParser<PBNewbieTaskInfo>(() => new PBNewbieTaskInfo());
        /// <summary>
        /// Tag 18 here has to match the tag MergeFrom switches on, or missions would be written
        /// under one tag and parsed under another.
        /// </summary>
        private static readonly FieldCodec<PBMissionInfo> _repeated_mission_codec = FieldCodec.ForMessage(18, PBMissionInfo.Parser);
    }
}
