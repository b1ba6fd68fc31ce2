/*
 * Protobuf message holding three int32 fields, Day, Process and RewardState, as fields 1 to 3
 * (tags 8, 16 and 24). Each field has a presence flag raised by its setter or by MergeFrom.
 * WriteTo and CalculateSize include only the flagged fields, so an unset field is absent from the
 * bytes and reads back as 0 without a flag.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

    namespace ProtoVO
    {
    public sealed class PBDayRechargeInfo : IMessage {
        public bool DayFlag_;
        private int day_;
        public bool ProcessFlag_;
        private int process_;
        public bool RewardStateFlag_;
        private int rewardState_;
        public static MessageParser<PBDayRechargeInfo> Parser {
            get { return _parser; }
        }
        public int Day {
            get { return day_; }
            set { day_ = value; DayFlag_ = true; }
        }
        public int Process {
            get { return process_; }
            set { process_ = value; ProcessFlag_ = true; }
        }
        public int RewardState {
            get { return rewardState_; }
            set { rewardState_ = value; RewardStateFlag_ = true; }
        }
        /// <summary>
        /// Fields go out in field-number order, and the set of fields written must match what
        /// CalculateSize counts.
        /// </summary>
        public void WriteTo(CodedOutputStream output) {
            if (DayFlag_) {
                output.WriteRawTag(8);
                output.WriteInt32(Day);
            }
            if (ProcessFlag_) {
                output.WriteRawTag(16);
                output.WriteInt32(Process);
            }
            if (RewardStateFlag_) {
                output.WriteRawTag(24);
                output.WriteInt32(RewardState);
            }
        }
        public int CalculateSize() {
            int size = 0;
            if (DayFlag_) {
                // Example: Day = 7, Process = 150 and RewardState = 1 give (1+1) + (1+2) + (1+1) =
                // 7 bytes, because 150 needs two varint bytes.
                size += 1 + CodedOutputStream.ComputeInt32Size(Day);
            }
            if (ProcessFlag_) {
                size += 1 + CodedOutputStream.ComputeInt32Size(Process);
            }
            if (RewardStateFlag_) {
                size += 1 + CodedOutputStream.ComputeInt32Size(RewardState);
            }
            return size;
        }
        public void MergeFrom (CodedInputStream input) {
            uint tag;
            // A tag of 0 from ReadTag ends the loop. A field repeated in the input keeps its last
            // value.
            while ((tag = input.ReadTag()) != 0u) {
                switch(tag) {
                    case 8: {
                        Day = input.ReadInt32();
                        DayFlag_ = true;
                        break;
                    }
                    case 16: {
                        Process = input.ReadInt32();
                        ProcessFlag_ = true;
                        break;
                    }
                    case 24: {
                        RewardState = input.ReadInt32();
                        RewardStateFlag_ = true;
                        break;
                    }
                    // Unknown tags are skipped, and their data is discarded.
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
        private static readonly MessageParser<PBDayRechargeInfo> _parser = new MessageParser<PBDayRechargeInfo>(() => new PBDayRechargeInfo());
    }
}
