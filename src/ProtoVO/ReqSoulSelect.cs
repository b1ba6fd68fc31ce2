/*
 * Message with one int32, ConfigId, sent as field 1 under varint tag 8. Assignment sets the public
 * ConfigIdFlag_, and that flag alone makes WriteTo and CalculateSize include the field, so a
 * ConfigId of 0 is still written once assigned. MergeFrom takes each tag-8 value in turn, so the
 * last one wins, and skips every other tag.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using sc = global::System.Collections;
using prt = global::System;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

    /// <summary>
    /// ReqSoulSelect.
    /// </summary>
    public sealed class ReqSoulSelect : pb::IMessage {
        private static readonly pb::MessageParser<ReqSoulSelect> _parser = new pb::MessageParser<ReqSoulSelect>(() => new ReqSoulSelect());
        public static pb::MessageParser<ReqSoulSelect> Parser { get { return _parser; } }

        public bool ConfigIdFlag_;

        private int configId_;
        public int ConfigId {
            get { return configId_; }
            set {
                configId_ = value;
                ConfigIdFlag_ = true;
            }
        }

        public void WriteTo(pb::CodedOutputStream output) {
            if (ConfigIdFlag_) {
                output.WriteRawTag(8);
                output.WriteInt32(ConfigId);
            }
        }

        public int CalculateSize() {
            var size = 0;
            if (ConfigIdFlag_) {
                // For example, ConfigId 1001 needs a 2-byte varint, so with the tag byte the field
                // is 3 bytes.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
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
                        ConfigId = input.ReadInt32();
                        ConfigIdFlag_ = true;
                        continue;
                }
            }
        }
    }
}
