/*
 * Carries a reply with two integer identifiers and a nested PBPet, and converts it to and from the
 * protobuf wire format. Setters raise public presence flags. WriteTo and CalculateSize emit only
 * flagged fields, in field-number order, and the two must stay in step. MergeFrom loops over tags
 * until the input ends and skips any tag it does not know. Scalars keep the last value read.
 */
using pb = global::Google.Protobuf;

namespace ProtoVO {
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public sealed partial class AckFamilyPetInfo : pb::IMessage {
        public bool PlayerIdFlag_;
        private int playerId_;
        public bool PetIdFlag_;
        private int petId_;
        public bool PetInfoFlag_;
        /// <summary>
        /// Null until PetInfo is assigned or tag 26 is read.
        /// </summary>
        private global::ProtoVO.PBPet petInfo_;
        private static readonly pb::MessageParser<AckFamilyPetInfo> _parser = new pb::MessageParser<AckFamilyPetInfo>(() => new AckFamilyPetInfo());
        public static pb::MessageParser<AckFamilyPetInfo> Parser { get { return _parser; } }

        public AckFamilyPetInfo() {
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

        public global::ProtoVO.PBPet PetInfo {
            get { return petInfo_;  }
            set {
                petInfo_ = value;
                PetInfoFlag_ = true;
            }
        }

        public void WriteTo(pb::CodedOutputStream output) {
        if (PlayerIdFlag_) {
            output.WriteRawTag(8);
            output.WriteInt32(PlayerId);
        }
        if (PetIdFlag_) {
            // Tag 16 is field 2 with varint wire type (2 << 3 | 0).
            output.WriteRawTag(16);
            output.WriteInt32(PetId);
        }
        if (PetInfoFlag_) {
            // Tag 26 is field 3, length-delimited, so WriteMessage writes PetInfo's size before
            // its bytes.
            output.WriteRawTag(26);
            output.WriteMessage(PetInfo);
        }
        }

        public int CalculateSize() {
            int size = 0;
            if (PlayerIdFlag_) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(PlayerId);
            }
            if (PetIdFlag_) {
            // Example: PetId = 300 needs a two-byte varint, so this adds 1 + 2 = 3.
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(PetId);
            }
            if (PetInfoFlag_) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(PetInfo);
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
                    PlayerId = input.ReadInt32();
                    PlayerIdFlag_ = true;
                    break;
                }
                case 16: {
                    PetId = input.ReadInt32();
                    PetIdFlag_ = true;
                    break;
                }
                case 26: {
                    // An existing PetInfo is reused, so repeated tag-26 fields merge into one
                    // object rather than the last one winning.
                    if (petInfo_ == null) {
                    petInfo_ = new global::ProtoVO.PBPet();
                    }
                    input.ReadMessage(petInfo_);
                    PetInfoFlag_ = true;
                    break;
                }
                }
            }
        }

    }
    
}
