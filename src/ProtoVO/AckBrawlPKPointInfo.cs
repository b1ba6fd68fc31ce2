/*
 * Holds three int32 counters and a list of PBBrawlPKTeamInfo entries as a protobuf message with
 * manual presence flags. Scalar setters and any access to TeamInfos raise the flags. WriteTo and
 * CalculateSize emit only flagged fields, in the order 1 to 4. MergeFrom appends team entries,
 * overwrites the counters, and skips any tag it does not know.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace ProtoVO {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class AckBrawlPKPointInfo : pb::IMessage {
        public bool PointFlag_;
        private int point_;

        public static pb::MessageParser<AckBrawlPKPointInfo> Parser { get { return _parser; } }

        public int Point {
            get { return point_; }
            set {
                point_ = value;
                PointFlag_ = true;
            }
        }

        private static readonly pb::MessageParser<AckBrawlPKPointInfo> _parser = new pb::MessageParser<AckBrawlPKPointInfo>(() => new AckBrawlPKPointInfo());
        /// <summary>
        /// Public. When false, WinCount is left out of both WriteTo and CalculateSize, whatever
        /// value is stored.
        /// </summary>
        public bool WinCountFlag_;
        private int winCount_;

        public int WinCount {
            get { return winCount_; }
            set {
                winCount_ = value;
                WinCountFlag_ = true;
            }
        }

        public bool JoinCountFlag_;
        private int joinCount_;

        public int JoinCount {
            get { return joinCount_; }
            set {
                joinCount_ = value;
                JoinCountFlag_ = true;
            }
        }

        public bool TeamInfosFlag_;
        private readonly pbc::RepeatedField<PBBrawlPKTeamInfo> teamInfos_ = new pbc::RepeatedField<PBBrawlPKTeamInfo>();

        /// <summary>
        /// The list has no setter: callers change the returned instance. Merely reading the list
        /// marks it present.
        /// </summary>
        public pbc::RepeatedField<PBBrawlPKTeamInfo> TeamInfos {
            get {
                TeamInfosFlag_ = true;
                return teamInfos_;
            }
        }

        public void WriteTo(pb::CodedOutputStream output) {
            if (PointFlag_) {
                output.WriteRawTag(8);
                output.WriteInt32(Point);
            }
            if (WinCountFlag_) {
                output.WriteRawTag(16);
                output.WriteInt32(WinCount);
            }
            if (JoinCountFlag_) {
                output.WriteRawTag(24);
                output.WriteInt32(JoinCount);
            }
            if (TeamInfosFlag_) {
                // Writes every team entry under tag 34, (4 << 3) | 2, with its length, after the
                // three varint fields.
                teamInfos_.WriteTo(output, _repeated_teamInfos_codec);
            }
        }

        /// <summary>
        /// For example, Point 150, WinCount 3 and JoinCount 5 give (1+2) + (1+1) + (1+1) = 7 bytes,
        /// plus the list's size, which is 0 when the list is empty.
        /// </summary>
        public int CalculateSize() {
            int size = 0;
            if (PointFlag_) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Point);
            }
            if (WinCountFlag_) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(WinCount);
            }
            if (JoinCountFlag_) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(JoinCount);
            }
            if (TeamInfosFlag_) {
                size += teamInfos_.CalculateSize(_repeated_teamInfos_codec);
            }
            return size;
        }

        /// <summary>
        /// Reads tags until ReadTag returns 0. A later scalar value replaces an earlier one, while
        /// tag-34 records accumulate.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                        Point = input.ReadInt32();
                        PointFlag_ = true;
                        break;
                    }
                    case 16: {
                        WinCount = input.ReadInt32();
                        WinCountFlag_ = true;
                        break;
                    }
                    case 24: {
                        JoinCount = input.ReadInt32();
                        JoinCountFlag_ = true;
                        break;
                    }
                    case 34: {
                        // Appends one decoded PBBrawlPKTeamInfo per record, and keeps the entries
                        // already in the list.
                        teamInfos_.AddEntriesFrom(input, _repeated_teamInfos_codec);
                        TeamInfosFlag_ = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The tag 34 used here has to match the MergeFrom case label and is written before each
        /// entry.
        /// </summary>
        private static readonly pb::FieldCodec<PBBrawlPKTeamInfo> _repeated_teamInfos_codec = pb::FieldCodec.ForMessage(34, PBBrawlPKTeamInfo.Parser);
    }
}
