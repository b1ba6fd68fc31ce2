/*
 * Describes a champion entry: a nested PBSimplePlayerInfo (field 1), the session and pvp type
 * ints, a 64-bit time, and a list of member PBSimplePlayerInfo records (field 5). Presence flags
 * decide which fields WriteTo and CalculateSize include. The setters raise the flags for the
 * scalars and the player, and the Members getter raises its own. MergeFrom does not replace the
 * nested player: it merges incoming data into the existing instance, creating one only when none
 * exists.
 */
using Google.Protobuf;

namespace ProtoVO
{
    public sealed partial class PBGoldCupChampion : IMessage
    {
        public bool PlayerFlag_;
        /// <summary>
        /// Null until it is assigned or until tag 10 is read; later tag-10 records are merged into
        /// this same instance.
        /// </summary>
        private PBSimplePlayerInfo player_;
        public PBSimplePlayerInfo Player
        {
            get { return player_; }
            set
            {
                player_ = value;
                PlayerFlag_ = true;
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

        public bool TimeFlag_;
        /// <summary>
        /// Written as a signed varint under tag 24; a negative Time takes 10 varint bytes.
        /// </summary>
        private long time_;
        public long Time
        {
            get { return time_; }
            set
            {
                time_ = value;
                TimeFlag_ = true;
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

        public bool MembersFlag_;
        private static readonly Google.Protobuf.FieldCodec<PBSimplePlayerInfo> _repeated_members_codec
            = Google.Protobuf.FieldCodec.ForMessage(42, PBSimplePlayerInfo.Parser);
        private readonly Google.Protobuf.Collections.RepeatedField<PBSimplePlayerInfo> members_ = new Google.Protobuf.Collections.RepeatedField<PBSimplePlayerInfo>();
        public Google.Protobuf.Collections.RepeatedField<PBSimplePlayerInfo> Members
        {
            get
            {
                MembersFlag_ = true;
                return members_;
            }
        }

        /// <summary>
        /// Writes fields in order 1 to 5; the player goes out as tag 10, then its length, then its
        /// own bytes.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (PlayerFlag_)
            {
                output.WriteRawTag(10);
                output.WriteMessage(Player);
            }

            if (SessionFlag_)
            {
                output.WriteRawTag(16);
                output.WriteInt32(Session);
            }

            if (TimeFlag_)
            {
                output.WriteRawTag(24);
                output.WriteInt64(Time);
            }

            if (PvpTypeFlag_)
            {
                output.WriteRawTag(32);
                output.WriteInt32(PvpType);
            }

            if (MembersFlag_)
            {
                members_.WriteTo(output, _repeated_members_codec);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (PlayerFlag_)
            {
                // ComputeMessageSize adds the length prefix to the player's own CalculateSize, so
                // the player's flags also shape this total.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(Player);
            }
            if (SessionFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Session);
            }
            if (TimeFlag_)
            {
                // Time = 1000 needs 2 varint bytes, so 3 bytes with the tag.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Time);
            }
            if (PvpTypeFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(PvpType);
            }
            if (MembersFlag_)
            {
                size += members_.CalculateSize(_repeated_members_codec);
            }
            return size;
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 10:
                        {
                            // Creates a player only when none is present. If one is already set,
                            // that instance is changed in place, and its fields survive unless the
                            // incoming record overwrites them.
                            if (player_ == null)
                            {
                                player_ = new PBSimplePlayerInfo();
                            }
                            input.ReadMessage(player_);
                            // Needed because player_ is filled directly, bypassing the setter that
                            // would otherwise raise the flag.
                            PlayerFlag_ = true;
                            break;
                        }
                    case 16:
                        {
                            Session = input.ReadInt32();
                            SessionFlag_ = true;
                            break;
                        }
                    case 24:
                        {
                            Time = input.ReadInt64();
                            TimeFlag_ = true;
                            break;
                        }
                    case 32:
                        {
                            PvpType = input.ReadInt32();
                            PvpTypeFlag_ = true;
                            break;
                        }
                    case 42:
                        {
                            // Appends, so members already in the list stay ahead of the newly read
                            // ones.
                            members_.AddEntriesFrom(input, _repeated_members_codec);
                            MembersFlag_ = true;
                            break;
                        }
                }
            }
        }
    }
}
