/*
 * Wraps a list of PBBrawlPKReport records as a protobuf message with a single repeated field,
 * number 1. Any access to Infos raises the presence flag. WriteTo and CalculateSize then emit
 * every entry under tag 10, and MergeFrom appends the entries it reads.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace ProtoVO {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class AckBrawlPKReport : pb::IMessage {
        /// <summary>
        /// Raised by reads as well as writes of Infos. An empty list still contributes 0 bytes.
        /// </summary>
        public bool InfosFlag_;
        private readonly pbc::RepeatedField<PBBrawlPKReport> infos_ = new pbc::RepeatedField<PBBrawlPKReport>();

        public static pb::MessageParser<AckBrawlPKReport> Parser { get { return _parser; } }

        public pbc::RepeatedField<PBBrawlPKReport> Infos {
            get {
                InfosFlag_ = true;
                return infos_;
            }
        }

        private static readonly pb::MessageParser<AckBrawlPKReport> _parser = new pb::MessageParser<AckBrawlPKReport>(() => new AckBrawlPKReport());
        public void WriteTo(pb::CodedOutputStream output) {
            if (InfosFlag_) {
                infos_.WriteTo(output, _repeated_infos_codec);
            }
        }

        public int CalculateSize() {
            int size = 0;
            if (InfosFlag_) {
                size += infos_.CalculateSize(_repeated_infos_codec);
            }
            return size;
        }

        /// <summary>
        /// Each tag-10 record adds one PBBrawlPKReport, and every other tag is skipped. Decoding
        /// twice into the same instance therefore doubles the list.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 10: {
                        infos_.AddEntriesFrom(input, _repeated_infos_codec);
                        InfosFlag_ = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Tag 10 is (1 &lt;&lt; 3) | 2. It must match the case label in MergeFrom.
        /// </summary>
        private static readonly pb::FieldCodec<PBBrawlPKReport> _repeated_infos_codec = pb::FieldCodec.ForMessage(10, PBBrawlPKReport.Parser);
    }
}
