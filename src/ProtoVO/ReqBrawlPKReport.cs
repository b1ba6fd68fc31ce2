/*
 * Defines a protobuf message with no fields. It encodes to zero bytes, and decoding skips every
 * field it meets.
 */
using pb = global::Google.Protobuf;
namespace ProtoVO {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class ReqBrawlPKReport : pb::IMessage {
        public static pb::MessageParser<ReqBrawlPKReport> Parser { get { return _parser; } }

        private static readonly pb::MessageParser<ReqBrawlPKReport> _parser = new pb::MessageParser<ReqBrawlPKReport>(() => new ReqBrawlPKReport());
        public void WriteTo(pb::CodedOutputStream output) {
        }

        public int CalculateSize() {
            int size = 0;
            return size;
        }

        /// <summary>
        /// Consumes and drops each field until ReadTag returns 0, which leaves the instance
        /// unchanged for any input.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input) {
            while (input.ReadTag() != 0) {
                input.SkipLastField();
            }
        }
    }
}
