/*
 * Message carrying one bool, Success, in field 1, written only when its public presence flag is
 * set. Assigning Success sets the flag, so even false is sent. Clearing SuccessFlag_ by hand
 * leaves the field out whatever the value. MergeFrom fills the property from tag 8 and skips all
 * other tags.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using sc = global::System.Collections;
using prt = global::System;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

    /// <summary>
    /// AckGetSocialReward.
    /// </summary>
    public sealed class AckGetSocialReward : pb::IMessage {
        private static readonly pb::MessageParser<AckGetSocialReward> _parser = new pb::MessageParser<AckGetSocialReward>(() => new AckGetSocialReward());
        public static pb::MessageParser<AckGetSocialReward> Parser { get { return _parser; } }

        /// <summary>
        /// Presence flag tested by WriteTo and CalculateSize. It is public, so callers can force
        /// the field to be sent or suppress it without touching the value.
        /// </summary>
        public bool SuccessFlag_;

        private bool success_;
        public bool Success {
            get { return success_; }
            set {
                success_ = value;
                SuccessFlag_ = true;
            }
        }

        public void WriteTo(pb::CodedOutputStream output) {
            if (SuccessFlag_) {
                output.WriteRawTag(8);
                output.WriteBool(Success);
            }
        }

        public int CalculateSize() {
            var size = 0;
            if (SuccessFlag_) {
                // Tag 8 (field 1, varint) takes one byte and a bool varint takes one byte, so the
                // field always costs 2 bytes.
                size += 1 + 1;
            }
            return size;
        }

        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        Success = input.ReadBool();
                        SuccessFlag_ = true;
                        continue;
                }
            }
        }
    }
}
