/*
 * Holds six optional scalar results (four int32 and two bool) as a protobuf message with hand-kept
 * presence flags. A setter stores the value and raises its flag. WriteTo and CalculateSize include
 * only flagged fields, in field order 1 to 6, so both methods must test the same flags for the
 * size to match the bytes written. MergeFrom sets values through the same setters, so a decoded
 * message re-encodes the fields it received.
 */
using pb = global::Google.Protobuf;
using System;
namespace ProtoVO {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class AckBrawlPKBattleResult : pb::IMessage {
        /// <summary>
        /// Public and writable. Clearing it drops PointReward from WriteTo and CalculateSize while
        /// the stored value stays.
        /// </summary>
        public bool PointRewardFlag_;
        private int pointReward_;

        public static pb::MessageParser<AckBrawlPKBattleResult> Parser { get { return _parser; } }

        public int PointReward {
            get { return pointReward_; }
            set {
                pointReward_ = value;
                PointRewardFlag_ = true;
            }
        }

        private static readonly pb::MessageParser<AckBrawlPKBattleResult> _parser = new pb::MessageParser<AckBrawlPKBattleResult>(() => new AckBrawlPKBattleResult());
        public bool PointFlag_;
        private int point_;

        public int Point {
            get { return point_; }
            set {
                point_ = value;
                PointFlag_ = true;
            }
        }

        public bool WinFlag_;
        private bool win_;

        public bool Win {
            get { return win_; }
            set {
                win_ = value;
                WinFlag_ = true;
            }
        }

        public bool TypeFlag_;
        private int type_;

        public int Type {
            get { return type_; }
            set {
                type_ = value;
                TypeFlag_ = true;
            }
        }

        public bool OverFlag_;
        private bool over_;

        public bool Over {
            get { return over_; }
            set {
                over_ = value;
                OverFlag_ = true;
            }
        }

        public bool WinCountFlag_;
        private int winCount_;

        public int WinCount {
            get { return winCount_; }
            set {
                winCount_ = value;
                WinCountFlag_ = true;
            }
        }

        public void WriteTo(pb::CodedOutputStream output) {
            if (PointRewardFlag_) {
                // The tags are (field << 3) | 0 for varints: 8, 16, 24, 32, 40 and 48 are fields 1
                // to 6.
                output.WriteRawTag(8);
                output.WriteInt32(PointReward);
            }
            if (PointFlag_) {
                output.WriteRawTag(16);
                output.WriteInt32(Point);
            }
            if (WinFlag_) {
                output.WriteRawTag(24);
                output.WriteBool(Win);
            }
            if (TypeFlag_) {
                output.WriteRawTag(32);
                output.WriteInt32(Type);
            }
            if (OverFlag_) {
                output.WriteRawTag(40);
                output.WriteBool(Over);
            }
            if (WinCountFlag_) {
                output.WriteRawTag(48);
                output.WriteInt32(WinCount);
            }
        }

        /// <summary>
        /// Must agree with WriteTo byte for byte. For example, PointReward 10, Win true and
        /// WinCount 200 give (1+1) + (1+1) + (1+2) = 7 bytes.
        /// </summary>
        public int CalculateSize() {
            int size = 0;
            if (PointRewardFlag_) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(PointReward);
            }
            if (PointFlag_) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Point);
            }
            if (WinFlag_) {
                // A bool always encodes as a single varint byte, so the size is a fixed 1 tag byte
                // plus 1 value byte.
                size += 1 + 1;
            }
            if (TypeFlag_) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
            }
            if (OverFlag_) {
                size += 1 + 1;
            }
            if (WinCountFlag_) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(WinCount);
            }
            return size;
        }

        /// <summary>
        /// Loops until ReadTag returns 0 at the end of input. A later occurrence of the same tag
        /// overwrites the earlier value. A known field number with another wire type, for example
        /// tag 10, falls to default and is skipped.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                        // The setter has already raised the flag, so the field counts as present
                        // even when the decoded value is 0.
                        PointReward = input.ReadInt32();
                        PointRewardFlag_ = true;
                        break;
                    }
                    case 16: {
                        Point = input.ReadInt32();
                        PointFlag_ = true;
                        break;
                    }
                    case 24: {
                        Win = input.ReadBool();
                        WinFlag_ = true;
                        break;
                    }
                    case 32: {
                        Type = input.ReadInt32();
                        TypeFlag_ = true;
                        break;
                    }
                    case 40: {
                        Over = input.ReadBool();
                        OverFlag_ = true;
                        break;
                    }
                    case 48: {
                        WinCount = input.ReadInt32();
                        WinCountFlag_ = true;
                        break;
                    }
                }
            }
        }
    }
}
