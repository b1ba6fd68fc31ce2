/*
 * Defines a request with no fields. Its serialized form is empty, since WriteTo writes nothing and
 * CalculateSize returns 0. MergeFrom still reads to the end of the input, skipping every tag it
 * finds. Sending the message type is the whole request.
 */
using pb = global::Google.Protobuf;

namespace ProtoVO {
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public sealed partial class ReqFamilyPetFeedRecord : pb::IMessage {
        private static readonly pb::MessageParser<ReqFamilyPetFeedRecord> _parser = new pb::MessageParser<ReqFamilyPetFeedRecord>(() => new ReqFamilyPetFeedRecord());
        public static pb::MessageParser<ReqFamilyPetFeedRecord> Parser { get { return _parser; } }

        public ReqFamilyPetFeedRecord() {
            OnConstruction();
        }

        partial void OnConstruction();

        public void WriteTo(pb::CodedOutputStream output) {
        }

        public int CalculateSize() {
            int size = 0;
            return size;
        }
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            // Every tag goes to default and is skipped, so input with fields still parses and
            // those fields are dropped.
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
