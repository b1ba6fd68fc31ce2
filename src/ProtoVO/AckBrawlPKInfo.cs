/*
 * Holds three optional int32 values as a protobuf message with explicit presence flags. Each
 * setter stores the value and raises its flag. WriteTo and CalculateSize then include only the
 * flagged fields, as varints under tags 8, 16 and 24. MergeFrom decodes those same tags through
 * the setters and skips any other tag.
 */
using pb = global::Google.Protobuf;
using System;
namespace ProtoVO {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class AckBrawlPKInfo : pb::IMessage {
        /// <summary>
        /// Public flag. Setting Type raises it, and only then does Type reach the output, including
        /// when Type is 0.
        /// </summary>
        public bool TypeFlag_;
        private int type_;

        public static pb::MessageParser<AckBrawlPKInfo> Parser { get { return _parser; } }

        public int Type {
            get { return type_; }
            set {
                type_ = value;
                TypeFlag_ = true;
            }
        }

        private static readonly pb::MessageParser<AckBrawlPKInfo> _parser = new pb::MessageParser<AckBrawlPKInfo>(() => new AckBrawlPKInfo());
        public bool PointFlag_;
        private int point_;

        public int Point {
            get { return point_; }
            set {
                point_ = value;
                PointFlag_ = true;
            }
        }

        public bool StatusFlag_;
        private int status_;

        public int Status {
            get { return status_; }
            set {
                status_ = value;
                StatusFlag_ = true;
            }
        }

        public void WriteTo(pb::CodedOutputStream output) {
            if (TypeFlag_) {
                // Tag 8 is field 1 with varint wire type; Point and Status follow as fields 2 and
                // 3.
                output.WriteRawTag(8);
                output.WriteInt32(Type);
            }
            if (PointFlag_) {
                output.WriteRawTag(16);
                output.WriteInt32(Point);
            }
            if (StatusFlag_) {
                output.WriteRawTag(24);
                output.WriteInt32(Status);
            }
        }

        /// <summary>
        /// For example, Type 1, Point 1000 and Status 0 give (1+1) + (1+2) + (1+1) = 7 bytes, and a
        /// message with no setter called gives 0.
        /// </summary>
        public int CalculateSize() {
            int size = 0;
            if (TypeFlag_) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
            }
            if (PointFlag_) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Point);
            }
            if (StatusFlag_) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Status);
            }
            return size;
        }

        /// <summary>
        /// Reads until the end of input. Unknown or mismatched tags are skipped, and a repeated tag
        /// keeps its last value.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                        Type = input.ReadInt32();
                        TypeFlag_ = true;
                        break;
                    }
                    case 16: {
                        Point = input.ReadInt32();
                        PointFlag_ = true;
                        break;
                    }
                    case 24: {
                        Status = input.ReadInt32();
                        StatusFlag_ = true;
                        break;
                    }
                }
            }
        }
    }
}
