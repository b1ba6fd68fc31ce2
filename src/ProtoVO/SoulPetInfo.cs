/*
 * Message of four int32 fields, ConfigId, RideState, BattleState and Hp, numbered 1 to 4 and sent
 * as varints under tags 8, 16, 24 and 32. Each setter stores the value and sets its public
 * presence flag. WriteTo and CalculateSize check the same flags in the same order, so a field is
 * on the wire exactly when its flag is true. MergeFrom overwrites each field from its tag and
 * skips the rest. Because flags rather than values decide the output, a pet with Hp set to 0 is
 * still sent.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using sc = global::System.Collections;
using prt = global::System;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

    /// <summary>
    /// SoulPetInfo.
    /// </summary>
    public sealed class SoulPetInfo : pb::IMessage {
        private static readonly pb::MessageParser<SoulPetInfo> _parser = new pb::MessageParser<SoulPetInfo>(() => new SoulPetInfo());
        public static pb::MessageParser<SoulPetInfo> Parser { get { return _parser; } }

        /// <summary>
        /// Clearing a flag drops that field from the output, while its value stays readable through
        /// the getter.
        /// </summary>
        public bool ConfigIdFlag_;
        public bool RideStateFlag_;
        public bool BattleStateFlag_;
        public bool HpFlag_;

        private int configId_;
        public int ConfigId {
            get { return configId_; }
            set {
                configId_ = value;
                ConfigIdFlag_ = true;
            }
        }

        private int rideState_;
        public int RideState {
            get { return rideState_; }
            set {
                rideState_ = value;
                RideStateFlag_ = true;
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

        private int hp_;
        public int Hp {
            get { return hp_; }
            set {
                hp_ = value;
                HpFlag_ = true;
            }
        }

        public void WriteTo(pb::CodedOutputStream output) {
            if (ConfigIdFlag_) {
                output.WriteRawTag(8);
                output.WriteInt32(ConfigId);
            }
            if (RideStateFlag_) {
                output.WriteRawTag(16);
                output.WriteInt32(RideState);
            }
            if (BattleStateFlag_) {
                output.WriteRawTag(24);
                output.WriteInt32(BattleState);
            }
            if (HpFlag_) {
                output.WriteRawTag(32);
                output.WriteInt32(Hp);
            }
        }

        /// <summary>
        /// Sums one tag byte plus the varint for each flagged field. With all four fields set to
        /// values from 0 to 127, the message is 8 bytes.
        /// </summary>
        public int CalculateSize() {
            var size = 0;
            if (ConfigIdFlag_) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
            }
            if (RideStateFlag_) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(RideState);
            }
            if (BattleStateFlag_) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(BattleState);
            }
            if (HpFlag_) {
                // A negative Hp is sign-extended and costs 10 varint bytes plus the tag, 11 in
                // all; Hp 50 costs 2.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Hp);
            }
            return size;
        }

        /// <summary>
        /// A tag with a known field number but another wire type, such as 10 for field 1, falls to
        /// default and is skipped rather than read.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        ConfigId = input.ReadInt32();
                        ConfigIdFlag_ = true;
                        continue;
                    case 16:
                        RideState = input.ReadInt32();
                        RideStateFlag_ = true;
                        continue;
                    case 24:
                        BattleState = input.ReadInt32();
                        BattleStateFlag_ = true;
                        continue;
                    case 32:
                        Hp = input.ReadInt32();
                        HpFlag_ = true;
                        continue;
                }
            }
        }
    }
}
