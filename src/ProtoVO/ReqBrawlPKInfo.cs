/*
 * Defines a protobuf message with no fields. WriteTo emits nothing, CalculateSize reports 0, and
 * MergeFrom reads to the end of input.
 */
using pb = global::Google.Protobuf;
namespace ProtoVO {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class ReqBrawlPKInfo : pb::IMessage {
        public static pb::MessageParser<ReqBrawlPKInfo> Parser { get { return _parser; } }

        private static readonly pb::MessageParser<ReqBrawlPKInfo> _parser = new pb::MessageParser<ReqBrawlPKInfo>(() => new ReqBrawlPKInfo());
        public void WriteTo(pb::CodedOutputStream output) {
        }

        public int CalculateSize() {
            int size = 0;
            return size;
        }

        /// <summary>
        /// Skips each field until ReadTag returns 0, so any content present is consumed without
        /// being stored.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input) {
            while (input.ReadTag() != 0) {
                input.SkipLastField();
            }
        }
    }
}
