/*
 * Message with no fields. Its encoding is empty and CalculateSize is always 0. MergeFrom reads and
 * drops every field in the input, so an instance holds no data.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using sc = global::System.Collections;
using prt = global::System;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

    /// <summary>
    /// ReqSoulJoin.
    /// </summary>
    public sealed class ReqSoulJoin : pb::IMessage {
        private static readonly pb::MessageParser<ReqSoulJoin> _parser = new pb::MessageParser<ReqSoulJoin>(() => new ReqSoulJoin());
        public static pb::MessageParser<ReqSoulJoin> Parser { get { return _parser; } }

        public void WriteTo(pb::CodedOutputStream output) {
        }

        public int CalculateSize() {
            var size = 0;
            return size;
        }

        /// <summary>
        /// Every tag goes to default, and SkipLastField consumes that field's payload so the next
        /// ReadTag starts at a field boundary.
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
