/*
 * Message with six fields: four int32 scalars (fields 1, 2, 5 and 6), a repeated EquipItemInfo
 * list (field 3) and a packed int32 list (field 4). Each field has a public presence flag, set by
 * its setter or, for the lists, by the getter. WriteTo and CalculateSize include a field only when
 * its flag is true. Fields are written in field-number order, and CalculateSize must add exactly
 * the bytes WriteTo emits. MergeFrom overwrites the scalars and appends to the lists, so merging
 * into a reused instance grows them.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using sc = global::System.Collections;
using prt = global::System;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

    /// <summary>
    /// AckSoulPage.
    /// </summary>
    public sealed class AckSoulPage : pb::IMessage {
        private static readonly pb::MessageParser<AckSoulPage> _parser = new pb::MessageParser<AckSoulPage>(() => new AckSoulPage());
        public static pb::MessageParser<AckSoulPage> Parser { get { return _parser; } }

        /// <summary>
        /// One flag per field, and these alone decide what gets written, independent of the values,
        /// so a scalar set to 0 is still sent.
        /// </summary>
        public bool StatusFlag_;
        public bool SelectPhaseFlag_;
        public bool EquipListFlag_;
        public bool PetConfigIdListFlag_;
        public bool ProcessFlag_;
        public bool BattleStateFlag_;

        private int status_;
        public int Status {
            get { return status_; }
            set {
                status_ = value;
                StatusFlag_ = true;
            }
        }

        private int selectPhase_;
        public int SelectPhase {
            get { return selectPhase_; }
            set {
                selectPhase_ = value;
                SelectPhaseFlag_ = true;
            }
        }

        /// <summary>
        /// Tag 26 is field 3 with wire type 2. Each element is written with its own tag, length and
        /// nested message bytes; the list is not packed.
        /// </summary>
        private static readonly pb::FieldCodec<EquipItemInfo> _repeated_equipList_codec = pb::FieldCodec.ForMessage(26, EquipItemInfo.Parser);
        private readonly pbc::RepeatedField<EquipItemInfo> equipList_ = new pbc::RepeatedField<EquipItemInfo>();
        public pbc::RepeatedField<EquipItemInfo> EquipList {
            // Reading the list sets the flag, so code that only inspects EquipList still causes
            // the field to be written.
            get { EquipListFlag_ = true; return equipList_; }
        }

        /// <summary>
        /// Tag 34 is field 4 with wire type 2, so the int32 values go out as one packed,
        /// length-prefixed block.
        /// </summary>
        private static readonly pb::FieldCodec<int> _repeated_petConfigIdList_codec = pb::FieldCodec.ForInt32(34);
        private readonly pbc::RepeatedField<int> petConfigIdList_ = new pbc::RepeatedField<int>();
        public pbc::RepeatedField<int> PetConfigIdList {
            get { PetConfigIdListFlag_ = true; return petConfigIdList_; }
        }

        private int process_;
        public int Process {
            get { return process_; }
            set {
                process_ = value;
                ProcessFlag_ = true;
            }
        }

        private int battleState_;
        public int BattleState {
            get { return battleState_; }
            set {
                battleState_ = value;
                BattleStateFlag_ = true;
            }
        }

        public void WriteTo(pb::CodedOutputStream output) {
            if (StatusFlag_) {
                output.WriteRawTag(8);
                output.WriteInt32(Status);
            }
            if (SelectPhaseFlag_) {
                output.WriteRawTag(16);
                output.WriteInt32(SelectPhase);
            }
            if (EquipListFlag_) {
                equipList_.WriteTo(output, _repeated_equipList_codec);
            }
            if (PetConfigIdListFlag_) {
                petConfigIdList_.WriteTo(output, _repeated_petConfigIdList_codec);
            }
            if (ProcessFlag_) {
                output.WriteRawTag(40);
                output.WriteInt32(Process);
            }
            if (BattleStateFlag_) {
                output.WriteRawTag(48);
                output.WriteInt32(BattleState);
            }
        }

        public int CalculateSize() {
            var size = 0;
            if (StatusFlag_) {
                // One tag byte plus the varint length. For example, Status 300 needs 2 varint
                // bytes, giving 3, and any negative value takes 10 varint bytes, giving 11.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Status);
            }
            if (SelectPhaseFlag_) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(SelectPhase);
            }
            if (EquipListFlag_) {
                size += equipList_.CalculateSize(_repeated_equipList_codec);
            }
            if (PetConfigIdListFlag_) {
                size += petConfigIdList_.CalculateSize(_repeated_petConfigIdList_codec);
            }
            if (ProcessFlag_) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Process);
            }
            if (BattleStateFlag_) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(BattleState);
            }
            return size;
        }

        /// <summary>
        /// Reads tags until ReadTag returns 0. Tags that match no case are skipped, so input
        /// carrying extra fields still parses.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        Status = input.ReadInt32();
                        StatusFlag_ = true;
                        continue;
                    case 16:
                        SelectPhase = input.ReadInt32();
                        SelectPhaseFlag_ = true;
                        continue;
                    case 26: {
                        equipList_.AddEntriesFrom(input, _repeated_equipList_codec);
                        EquipListFlag_ = true;
                        continue;
                    }
                    case 34:
                    // Tag 32 is field 4 sent unpacked, one varint per tag. It shares the branch
                    // with packed tag 34 because AddEntriesFrom handles both forms.
                    case 32: {
                        petConfigIdList_.AddEntriesFrom(input, _repeated_petConfigIdList_codec);
                        PetConfigIdListFlag_ = true;
                        continue;
                    }
                    case 40:
                        Process = input.ReadInt32();
                        ProcessFlag_ = true;
                        continue;
                    // Tags 40 and 48 are fields 5 and 6 as varints.
                    case 48:
                        BattleState = input.ReadInt32();
                        BattleStateFlag_ = true;
                        continue;
                }
            }
        }
    }
}
