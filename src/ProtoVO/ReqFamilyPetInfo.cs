/*
 * Builds a request naming a player id and a pet id, both int32 in fields 1 and 2, and converts it
 * to and from the protobuf wire format. Setters raise public presence flags, and WriteTo and
 * CalculateSize include only the flagged fields. MergeFrom reads fields back by tag and skips
 * unknown ones. A parsed instance therefore marks exactly the fields that were present.
 */
using pb = global::Google.Protobuf;

namespace ProtoVO {
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public sealed partial class ReqFamilyPetInfo : pb::IMessage {
        public bool PlayerIdFlag_;
        private int playerId_;
        public bool PetIdFlag_;
        private int petId_;
        private static readonly pb::MessageParser<ReqFamilyPetInfo> _parser = new pb::MessageParser<ReqFamilyPetInfo>(() => new ReqFamilyPetInfo());
        public static pb::MessageParser<ReqFamilyPetInfo> Parser { get { return _parser; } }

        public ReqFamilyPetInfo() {
            OnConstruction();
        }

        partial void OnConstruction();

        public int PlayerId {
            get { return playerId_;  }
            set {
                playerId_ = value;
                PlayerIdFlag_ = true;
            }
        }

        public int PetId {
            get { return petId_;  }
            set {
                petId_ = value;
                PetIdFlag_ = true;
            }
        }

        public void WriteTo(pb::CodedOutputStream output) {
        if (PlayerIdFlag_) {
            // Tag 8 is field 1 and tag 16 below is field 2, both with varint wire type.
            output.WriteRawTag(8);
            output.WriteInt32(PlayerId);
        }
        if (PetIdFlag_) {
            output.WriteRawTag(16);
            output.WriteInt32(PetId);
        }
        }

        public int CalculateSize() {
            int size = 0;
            // Example: PlayerId = 1000 needs a two-byte varint, so 1 + 2 = 3 bytes; a negative
            // value would take 11.
            if (PlayerIdFlag_) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(PlayerId);
            }
            if (PetIdFlag_) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(PetId);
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
                case 8: {
                    // The setter raises PlayerIdFlag_; a later tag 8 in the same input overwrites
                    // this value.
                    PlayerId = input.ReadInt32();
                    PlayerIdFlag_ = true;
                    break;
                }
                case 16: {
                    PetId = input.ReadInt32();
                    PetIdFlag_ = true;
                    break;
                }
                }
            }
        }

    }
    
}
