/*
 * Holds a list of PBBraveRealmVoteInfo entries and two scalar numbers as a protobuf message that
 * tracks field presence itself. Each setter, and every read of Infos, raises a public flag.
 * WriteTo and CalculateSize emit only flagged fields, in the order 1, 2, 3, so a value set to 0 is
 * still sent. MergeFrom reads tags until the input ends, appends list entries, overwrites scalars
 * and skips unknown tags.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace ProtoVO {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class AckBraveRealmVote : pb::IMessage {
        /// <summary>
        /// Raised by any access to Infos, even a read. When the list is empty, the repeated write
        /// adds no bytes, so the flag alone changes nothing on the wire.
        /// </summary>
        public bool InfosFlag_;
        private readonly pbc::RepeatedField<PBBraveRealmVoteInfo> infos_ = new pbc::RepeatedField<PBBraveRealmVoteInfo>();

        /// <summary>
        /// Shared parser: it builds a new instance through the factory below and fills it with
        /// MergeFrom.
        /// </summary>
        public static pb::MessageParser<AckBraveRealmVote> Parser { get { return _parser; } }

        public pbc::RepeatedField<PBBraveRealmVoteInfo> Infos {
            get {
                InfosFlag_ = true;
                return infos_;
            }
        }

        private static readonly pb::MessageParser<AckBraveRealmVote> _parser = new pb::MessageParser<AckBraveRealmVote>(() => new AckBraveRealmVote());
        public bool ConfigIdFlag_;
        private int configId_;

        public int ConfigId {
            get { return configId_; }
            set {
                configId_ = value;
                ConfigIdFlag_ = true;
            }
        }

        public bool LastVoteTimeFlag_;
        private long lastVoteTime_;

        public long LastVoteTime {
            get { return lastVoteTime_; }
            set {
                lastVoteTime_ = value;
                LastVoteTimeFlag_ = true;
            }
        }

        public void WriteTo(pb::CodedOutputStream output) {
            if (InfosFlag_) {
                // Writes each entry as tag 10 (field 1, length-delimited), then its length and its
                // bytes. The codec declared at the end of the class fixes that tag.
                infos_.WriteTo(output, _repeated_infos_codec);
            }
            if (ConfigIdFlag_) {
                // Tag 16 is (2 << 3) | 0: field 2 with varint wire type. MergeFrom switches on the
                // same value.
                output.WriteRawTag(16);
                output.WriteInt32(ConfigId);
            }
            if (LastVoteTimeFlag_) {
                output.WriteRawTag(24);
                output.WriteInt64(LastVoteTime);
            }
        }

        public int CalculateSize() {
            int size = 0;
            if (InfosFlag_) {
                size += infos_.CalculateSize(_repeated_infos_codec);
            }
            if (ConfigIdFlag_) {
                // The size is one tag byte plus the varint. ConfigId 5 gives 1 + 1 = 2 bytes, 300
                // gives 1 + 2 = 3, and any negative value takes 1 + 10 = 11.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
            }
            if (LastVoteTimeFlag_) {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(LastVoteTime);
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
                    case 10: {
                        // Appends rather than replaces, so repeated tag-10 records, or a second
                        // MergeFrom on the same instance, add to the existing entries.
                        infos_.AddEntriesFrom(input, _repeated_infos_codec);
                        InfosFlag_ = true;
                        break;
                    }
                    case 16: {
                        ConfigId = input.ReadInt32();
                        ConfigIdFlag_ = true;
                        break;
                    }
                    case 24: {
                        LastVoteTime = input.ReadInt64();
                        LastVoteTimeFlag_ = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Tag 10 must match the case label in MergeFrom, because WriteTo emits this tag before
        /// every entry.
        /// </summary>
        private static readonly pb::FieldCodec<PBBraveRealmVoteInfo> _repeated_infos_codec = pb::FieldCodec.ForMessage(10, PBBraveRealmVoteInfo.Parser);
    }
}
