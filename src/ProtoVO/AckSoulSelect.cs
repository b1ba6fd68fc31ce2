/*
 * Message with one int32, Code, in field 1 under tag 8. Setting Code marks it present, so even 0
 * is written. CodeFlag_ is public and alone decides whether WriteTo and CalculateSize include the
 * field. MergeFrom overwrites Code with each tag-8 value read and skips any other field.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using sc = global::System.Collections;
using prt = global::System;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

    /// <summary>
    /// AckSoulSelect.
    /// </summary>
    public sealed class AckSoulSelect : pb::IMessage {
        private static readonly pb::MessageParser<AckSoulSelect> _parser = new pb::MessageParser<AckSoulSelect>(() => new AckSoulSelect());
        public static pb::MessageParser<AckSoulSelect> Parser { get { return _parser; } }

        public bool CodeFlag_;

        private int code_;
        public int Code {
            get { return code_; }
            set {
                code_ = value;
                CodeFlag_ = true;
            }
        }

        public void WriteTo(pb::CodedOutputStream output) {
            if (CodeFlag_) {
                output.WriteRawTag(8);
                output.WriteInt32(Code);
            }
        }

        public int CalculateSize() {
            var size = 0;
            if (CodeFlag_) {
                // One tag byte plus the varint. Code 5 gives 1 + 1 = 2 bytes and Code 200 gives 1
                // + 2 = 3. A negative code is sign-extended to 10 varint bytes, giving 11.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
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
                        Code = input.ReadInt32();
                        CodeFlag_ = true;
                        continue;
                }
            }
        }
    }
}
