/*
 * Holds two int32 values, a list of PBSimplePlayerInfo opponents and a bool, as a protobuf message
 * that tracks presence itself. Setters raise the scalar flags, and any access to Opponents raises
 * the list flag. WriteTo and CalculateSize emit flagged fields in the order 1 to 4, with opponents
 * as repeated length-delimited records. MergeFrom appends opponents and overwrites scalars, and it
 * skips unknown tags.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace ProtoVO {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class AckBrawlPKMatchInfo : pb::IMessage {
        public bool StatusFlag_;
        private int status_;

        public static pb::MessageParser<AckBrawlPKMatchInfo> Parser { get { return _parser; } }

        public int Status {
            get { return status_; }
            set {
                status_ = value;
                StatusFlag_ = true;
            }
        }

        private static readonly pb::MessageParser<AckBrawlPKMatchInfo> _parser = new pb::MessageParser<AckBrawlPKMatchInfo>(() => new AckBrawlPKMatchInfo());
        public bool SecondFlag_;
        private int second_;

        public int Second {
            get { return second_; }
            set {
                second_ = value;
                SecondFlag_ = true;
            }
        }

        /// <summary>
        /// Raised even by a read of Opponents. An empty list still writes no bytes, so the flag
        /// matters only once entries exist.
        /// </summary>
        public bool OpponentsFlag_;
        private readonly pbc::RepeatedField<PBSimplePlayerInfo> opponents_ = new pbc::RepeatedField<PBSimplePlayerInfo>();

        /// <summary>
        /// Returns the live list: callers add or remove opponents on it directly, because there is
        /// no setter.
        /// </summary>
        public pbc::RepeatedField<PBSimplePlayerInfo> Opponents {
            get {
                OpponentsFlag_ = true;
                return opponents_;
            }
        }

        public bool NotShowFlag_;
        private bool notShow_;

        public bool NotShow {
            get { return notShow_; }
            set {
                notShow_ = value;
                NotShowFlag_ = true;
            }
        }

        public void WriteTo(pb::CodedOutputStream output) {
            if (StatusFlag_) {
                output.WriteRawTag(8);
                output.WriteInt32(Status);
            }
            if (SecondFlag_) {
                output.WriteRawTag(16);
                output.WriteInt32(Second);
            }
            if (OpponentsFlag_) {
                // Writes each opponent under tag 26, (3 << 3) | 2, with a length prefix. This
                // places the list between the Second field and the NotShow field in the output.
                opponents_.WriteTo(output, _repeated_opponents_codec);
            }
            if (NotShowFlag_) {
                output.WriteRawTag(32);
                output.WriteBool(NotShow);
            }
        }

        /// <summary>
        /// For example, Status 2, Second 30 and NotShow false give (1+1) + (1+1) + (1+1) = 6 bytes,
        /// plus the list's own size, which is 0 when the list is empty.
        /// </summary>
        public int CalculateSize() {
            int size = 0;
            if (StatusFlag_) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Status);
            }
            if (SecondFlag_) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Second);
            }
            if (OpponentsFlag_) {
                size += opponents_.CalculateSize(_repeated_opponents_codec);
            }
            if (NotShowFlag_) {
                // A bool is always one tag byte plus one value byte.
                size += 1 + 1;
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
                        Status = input.ReadInt32();
                        StatusFlag_ = true;
                        break;
                    }
                    case 16: {
                        Second = input.ReadInt32();
                        SecondFlag_ = true;
                        break;
                    }
                    case 26: {
                        // Each tag-26 record adds one opponent, so opponents spread across the
                        // stream are all kept in arrival order.
                        opponents_.AddEntriesFrom(input, _repeated_opponents_codec);
                        OpponentsFlag_ = true;
                        break;
                    }
                    case 32: {
                        NotShow = input.ReadBool();
                        NotShowFlag_ = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The tag given here must equal the case label 26 in MergeFrom, or list entries would be
        /// skipped as unknown.
        /// </summary>
        private static readonly pb::FieldCodec<PBSimplePlayerInfo> _repeated_opponents_codec = pb::FieldCodec.ForMessage(26, PBSimplePlayerInfo.Parser);
    }
}
