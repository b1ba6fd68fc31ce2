/*
 * Holds one report entry as a protobuf message: a string, a bool, an int64 and two int32 values,
 * each with a public presence flag. Setters store the value and raise the flag. WriteTo and
 * CalculateSize emit flagged fields only, in field order 1 to 5. MergeFrom decodes the same tags
 * through the setters and skips others. AckBrawlPKReport carries lists of these entries.
 */
using pb = global::Google.Protobuf;
using System;
namespace ProtoVO {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class PBBrawlPKReport : pb::IMessage {
        public bool EnemyFlag_;
        /// <summary>
        /// Starts as an empty string, and the setter rejects null, so Enemy is never null.
        /// </summary>
        private string enemy_ = "";

        public static pb::MessageParser<PBBrawlPKReport> Parser { get { return _parser; } }

        public string Enemy {
            get { return enemy_; }
            set {
                // CheckNotNull throws ArgumentNullException for null, which leaves both the value
                // and the flag unchanged.
                enemy_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
                EnemyFlag_ = true;
            }
        }

        private static readonly pb::MessageParser<PBBrawlPKReport> _parser = new pb::MessageParser<PBBrawlPKReport>(() => new PBBrawlPKReport());
        public bool IsWinFlag_;
        private bool isWin_;

        public bool IsWin {
            get { return isWin_; }
            set {
                isWin_ = value;
                IsWinFlag_ = true;
            }
        }

        public bool TimeFlag_;
        private long time_;

        public long Time {
            get { return time_; }
            set {
                time_ = value;
                TimeFlag_ = true;
            }
        }

        public bool PointFlag_;
        private int point_;

        public int Point {
            get { return point_; }
            set {
                point_ = value;
                PointFlag_ = true;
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

        public void WriteTo(pb::CodedOutputStream output) {
            if (EnemyFlag_) {
                // Tag 10 is field 1, length-delimited. The string goes out as a UTF-8 length
                // prefix followed by its bytes.
                output.WriteRawTag(10);
                output.WriteString(Enemy);
            }
            if (IsWinFlag_) {
                output.WriteRawTag(16);
                output.WriteBool(IsWin);
            }
            if (TimeFlag_) {
                output.WriteRawTag(24);
                // The int64 value is written as a plain varint: negative values take 10 bytes, and
                // small positive ones take 1.
                output.WriteInt64(Time);
            }
            if (PointFlag_) {
                output.WriteRawTag(32);
                output.WriteInt32(Point);
            }
            if (TypeFlag_) {
                output.WriteRawTag(40);
                output.WriteInt32(Type);
            }
        }

        /// <summary>
        /// For example, Enemy "abc", IsWin true and Point 50 give (1 + 1 + 3) + (1+1) + (1+1) = 9
        /// bytes. ComputeStringSize counts both the length prefix and the UTF-8 bytes.
        /// </summary>
        public int CalculateSize() {
            int size = 0;
            if (EnemyFlag_) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Enemy);
            }
            if (IsWinFlag_) {
                // A bool is one tag byte plus one value byte.
                size += 1 + 1;
            }
            if (TimeFlag_) {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(Time);
            }
            if (PointFlag_) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Point);
            }
            if (TypeFlag_) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
            }
            return size;
        }

        /// <summary>
        /// Loops until the end of input, and a repeated tag keeps its last value. Tag 10 is read as
        /// a string because it is length-delimited, while tags 16 to 40 are varints.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 10: {
                        // Goes through the setter, so the decoded string also raises EnemyFlag_.
                        Enemy = input.ReadString();
                        EnemyFlag_ = true;
                        break;
                    }
                    case 16: {
                        IsWin = input.ReadBool();
                        IsWinFlag_ = true;
                        break;
                    }
                    case 24: {
                        Time = input.ReadInt64();
                        TimeFlag_ = true;
                        break;
                    }
                    case 32: {
                        Point = input.ReadInt32();
                        PointFlag_ = true;
                        break;
                    }
                    case 40: {
                        Type = input.ReadInt32();
                        TypeFlag_ = true;
                        break;
                    }
                }
            }
        }
    }
}
