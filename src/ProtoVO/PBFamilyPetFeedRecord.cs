/*
 * Describes one feed-log entry: who fed, the nickname and pet name, which attribute changed and by
 * how much, two bool markers and the pet id. It is converted to and from the protobuf wire format.
 * Setters raise public presence flags. WriteTo and CalculateSize test the same flags in the same
 * field order, and MergeFrom maps each tag back to its property. Field numbers here differ from
 * PBFamilyPet: NickName is field 2 here and field 6 there.
 */
using pb = global::Google.Protobuf;

namespace ProtoVO {
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public sealed partial class PBFamilyPetFeedRecord : pb::IMessage {
        public bool PlayerIdFlag_;
        private int playerId_;
        public bool NickNameFlag_;
        /// <summary>
        /// The string fields start empty rather than null, so reading them before a merge is safe
        /// from null access.
        /// </summary>
        private string nickName_ = "";
        public bool PetNameFlag_;
        private string petName_ = "";
        public bool AttrIdFlag_;
        private int attrId_;
        public bool AttrValueFlag_;
        private int attrValue_;
        public bool TodayFlag_;
        private bool today_;
        public bool MyPetFlag_;
        private bool myPet_;
        public bool PetIdFlag_;
        private int petId_;
        private static readonly pb::MessageParser<PBFamilyPetFeedRecord> _parser = new pb::MessageParser<PBFamilyPetFeedRecord>(() => new PBFamilyPetFeedRecord());
        public static pb::MessageParser<PBFamilyPetFeedRecord> Parser { get { return _parser; } }

        public PBFamilyPetFeedRecord() {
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

        public string NickName {
            get { return nickName_;  }
            set {
                // Rejects null with ArgumentNullException; the same check guards PetName.
                nickName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
                NickNameFlag_ = true;
            }
        }

        public string PetName {
            get { return petName_;  }
            set {
                petName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
                PetNameFlag_ = true;
            }
        }

        public int AttrId {
            get { return attrId_;  }
            set {
                attrId_ = value;
                AttrIdFlag_ = true;
            }
        }

        public int AttrValue {
            get { return attrValue_;  }
            set {
                attrValue_ = value;
                AttrValueFlag_ = true;
            }
        }

        public bool Today {
            get { return today_;  }
            set {
                today_ = value;
                TodayFlag_ = true;
            }
        }

        public bool MyPet {
            get { return myPet_;  }
            set {
                myPet_ = value;
                MyPetFlag_ = true;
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
            output.WriteRawTag(8);
            output.WriteInt32(PlayerId);
        }
        if (NickNameFlag_) {
            // Tag 18 is field 2, length-delimited (2 << 3 | 2); tag 26 below is field 3.
            output.WriteRawTag(18);
            output.WriteString(NickName);
        }
        if (PetNameFlag_) {
            output.WriteRawTag(26);
            output.WriteString(PetName);
        }
        if (AttrIdFlag_) {
            output.WriteRawTag(32);
            output.WriteInt32(AttrId);
        }
        if (AttrValueFlag_) {
            output.WriteRawTag(40);
            output.WriteInt32(AttrValue);
        }
        if (TodayFlag_) {
            // Tag 48 is field 6 with varint wire type; a bool is encoded as 0 or 1.
            output.WriteRawTag(48);
            output.WriteBool(Today);
        }
        if (MyPetFlag_) {
            // Tag 56 is field 7; MyPet false with its flag set is still written as two bytes.
            output.WriteRawTag(56);
            output.WriteBool(MyPet);
        }
        if (PetIdFlag_) {
            // Tag 64 is field 8, the last field.
            output.WriteRawTag(64);
            output.WriteInt32(PetId);
        }
        }

        /// <summary>
        /// Must match WriteTo field for field, because the library uses it for length prefixes when
        /// this entry sits inside AckFamilyPetFeedRecord.
        /// </summary>
        public int CalculateSize() {
            int size = 0;
            if (PlayerIdFlag_) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(PlayerId);
            }
            if (NickNameFlag_) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(NickName);
            }
            if (PetNameFlag_) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(PetName);
            }
            if (AttrIdFlag_) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(AttrId);
            }
            if (AttrValueFlag_) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(AttrValue);
            }
            if (TodayFlag_) {
            // A bool is one tag byte plus one varint byte, so no compute call is needed.
            size += 1 + 1;
            }
            if (MyPetFlag_) {
            size += 1 + 1;
            }
            if (PetIdFlag_) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(PetId);
            }
            return size;
        }
        /// <summary>
        /// Reading stops when ReadTag returns 0. Scalars keep the last value read, and unknown tags
        /// are skipped.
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
                case 18: {
                    NickName = input.ReadString();
                    NickNameFlag_ = true;
                    break;
                }
                case 26: {
                    PetName = input.ReadString();
                    PetNameFlag_ = true;
                    break;
                }
                case 32: {
                    AttrId = input.ReadInt32();
                    AttrIdFlag_ = true;
                    break;
                }
                case 40: {
                    AttrValue = input.ReadInt32();
                    AttrValueFlag_ = true;
                    break;
                }
                case 48: {
                    // ReadBool treats any nonzero varint as true.
                    Today = input.ReadBool();
                    TodayFlag_ = true;
                    break;
                }
                case 56: {
                    MyPet = input.ReadBool();
                    MyPetFlag_ = true;
                    break;
                }
                case 64: {
                    PetId = input.ReadInt32();
                    PetIdFlag_ = true;
                    break;
                }
                }
            }
        }

    }
}
