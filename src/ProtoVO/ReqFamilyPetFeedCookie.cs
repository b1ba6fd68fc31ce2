/*
 * Builds a request naming a player id, a pet id and an attribute id, all int32 in fields 1 to 3,
 * and converts it to and from the protobuf wire format. Each setter raises a public presence flag.
 * WriteTo sends only flagged fields, so an id left unset is absent on the wire rather than sent as
 * 0. CalculateSize tests the same flags, and MergeFrom sets each field from its tag and skips any
 * others.
 */
using pb = global::Google.Protobuf;

namespace ProtoVO {
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public sealed partial class ReqFamilyPetFeedCookie : pb::IMessage {
        public bool PlayerIdFlag_;
        /// <summary>
        /// Holds 0 until set; PlayerIdFlag_ is what separates an unset id from an explicit 0.
        /// </summary>
        private int playerId_;
        public bool PetIdFlag_;
        private int petId_;
        public bool AttrIdFlag_;
        private int attrId_;
        private static readonly pb::MessageParser<ReqFamilyPetFeedCookie> _parser = new pb::MessageParser<ReqFamilyPetFeedCookie>(() => new ReqFamilyPetFeedCookie());
        public static pb::MessageParser<ReqFamilyPetFeedCookie> Parser { get { return _parser; } }

        public ReqFamilyPetFeedCookie() {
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

        public int AttrId {
            get { return attrId_;  }
            set {
                attrId_ = value;
                AttrIdFlag_ = true;
            }
        }

        public void WriteTo(pb::CodedOutputStream output) {
        if (PlayerIdFlag_) {
            output.WriteRawTag(8);
            output.WriteInt32(PlayerId);
        }
        if (PetIdFlag_) {
            output.WriteRawTag(16);
            output.WriteInt32(PetId);
        }
        if (AttrIdFlag_) {
            // Tag 24 is field 3 with varint wire type (3 << 3 | 0).
            output.WriteRawTag(24);
            output.WriteInt32(AttrId);
        }
        }

        /// <summary>
        /// Example: PlayerId = 1, PetId = 2 and AttrId = 3 each take a one-byte tag and a one-byte
        /// varint, for 6 bytes in total.
        /// </summary>
        public int CalculateSize() {
            int size = 0;
            if (PlayerIdFlag_) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(PlayerId);
            }
            if (PetIdFlag_) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(PetId);
            }
            if (AttrIdFlag_) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(AttrId);
            }
            return size;
        }
        /// <summary>
        /// The loop ends when ReadTag returns 0 at the end of the input; for a scalar sent twice,
        /// the later value wins.
        /// </summary>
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
                case 24: {
                    // The setter already raises AttrIdFlag_; the next line sets it again.
                    AttrId = input.ReadInt32();
                    AttrIdFlag_ = true;
                    break;
                }
                }
            }
        }

    }
    
}
