/*
 * Carries a list of PBPetTalentSkill entries (field 1) and an unlocked-grid count (field 2) for
 * the protobuf wire format. The list is fixed at construction and is changed only through
 * SkillList. The count uses a setter that raises a presence flag. Output goes in field order, with
 * the list before the count, and both write and size use the same static codec.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace ProtoVO {
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public sealed partial class PBPetTalentSkillInfo : pb::IMessage {
        private readonly pbc::RepeatedField<global::ProtoVO.PBPetTalentSkill> skillList_ = new pbc::RepeatedField<global::ProtoVO.PBPetTalentSkill>();
        public bool SkillListFlag_;
        public bool UnlockGridCountFlag_;
        private int unlockGridCount_;
        private static readonly pb::MessageParser<PBPetTalentSkillInfo> _parser = new pb::MessageParser<PBPetTalentSkillInfo>(() => new PBPetTalentSkillInfo());
        public static pb::MessageParser<PBPetTalentSkillInfo> Parser { get { return _parser; } }

        public PBPetTalentSkillInfo() {
            OnConstruction();
        }

        partial void OnConstruction();

        public pbc::RepeatedField<global::ProtoVO.PBPetTalentSkill> SkillList {
            // The getter raises the flag, so even read-only access marks the list for output; an
            // empty list contributes no bytes.
            get { SkillListFlag_ = true;  return skillList_; }
        }

        public int UnlockGridCount {
            get { return unlockGridCount_;  }
            set {
                unlockGridCount_ = value;
                UnlockGridCountFlag_ = true;
            }
        }

        public void WriteTo(pb::CodedOutputStream output) {
        if (SkillListFlag_) {
            skillList_.WriteTo(output, _repeated_skillList_codec);
        }
        if (UnlockGridCountFlag_) {
            // Tag 16 is field 2 with varint wire type.
            output.WriteRawTag(16);
            output.WriteInt32(UnlockGridCount);
        }
        }

        public int CalculateSize() {
            int size = 0;
            if (SkillListFlag_) {
            size += skillList_.CalculateSize(_repeated_skillList_codec);
            }
            if (UnlockGridCountFlag_) {
            // Example: UnlockGridCount = 4 gives 1 + 1 = 2 bytes.
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(UnlockGridCount);
            }
            return size;
        }

        /// <summary>
        /// Tag 10 is field 1, length-delimited; each skill is written with its own tag and length.
        /// </summary>
        private static readonly pb::FieldCodec<global::ProtoVO.PBPetTalentSkill> _repeated_skillList_codec
            = pb::FieldCodec.ForMessage(10, global::ProtoVO.PBPetTalentSkill.Parser);
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                default:
                    input.SkipLastField();
                    break;
                case 10: {
                    // Appends rather than replaces, so skills from repeated tag-10 fields add up.
                    // A list filled before the merge keeps its earlier entries.
                    skillList_.AddEntriesFrom(input, _repeated_skillList_codec);
                    SkillListFlag_ = true;
                    break;
                }
                case 16: {
                    UnlockGridCount = input.ReadInt32();
                    UnlockGridCountFlag_ = true;
                    break;
                }
                }
            }
        }

    }
}
