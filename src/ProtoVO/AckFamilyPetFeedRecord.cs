/*
 * Wraps a list of PBFamilyPetFeedRecord entries for the protobuf wire format. Writing, sizing and
 * reading all use one shared codec for field 1. The list object is created once and cannot be
 * replaced. Callers change its contents through Records.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace ProtoVO {
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public sealed partial class AckFamilyPetFeedRecord : pb::IMessage {
        private readonly pbc::RepeatedField<global::ProtoVO.PBFamilyPetFeedRecord> records_ = new pbc::RepeatedField<global::ProtoVO.PBFamilyPetFeedRecord>();
        public bool RecordsFlag_;
        public pbc::RepeatedField<global::ProtoVO.PBFamilyPetFeedRecord> Records {
            // The getter raises the flag, so any access to Records, even just to read it, marks
            // the list for output; an empty list still adds no bytes.
            get { RecordsFlag_ = true;  return records_; }
        }
        private static readonly pb::MessageParser<AckFamilyPetFeedRecord> _parser = new pb::MessageParser<AckFamilyPetFeedRecord>(() => new AckFamilyPetFeedRecord());
        public static pb::MessageParser<AckFamilyPetFeedRecord> Parser { get { return _parser; } }

        public AckFamilyPetFeedRecord() {
            OnConstruction();
        }

        partial void OnConstruction();

        public void WriteTo(pb::CodedOutputStream output) {
        if (RecordsFlag_) {
            records_.WriteTo(output, _repeated_records_codec);
        }
        }

        public int CalculateSize() {
            int size = 0;
            if (RecordsFlag_) {
            size += records_.CalculateSize(_repeated_records_codec);
            }
            return size;
        }

        /// <summary>
        /// Tag 10 is field 1, length-delimited; each entry gets its own tag, length and body.
        /// </summary>
        private static readonly pb::FieldCodec<global::ProtoVO.PBFamilyPetFeedRecord> _repeated_records_codec
            = pb::FieldCodec.ForMessage(10, global::ProtoVO.PBFamilyPetFeedRecord.Parser);
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                default:
                    input.SkipLastField();
                    break;
                case 10: {
                    // AddEntriesFrom appends, so entries from several tag-10 fields accumulate.
                    records_.AddEntriesFrom(input, _repeated_records_codec);
                    RecordsFlag_ = true;
                    break;
                }
                }
            }
        }

    }
}
