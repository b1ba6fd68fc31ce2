/*
 * Message with no fields. WriteTo emits nothing and CalculateSize returns 0, so the serialized
 * form is zero bytes long. Parsing accepts any input by skipping each field, leaving the instance
 * as it was.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using sc = global::System.Collections;
using prt = global::System;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

    /// <summary>
    /// ReqSoulPage.
    /// </summary>
    public sealed class ReqSoulPage : pb::IMessage {
        private static readonly pb::MessageParser<ReqSoulPage> _parser = new pb::MessageParser<ReqSoulPage>(() => new ReqSoulPage());
        public static pb::MessageParser<ReqSoulPage> Parser { get { return _parser; } }

        public void WriteTo(pb::CodedOutputStream output) {
        }

        public int CalculateSize() {
            var size = 0;
            return size;
        }

        /// <summary>
        /// The loop ends when ReadTag returns 0 at the end of input. The break only leaves the
        /// switch, not the loop.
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
