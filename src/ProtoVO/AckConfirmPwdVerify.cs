/*
 * Message with no fields of its own. It serializes to zero bytes and reports a size of 0. Parsing
 * consumes and discards every field it meets, so any input is accepted and the instance stays
 * unchanged.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using sc = global::System.Collections;
using prt = global::System;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

    /// <summary>
    /// AckConfirmPwdVerify.
    /// </summary>
    public sealed class AckConfirmPwdVerify : pb::IMessage {
        private static readonly pb::MessageParser<AckConfirmPwdVerify> _parser = new pb::MessageParser<AckConfirmPwdVerify>(() => new AckConfirmPwdVerify());
        public static pb::MessageParser<AckConfirmPwdVerify> Parser { get { return _parser; } }

        public void WriteTo(pb::CodedOutputStream output) {
        }

        public int CalculateSize() {
            var size = 0;
            return size;
        }

        /// <summary>
        /// Loops until ReadTag returns 0 at the end of input. Every tag falls to default, which
        /// skips that field's bytes so the next tag is read from a field boundary.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }
}
