/*
 * Defines a protobuf message with no fields. WriteTo emits nothing, CalculateSize reports 0, and
 * MergeFrom reads the input to its end.
 */
using pb = global::Google.Protobuf;
namespace ProtoVO {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class ReqBrawlPKPointInfo : pb::IMessage {
        public static pb::MessageParser<ReqBrawlPKPointInfo> Parser { get { return _parser; } }

        private static readonly pb::MessageParser<ReqBrawlPKPointInfo> _parser = new pb::MessageParser<ReqBrawlPKPointInfo>(() => new ReqBrawlPKPointInfo());
        public void WriteTo(pb::CodedOutputStream output) {
        }

        public int CalculateSize() {
            int size = 0;
            return size;
        }

        /// <summary>
        /// Skips each field until ReadTag returns 0, so unrecognised content in the input is
        /// discarded rather than rejected.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input) {
            while (input.ReadTag() != 0) {
                input.SkipLastField();
            }
        }
    }
}
