/*
 * Message with one int32, Type, in field 1, sent as a varint under tag 8. The setter marks the
 * field present, so every assigned value, including 0, is sent. The public TypeFlag_ can be
 * cleared to leave the field out. MergeFrom replaces Type with each tag-8 value and skips other
 * fields.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using sc = global::System.Collections;
using prt = global::System;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

    /// <summary>
    /// ReqGetSocialReward.
    /// </summary>
    public sealed class ReqGetSocialReward : pb::IMessage {
        private static readonly pb::MessageParser<ReqGetSocialReward> _parser = new pb::MessageParser<ReqGetSocialReward>(() => new ReqGetSocialReward());
        public static pb::MessageParser<ReqGetSocialReward> Parser { get { return _parser; } }

        public bool TypeFlag_;

        private int type_;
        public int Type {
            get { return type_; }
            set {
                type_ = value;
                TypeFlag_ = true;
            }
        }

        public void WriteTo(pb::CodedOutputStream output) {
            if (TypeFlag_) {
                output.WriteRawTag(8);
                output.WriteInt32(Type);
            }
        }

        public int CalculateSize() {
            var size = 0;
            if (TypeFlag_) {
                // Tag byte plus varint size. Type 1 costs 2 bytes and Type 128 costs 3. A negative
                // Type costs 11 because int32 varints are sign-extended to 64 bits.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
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
                        Type = input.ReadInt32();
                        TypeFlag_ = true;
                        continue;
                }
            }
        }
    }
}
