/*
 * Holds two int32 values as a protobuf request message with explicit presence flags. The setters
 * raise the flags. WriteTo and CalculateSize then emit the flagged values as varints under tags 8
 * and 16, and MergeFrom reads them back and skips any other tag.
 */
using pb = global::Google.Protobuf;
namespace ProtoVO {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class ReqBraveRealmChoiceVote : pb::IMessage {
        /// <summary>
        /// Public. A State set to 0 is still sent, because presence depends on this flag and not on
        /// the value.
        /// </summary>
        public bool StateFlag_;
        private int state_;

        public static pb::MessageParser<ReqBraveRealmChoiceVote> Parser { get { return _parser; } }

        public int State {
            get { return state_; }
            set {
                state_ = value;
                StateFlag_ = true;
            }
        }

        private static readonly pb::MessageParser<ReqBraveRealmChoiceVote> _parser = new pb::MessageParser<ReqBraveRealmChoiceVote>(() => new ReqBraveRealmChoiceVote());
        public bool ConfigIdFlag_;
        private int configId_;

        public int ConfigId {
            get { return configId_; }
            set {
                configId_ = value;
                ConfigIdFlag_ = true;
            }
        }

        /// <summary>
        /// Fields go out in number order: State as field 1 (tag 8), then ConfigId as field 2 (tag
        /// 16).
        /// </summary>
        public void WriteTo(pb::CodedOutputStream output) {
            if (StateFlag_) {
                output.WriteRawTag(8);
                output.WriteInt32(State);
            }
            if (ConfigIdFlag_) {
                output.WriteRawTag(16);
                output.WriteInt32(ConfigId);
            }
        }

        /// <summary>
        /// For example, State 1 and ConfigId 1001 give (1+1) + (1+2) = 5 bytes, and 0 when neither
        /// was set.
        /// </summary>
        public int CalculateSize() {
            int size = 0;
            if (StateFlag_) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(State);
            }
            if (ConfigIdFlag_) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
            }
            return size;
        }

        /// <summary>
        /// Reads until ReadTag returns 0. An unknown tag is skipped, and a repeated known tag keeps
        /// its last value.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                        State = input.ReadInt32();
                        StateFlag_ = true;
                        break;
                    }
                    case 16: {
                        ConfigId = input.ReadInt32();
                        ConfigIdFlag_ = true;
                        break;
                    }
                }
            }
        }
    }
}
