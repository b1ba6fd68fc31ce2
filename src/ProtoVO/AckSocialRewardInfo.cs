/*
 * Message holding a list of int32 values in field 1, written in packed form under tag 10. The list
 * is created once and never replaced. Its getter sets the presence flag, so merely reading
 * RewardType, even just to inspect it, marks the field for writing. Parsing appends to the
 * existing list rather than replacing it.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using sc = global::System.Collections;
using prt = global::System;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

    /// <summary>
    /// AckSocialRewardInfo.
    /// </summary>
    public sealed class AckSocialRewardInfo : pb::IMessage {
        private static readonly pb::MessageParser<AckSocialRewardInfo> _parser = new pb::MessageParser<AckSocialRewardInfo>(() => new AckSocialRewardInfo());
        public static pb::MessageParser<AckSocialRewardInfo> Parser { get { return _parser; } }

        /// <summary>
        /// Tag 10 is field 1 with wire type 2, so the codec writes all values as one
        /// length-prefixed packed block.
        /// </summary>
        private static readonly pb::FieldCodec<int> _repeated_rewardType_codec = pb::FieldCodec.ForInt32(10);
        private readonly pbc::RepeatedField<int> rewardType_ = new pbc::RepeatedField<int>();
        public pbc::RepeatedField<int> RewardType {
            get { RewardTypeFlag_ = true; return rewardType_; }
        }

        public bool RewardTypeFlag_;

        public void WriteTo(pb::CodedOutputStream output) {
            if (RewardTypeFlag_) {
                rewardType_.WriteTo(output, _repeated_rewardType_codec);
            }
        }

        public int CalculateSize() {
            var size = 0;
            if (RewardTypeFlag_) {
                size += rewardType_.CalculateSize(_repeated_rewardType_codec);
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
                    case 10:
                    // Tag 8 is the same field sent as a single unpacked varint. AddEntriesFrom
                    // reads either form, so both encodings land in the same list.
                    case 8: {
                        rewardType_.AddEntriesFrom(input, _repeated_rewardType_codec);
                        RewardTypeFlag_ = true;
                        continue;
                    }
                }
            }
        }
    }
}
