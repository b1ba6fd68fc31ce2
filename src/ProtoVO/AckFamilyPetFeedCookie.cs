/*
 * Carries a reply made of two integer identifiers and a nested KeyValueMap, and converts it to and
 * from the protobuf wire format. Each property setter raises a public presence flag. WriteTo and
 * CalculateSize look only at those flags, so a field set to 0 is still sent and an unset field is
 * left out. MergeFrom reads tags until the input ends, fills the fields it knows and skips the
 * rest.
 */
using pb = global::Google.Protobuf;

namespace ProtoVO {
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public sealed partial class AckFamilyPetFeedCookie : pb::IMessage {
        /// <summary>
        /// Public, so a caller can clear it to drop PlayerId from output while the stored value
        /// stays.
        /// </summary>
        public bool PlayerIdFlag_;
        private int playerId_;
        public bool PetIdFlag_;
        private int petId_;
        public bool AttrMapFlag_;
        /// <summary>
        /// Null until AttrMap is assigned or MergeFrom meets tag 26.
        /// </summary>
        private global::ProtoVO.KeyValueMap attrMap_;
        private static readonly pb::MessageParser<AckFamilyPetFeedCookie> _parser = new pb::MessageParser<AckFamilyPetFeedCookie>(() => new AckFamilyPetFeedCookie());
        public static pb::MessageParser<AckFamilyPetFeedCookie> Parser { get { return _parser; } }

        public AckFamilyPetFeedCookie() {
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

        public global::ProtoVO.KeyValueMap AttrMap {
            get { return attrMap_;  }
            set {
                attrMap_ = value;
                AttrMapFlag_ = true;
            }
        }

        public void WriteTo(pb::CodedOutputStream output) {
        if (PlayerIdFlag_) {
            // Tag 8 is field 1 with varint wire type (1 << 3 | 0).
            output.WriteRawTag(8);
            output.WriteInt32(PlayerId);
        }
        if (PetIdFlag_) {
            output.WriteRawTag(16);
            output.WriteInt32(PetId);
        }
        if (AttrMapFlag_) {
            // Tag 26 is field 3, length-delimited (3 << 3 | 2); WriteMessage puts the nested
            // message's size before its bytes.
            output.WriteRawTag(26);
            output.WriteMessage(AttrMap);
        }
        }

        /// <summary>
        /// Must test the same flags as WriteTo, because a parent message uses this size as the
        /// length prefix.
        /// </summary>
        public int CalculateSize() {
            int size = 0;
            if (PlayerIdFlag_) {
            // 1 is the one-byte tag. A negative int32 takes 10 varint bytes, so PlayerId = -1 adds
            // 11.
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(PlayerId);
            }
            if (PetIdFlag_) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(PetId);
            }
            if (AttrMapFlag_) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(AttrMap);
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
                    // Reusing an existing map means a second tag 26 merges into it instead of
                    // replacing it.
                    if (attrMap_ == null) {
                    attrMap_ = new global::ProtoVO.KeyValueMap();
                    }
                    input.ReadMessage(attrMap_);
                    AttrMapFlag_ = true;
                    break;
                }
                }
            }
        }

    }
    
}
