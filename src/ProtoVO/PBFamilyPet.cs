/*
 * Describes one pet entry with ten fields, nine int32 and one string, and converts it to and from
 * the protobuf wire format. Each setter stores the value and raises a public presence flag.
 * WriteTo, CalculateSize and MergeFrom each walk the fields in the same order, by field number
 * from 1 to 10. A new field must be added to all three with the same tag, or the size will not
 * match the bytes that are written.
 */
using pb = global::Google.Protobuf;

namespace ProtoVO {
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public sealed partial class PBFamilyPet : pb::IMessage {
        public bool PlayerIdFlag_;
        private int playerId_;
        public bool PetIdFlag_;
        private int petId_;
        public bool StatusFlag_;
        private int status_;
        public bool FeedCountFlag_;
        private int feedCount_;
        public bool FeedRestCountFlag_;
        private int feedRestCount_;
        public bool NickNameFlag_;
        /// <summary>
        /// Starts as an empty string, not null, so NickName can be read before it is set.
        /// </summary>
        private string nickName_ = "";
        public bool TransmigrationFlag_;
        private int transmigration_;
        public bool LevelFlag_;
        private int level_;
        public bool PositionFlag_;
        private int position_;
        public bool PetConfigIdFlag_;
        private int petConfigId_;
        private static readonly pb::MessageParser<PBFamilyPet> _parser = new pb::MessageParser<PBFamilyPet>(() => new PBFamilyPet());
        public static pb::MessageParser<PBFamilyPet> Parser { get { return _parser; } }

        public PBFamilyPet() {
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

        public int Status {
            get { return status_;  }
            set {
                status_ = value;
                StatusFlag_ = true;
            }
        }

        public int FeedCount {
            get { return feedCount_;  }
            set {
                feedCount_ = value;
                FeedCountFlag_ = true;
            }
        }

        public int FeedRestCount {
            get { return feedRestCount_;  }
            set {
                feedRestCount_ = value;
                FeedRestCountFlag_ = true;
            }
        }

        public string NickName {
            get { return nickName_;  }
            set {
                // CheckNotNull throws ArgumentNullException on null, so the field never holds
                // null; an empty string is allowed and, once set, is written.
                nickName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
                NickNameFlag_ = true;
            }
        }

        public int Transmigration {
            get { return transmigration_;  }
            set {
                transmigration_ = value;
                TransmigrationFlag_ = true;
            }
        }

        public int Level {
            get { return level_;  }
            set {
                level_ = value;
                LevelFlag_ = true;
            }
        }

        public int Position {
            get { return position_;  }
            set {
                position_ = value;
                PositionFlag_ = true;
            }
        }

        public int PetConfigId {
            get { return petConfigId_;  }
            set {
                petConfigId_ = value;
                PetConfigIdFlag_ = true;
            }
        }

        public void WriteTo(pb::CodedOutputStream output) {
        if (PlayerIdFlag_) {
            // All ten field numbers are 15 or less, so every tag fits in one byte. That is why
            // each size term below starts with 1.
            output.WriteRawTag(8);
            output.WriteInt32(PlayerId);
        }
        if (PetIdFlag_) {
            output.WriteRawTag(16);
            output.WriteInt32(PetId);
        }
        if (StatusFlag_) {
            // Tags rise by 8 per field number for varints: 24 is field 3, 32 field 4, 40 field 5.
            output.WriteRawTag(24);
            output.WriteInt32(Status);
        }
        if (FeedCountFlag_) {
            output.WriteRawTag(32);
            output.WriteInt32(FeedCount);
        }
        if (FeedRestCountFlag_) {
            output.WriteRawTag(40);
            output.WriteInt32(FeedRestCount);
        }
        if (NickNameFlag_) {
            // Tag 50 is field 6, length-delimited (6 << 3 | 2), for the UTF-8 nickname.
            output.WriteRawTag(50);
            output.WriteString(NickName);
        }
        if (TransmigrationFlag_) {
            // Tags 56, 64, 72 and 80 are fields 7 to 10, all varint.
            output.WriteRawTag(56);
            output.WriteInt32(Transmigration);
        }
        if (LevelFlag_) {
            output.WriteRawTag(64);
            output.WriteInt32(Level);
        }
        if (PositionFlag_) {
            output.WriteRawTag(72);
            output.WriteInt32(Position);
        }
        if (PetConfigIdFlag_) {
            output.WriteRawTag(80);
            output.WriteInt32(PetConfigId);
        }
        }

        /// <summary>
        /// Example: with only PlayerId = 5 and NickName = "ab" flagged, the size is 1 + 1 for the
        /// id plus 1 + 1 + 2 for the string (tag, length, bytes), which is 6.
        /// </summary>
        public int CalculateSize() {
            int size = 0;
            if (PlayerIdFlag_) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(PlayerId);
            }
            if (PetIdFlag_) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(PetId);
            }
            if (StatusFlag_) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(Status);
            }
            if (FeedCountFlag_) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(FeedCount);
            }
            if (FeedRestCountFlag_) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(FeedRestCount);
            }
            if (NickNameFlag_) {
            // ComputeStringSize counts the length prefix plus the UTF-8 byte count, so non-ASCII
            // names cost more than their character count.
            size += 1 + pb::CodedOutputStream.ComputeStringSize(NickName);
            }
            if (TransmigrationFlag_) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(Transmigration);
            }
            if (LevelFlag_) {
            // Setting Level = 0 still raises the flag and adds 2 bytes, since presence comes from
            // the flag and not from the value.
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
            }
            if (PositionFlag_) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(Position);
            }
            if (PetConfigIdFlag_) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(PetConfigId);
            }
            return size;
        }

        /// <summary>
        /// ReadTag returns 0 at the end of the input, which ends the loop. Unknown tags are skipped
        /// so newer senders can add fields.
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
                    Status = input.ReadInt32();
                    StatusFlag_ = true;
                    break;
                }
                case 32: {
                    FeedCount = input.ReadInt32();
                    FeedCountFlag_ = true;
                    break;
                }
                case 40: {
                    FeedRestCount = input.ReadInt32();
                    FeedRestCountFlag_ = true;
                    break;
                }
                case 50: {
                    // Goes through the setter, so the null check applies here too. The flag line
                    // after it repeats what the setter already did.
                    NickName = input.ReadString();
                    NickNameFlag_ = true;
                    break;
                }
                case 56: {
                    Transmigration = input.ReadInt32();
                    TransmigrationFlag_ = true;
                    break;
                }
                case 64: {
                    Level = input.ReadInt32();
                    LevelFlag_ = true;
                    break;
                }
                case 72: {
                    Position = input.ReadInt32();
                    PositionFlag_ = true;
                    break;
                }
                case 80: {
                    PetConfigId = input.ReadInt32();
                    PetConfigIdFlag_ = true;
                    break;
                }
                }
            }
        }
    }
}
