/*
 * Bundles a player's report list, point total, several int status fields, sign-up details,
 * schedule entries and member list into one message of eleven fields. Each field has a public
 * flag, raised by its setter or, for the three lists, by its getter. WriteTo emits the flagged
 * fields in field-number order from 1 to 11. CalculateSize counts the same fields with the same
 * tag sizes. MergeFrom accepts tags in any order, overwriting scalars and appending to lists.
 * Changing fields between CalculateSize and WriteTo makes the computed size disagree with the
 * bytes written.
 */
using Google.Protobuf;

namespace ProtoVO
{
    public sealed partial class AckGoldCupPlayerReport : IMessage
    {
        /// <summary>
        /// A list has no setter, so its getter raises the flag: merely reading Infos, even just to
        /// count it, marks the field for output.
        /// </summary>
        public bool InfosFlag_;
        /// <summary>
        /// Field 1 with the length-delimited wire type (1 &lt;&lt; 3 | 2 = 10); each
        /// PBGoldCupReport is written as its own tag, length and body record.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<PBGoldCupReport> _repeated_infos_codec
            = Google.Protobuf.FieldCodec.ForMessage(10, PBGoldCupReport.Parser);
        private readonly Google.Protobuf.Collections.RepeatedField<PBGoldCupReport> infos_ = new Google.Protobuf.Collections.RepeatedField<PBGoldCupReport>();
        public Google.Protobuf.Collections.RepeatedField<PBGoldCupReport> Infos
        {
            get
            {
                InfosFlag_ = true;
                return infos_;
            }
        }

        /// <summary>
        /// Scalar flags record assignment, not value: Point = 0 still writes 10 00.
        /// </summary>
        public bool PointFlag_;
        private int point_;
        public int Point
        {
            get { return point_; }
            set
            {
                point_ = value;
                PointFlag_ = true;
            }
        }

        public bool StatusFlag_;
        private int status_;
        public int Status
        {
            get { return status_; }
            set
            {
                status_ = value;
                StatusFlag_ = true;
            }
        }

        public bool FightTypeFlag_;
        private int fightType_;
        public int FightType
        {
            get { return fightType_; }
            set
            {
                fightType_ = value;
                FightTypeFlag_ = true;
            }
        }

        public bool FightStatusFlag_;
        private int fightStatus_;
        public int FightStatus
        {
            get { return fightStatus_; }
            set
            {
                fightStatus_ = value;
                FightStatusFlag_ = true;
            }
        }

        public bool SignUpFlag_;
        private bool signUp_;
        public bool SignUp
        {
            get { return signUp_; }
            set
            {
                signUp_ = value;
                SignUpFlag_ = true;
            }
        }

        public bool ScheduleInfosFlag_;
        /// <summary>
        /// Field 7 with the length-delimited wire type: 7 &lt;&lt; 3 | 2 = 58.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<PBGoldCupSchedule> _repeated_scheduleInfos_codec
            = Google.Protobuf.FieldCodec.ForMessage(58, PBGoldCupSchedule.Parser);
        private readonly Google.Protobuf.Collections.RepeatedField<PBGoldCupSchedule> scheduleInfos_ = new Google.Protobuf.Collections.RepeatedField<PBGoldCupSchedule>();
        public Google.Protobuf.Collections.RepeatedField<PBGoldCupSchedule> ScheduleInfos
        {
            get
            {
                ScheduleInfosFlag_ = true;
                return scheduleInfos_;
            }
        }

        public bool SignUpTimeFlag_;
        /// <summary>
        /// Starts as an empty string with its flag down, so nothing is sent until SignUpTime is
        /// assigned.
        /// </summary>
        private string signUpTime_ = "";
        public string SignUpTime
        {
            get { return signUpTime_; }
            set
            {
                // Assigning null throws ArgumentNullException at this point, leaving both the old
                // value and the flag unchanged.
                signUpTime_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
                SignUpTimeFlag_ = true;
            }
        }

        public bool SessionFlag_;
        private int session_;
        public int Session
        {
            get { return session_; }
            set
            {
                session_ = value;
                SessionFlag_ = true;
            }
        }

        public bool PvpTypeFlag_;
        private int pvpType_;
        public int PvpType
        {
            get { return pvpType_; }
            set
            {
                pvpType_ = value;
                PvpTypeFlag_ = true;
            }
        }

        public bool MemberInfosFlag_;
        /// <summary>
        /// Field 11 with the length-delimited wire type: 11 &lt;&lt; 3 | 2 = 90.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<PBSimplePlayerInfo> _repeated_memberInfos_codec
            = Google.Protobuf.FieldCodec.ForMessage(90, PBSimplePlayerInfo.Parser);
        private readonly Google.Protobuf.Collections.RepeatedField<PBSimplePlayerInfo> memberInfos_ = new Google.Protobuf.Collections.RepeatedField<PBSimplePlayerInfo>();
        public Google.Protobuf.Collections.RepeatedField<PBSimplePlayerInfo> MemberInfos
        {
            get
            {
                MemberInfosFlag_ = true;
                return memberInfos_;
            }
        }

        /// <summary>
        /// The raw tag bytes here must match the codec tags and the MergeFrom cases, or a reader
        /// would put values into the wrong field or skip them.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (InfosFlag_)
            {
                // A list that is flagged but empty writes nothing, so an Infos that was only read
                // costs no bytes.
                infos_.WriteTo(output, _repeated_infos_codec);
            }

            if (PointFlag_)
            {
                output.WriteRawTag(16);
                output.WriteInt32(Point);
            }

            if (StatusFlag_)
            {
                output.WriteRawTag(24);
                output.WriteInt32(Status);
            }

            if (FightTypeFlag_)
            {
                output.WriteRawTag(32);
                output.WriteInt32(FightType);
            }

            if (FightStatusFlag_)
            {
                output.WriteRawTag(40);
                output.WriteInt32(FightStatus);
            }

            if (SignUpFlag_)
            {
                output.WriteRawTag(48);
                // The bool is written as a varint 0 or 1 after tag 48.
                output.WriteBool(SignUp);
            }

            if (ScheduleInfosFlag_)
            {
                scheduleInfos_.WriteTo(output, _repeated_scheduleInfos_codec);
            }

            if (SignUpTimeFlag_)
            {
                output.WriteRawTag(66);
                // The string is written as a byte-length prefix followed by its UTF-8 bytes.
                output.WriteString(SignUpTime);
            }

            if (SessionFlag_)
            {
                output.WriteRawTag(72);
                output.WriteInt32(Session);
            }

            if (PvpTypeFlag_)
            {
                output.WriteRawTag(80);
                output.WriteInt32(PvpType);
            }

            if (MemberInfosFlag_)
            {
                memberInfos_.WriteTo(output, _repeated_memberInfos_codec);
            }
        }

        /// <summary>
        /// Counts exactly the fields WriteTo emits. If only Point = 300 and SignUp = true are
        /// flagged, the total is (1 + 2) + 2 = 5 bytes.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (InfosFlag_)
            {
                size += infos_.CalculateSize(_repeated_infos_codec);
            }
            if (PointFlag_)
            {
                // One tag byte suffices because every field number here is at most 15, so each tag
                // is below 128. A negative value adds 10 varint bytes.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Point);
            }
            if (StatusFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Status);
            }
            if (FightTypeFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(FightType);
            }
            if (FightStatusFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(FightStatus);
            }
            if (SignUpFlag_)
            {
                // A bool is one tag byte plus one value byte.
                size += 2;
            }
            if (ScheduleInfosFlag_)
            {
                size += scheduleInfos_.CalculateSize(_repeated_scheduleInfos_codec);
            }
            if (SignUpTimeFlag_)
            {
                // The string size covers the length prefix and the UTF-8 bytes: "abc" counts 1 +
                // 3, so 5 with the tag.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(SignUpTime);
            }
            if (SessionFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Session);
            }
            if (PvpTypeFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(PvpType);
            }
            if (MemberInfosFlag_)
            {
                size += memberInfos_.CalculateSize(_repeated_memberInfos_codec);
            }
            return size;
        }

        /// <summary>
        /// Reads until ReadTag returns 0 at the end of input. Fields may arrive in any order and
        /// may repeat: the last value of a scalar wins, and lists keep growing.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    // Unknown tags are skipped and dropped, including a known field number sent
                    // with a different wire type, so they are lost if the message is written out
                    // again.
                    default:
                        input.SkipLastField();
                        break;
                    case 10:
                        {
                            // Appends to the existing list, so merging the same bytes twice
                            // doubles the entries.
                            infos_.AddEntriesFrom(input, _repeated_infos_codec);
                            InfosFlag_ = true;
                            break;
                        }
                    case 16:
                        {
                            Point = input.ReadInt32();
                            PointFlag_ = true;
                            break;
                        }
                    case 24:
                        {
                            Status = input.ReadInt32();
                            StatusFlag_ = true;
                            break;
                        }
                    case 32:
                        {
                            FightType = input.ReadInt32();
                            FightTypeFlag_ = true;
                            break;
                        }
                    case 40:
                        {
                            FightStatus = input.ReadInt32();
                            FightStatusFlag_ = true;
                            break;
                        }
                    case 48:
                        {
                            SignUp = input.ReadBool();
                            SignUpFlag_ = true;
                            break;
                        }
                    case 58:
                        {
                            scheduleInfos_.AddEntriesFrom(input, _repeated_scheduleInfos_codec);
                            ScheduleInfosFlag_ = true;
                            break;
                        }
                    case 66:
                        {
                            // A later tag 66 replaces the earlier string rather than adding to it.
                            SignUpTime = input.ReadString();
                            SignUpTimeFlag_ = true;
                            break;
                        }
                    case 72:
                        {
                            Session = input.ReadInt32();
                            SessionFlag_ = true;
                            break;
                        }
                    case 80:
                        {
                            PvpType = input.ReadInt32();
                            PvpTypeFlag_ = true;
                            break;
                        }
                    case 90:
                        {
                            // Member entries are built with PBSimplePlayerInfo.Parser through the
                            // codec and appended after any already present.
                            memberInfos_.AddEntriesFrom(input, _repeated_memberInfos_codec);
                            MemberInfosFlag_ = true;
                            break;
                        }
                }
            }
        }
    }
}
