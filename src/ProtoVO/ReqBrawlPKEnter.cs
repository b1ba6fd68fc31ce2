/*
 * Defines a protobuf message with no fields. It serializes to zero bytes, and decoding consumes
 * and discards whatever fields the input holds.
 */
using pb = global::Google.Protobuf;
namespace ProtoVO {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class ReqBrawlPKEnter : pb::IMessage {
        public static pb::MessageParser<ReqBrawlPKEnter> Parser { get { return _parser; } }

        private static readonly pb::MessageParser<ReqBrawlPKEnter> _parser = new pb::MessageParser<ReqBrawlPKEnter>(() => new ReqBrawlPKEnter());
        public void WriteTo(pb::CodedOutputStream output) {
        }

        public int CalculateSize() {
            int size = 0;
            return size;
        }

        /// <summary>
        /// Every tag, known or not, is skipped, so input of any length leaves the instance
        /// unchanged.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input) {
            while (input.ReadTag() != 0) {
                input.SkipLastField();
            }
        }
    }
}
