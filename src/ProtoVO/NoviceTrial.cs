/*
 * Declares five wire messages that serialize through Google.Protobuf's CodedOutputStream and
 * CodedInputStream. There are two empty requests, a reply with a Replay bool and three int64
 * times, a request and a reply each holding one int32 Setting, and a reply holding a repeated list
 * of PBPet. Every scalar field pairs a private value with a public Flag_ bool that its setter
 * raises. WriteTo and CalculateSize include a field only when its flag is set, so an explicitly
 * set zero or false still goes on the wire while an untouched field does not. MergeFrom reads tags
 * until ReadTag returns 0, assigns known fields through their setters and skips all others.
 */
namespace ProtoVO
{
    public sealed class ReqNationalParade : global::Google.Protobuf.IMessage
    {
        /// <summary>
        /// One parser is shared per type. Its factory gives each parse a fresh instance with every
        /// flag false, so flags from an earlier message never carry over into a new one.
        /// </summary>
        private static readonly global::Google.Protobuf.MessageParser<ReqNationalParade> _parser = new global::Google.Protobuf.MessageParser<ReqNationalParade>(() => new ReqNationalParade());

        public static global::Google.Protobuf.MessageParser<ReqNationalParade> Parser
        {
            get { return _parser; }
        }

        /// <summary>
        /// Writes nothing because the message declares no fields. Its encoding is zero bytes, and
        /// an empty payload parses to a valid instance.
        /// </summary>
        public void WriteTo(global::Google.Protobuf.CodedOutputStream output)
        {
        }

        public int CalculateSize()
        {
            var size = 0;
            return size;
        }

        public void MergeFrom(global::Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            // ReadTag returns 0 at end of input. Every tag read here is skipped together with its
            // value because no field is recognised, so unexpected data is read past and dropped
            // rather than failing.
            while ((tag = input.ReadTag()) != 0)
            {
                input.SkipLastField();
            }
        }
    }

    public sealed class AckNationalParade : global::Google.Protobuf.IMessage
    {
        private static readonly global::Google.Protobuf.MessageParser<AckNationalParade> _parser = new global::Google.Protobuf.MessageParser<AckNationalParade>(() => new AckNationalParade());

        public static global::Google.Protobuf.MessageParser<AckNationalParade> Parser
        {
            get { return _parser; }
        }

        /// <summary>
        /// ReplayFlag_ is a public presence marker, raised by the Replay setter and by MergeFrom.
        /// It is the only test WriteTo and CalculateSize apply, so assigning false still writes the
        /// field, while never touching Replay omits it. Clearing the flag by hand drops the field
        /// from output without resetting the stored value.
        /// </summary>
        public bool ReplayFlag_;
        private bool replay_;

        public bool Replay
        {
            get { return replay_; }
            set
            {
                replay_ = value;
                ReplayFlag_ = true;
            }
        }

        /// <summary>
        /// Like ReplayFlag_, this flag is independent of the others, so any subset of Replay,
        /// OpenTime, StartTime and EndTime may be sent.
        /// </summary>
        public bool OpenTimeFlag_;
        private long openTime_;

        public long OpenTime
        {
            get { return openTime_; }
            set
            {
                openTime_ = value;
                OpenTimeFlag_ = true;
            }
        }

        public bool StartTimeFlag_;
        private long startTime_;

        public long StartTime
        {
            get { return startTime_; }
            set
            {
                startTime_ = value;
                StartTimeFlag_ = true;
            }
        }

        public bool EndTimeFlag_;
        private long endTime_;

        public long EndTime
        {
            get { return endTime_; }
            set
            {
                endTime_ = value;
                EndTimeFlag_ = true;
            }
        }

        /// <summary>
        /// Tags are (field number &lt;&lt; 3) | wire type, so 8, 16, 24 and 32 are fields 1 to 4
        /// with varint wire type. Fields are written in field-number order, and each tag fits in a
        /// single byte.
        /// </summary>
        public void WriteTo(global::Google.Protobuf.CodedOutputStream output)
        {
            if (ReplayFlag_)
            {
                output.WriteRawTag(8);
                output.WriteBool(Replay);
            }

            if (OpenTimeFlag_)
            {
                output.WriteRawTag(16);
                output.WriteInt64(OpenTime);
            }

            if (StartTimeFlag_)
            {
                output.WriteRawTag(24);
                output.WriteInt64(StartTime);
            }

            if (EndTimeFlag_)
            {
                output.WriteRawTag(32);
                output.WriteInt64(EndTime);
            }
        }

        public int CalculateSize()
        {
            var size = 0;
            if (ReplayFlag_)
            {
                // One tag byte plus one byte for the bool varint, which is 0 or 1.
                size += 1 + 1;
            }

            if (OpenTimeFlag_)
            {
                // ComputeInt64Size gives the varint length. OpenTime 300 takes 2 bytes, so this
                // adds 3; any negative value takes 10, adding 11.
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt64Size(OpenTime);
            }

            if (StartTimeFlag_)
            {
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt64Size(StartTime);
            }

            if (EndTimeFlag_)
            {
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt64Size(EndTime);
            }

            return size;
        }

        /// <summary>
        /// Fields may arrive in any order or more than once. A later scalar value overwrites the
        /// earlier one, since the setters simply assign.
        /// </summary>
        public void MergeFrom(global::Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                // The switch matches the whole tag, not only the field number. A field 1 to 4
                // arriving with a different wire type therefore falls to default and is skipped
                // rather than misread.
                switch (tag)
                {
                    case 8:
                        {
                            Replay = input.ReadBool();
                            ReplayFlag_ = true;
                            break;
                        }
                    case 16:
                        {
                            OpenTime = input.ReadInt64();
                            OpenTimeFlag_ = true;
                            break;
                        }
                    case 24:
                        {
                            StartTime = input.ReadInt64();
                            StartTimeFlag_ = true;
                            break;
                        }
                    case 32:
                        {
                            EndTime = input.ReadInt64();
                            EndTimeFlag_ = true;
                            break;
                        }
                    default:
                        {
                            // Unknown fields are consumed and discarded rather than retained, so
                            // re-serializing this object does not reproduce them.
                            input.SkipLastField();
                            break;
                        }
                }
            }
        }
    }

    /// <summary>
    /// A reply carrying one int32 Setting as field 1. ReqSetNoviceTrial below has the identical
    /// layout, so the bytes of either type parse as the other.
    /// </summary>
    public sealed class AckNoviceTrial : global::Google.Protobuf.IMessage
    {
        private static readonly global::Google.Protobuf.MessageParser<AckNoviceTrial> _parser = new global::Google.Protobuf.MessageParser<AckNoviceTrial>(() => new AckNoviceTrial());

        public static global::Google.Protobuf.MessageParser<AckNoviceTrial> Parser
        {
            get { return _parser; }
        }

        public bool SettingFlag_;
        private int setting_;

        public int Setting
        {
            get { return setting_; }
            set
            {
                setting_ = value;
                SettingFlag_ = true;
            }
        }

        public void WriteTo(global::Google.Protobuf.CodedOutputStream output)
        {
            if (SettingFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(Setting);
            }
        }

        public int CalculateSize()
        {
            var size = 0;
            if (SettingFlag_)
            {
                // Setting 5 costs 1 tag byte plus 1 varint byte, 2 in all. ComputeInt32Size
                // sign-extends negatives to 64 bits, so Setting -1 costs 1 + 10 = 11.
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt32Size(Setting);
            }

            return size;
        }

        public void MergeFrom(global::Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 8:
                        {
                            Setting = input.ReadInt32();
                            SettingFlag_ = true;
                            break;
                        }
                    default:
                        {
                            input.SkipLastField();
                            break;
                        }
                }
            }
        }
    }

    public sealed class ReqSetNoviceTrial : global::Google.Protobuf.IMessage
    {
        private static readonly global::Google.Protobuf.MessageParser<ReqSetNoviceTrial> _parser = new global::Google.Protobuf.MessageParser<ReqSetNoviceTrial>(() => new ReqSetNoviceTrial());

        public static global::Google.Protobuf.MessageParser<ReqSetNoviceTrial> Parser
        {
            get { return _parser; }
        }

        public bool SettingFlag_;
        private int setting_;

        public int Setting
        {
            get { return setting_; }
            set
            {
                setting_ = value;
                SettingFlag_ = true;
            }
        }

        public void WriteTo(global::Google.Protobuf.CodedOutputStream output)
        {
            if (SettingFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(Setting);
            }
        }

        public int CalculateSize()
        {
            var size = 0;
            if (SettingFlag_)
            {
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt32Size(Setting);
            }

            return size;
        }

        public void MergeFrom(global::Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 8:
                        {
                            Setting = input.ReadInt32();
                            SettingFlag_ = true;
                            break;
                        }
                    default:
                        {
                            input.SkipLastField();
                            break;
                        }
                }
            }
        }
    }
    /* 体验时间*/


    public sealed class ReqNoviceTrialPetList : global::Google.Protobuf.IMessage
    {
        private static readonly global::Google.Protobuf.MessageParser<ReqNoviceTrialPetList> _parser = new global::Google.Protobuf.MessageParser<ReqNoviceTrialPetList>(() => new ReqNoviceTrialPetList());

        public static global::Google.Protobuf.MessageParser<ReqNoviceTrialPetList> Parser
        {
            get { return _parser; }
        }

        /// <summary>
        /// Like ReqNationalParade, this request carries no fields and encodes to zero bytes.
        /// </summary>
        public void WriteTo(global::Google.Protobuf.CodedOutputStream output)
        {
        }

        public int CalculateSize()
        {
            var size = 0;
            return size;
        }

        public void MergeFrom(global::Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                input.SkipLastField();
            }
        }
    }

    public sealed class AckNoviceTrialPetList : global::Google.Protobuf.IMessage
    {
        private static readonly global::Google.Protobuf.MessageParser<AckNoviceTrialPetList> _parser = new global::Google.Protobuf.MessageParser<AckNoviceTrialPetList>(() => new AckNoviceTrialPetList());

        public static global::Google.Protobuf.MessageParser<AckNoviceTrialPetList> Parser
        {
            get { return _parser; }
        }

        /// <summary>
        /// PetListFlag_ is raised by any read of PetList, not only by adding to it, so merely
        /// fetching the list marks it present. An empty list still writes nothing, because
        /// RepeatedField emits one entry per element.
        /// </summary>
        public bool PetListFlag_;
        private readonly global::Google.Protobuf.Collections.RepeatedField<PBPet> petList_ = new global::Google.Protobuf.Collections.RepeatedField<PBPet>();
        /// <summary>
        /// Codec tag 10 is field 1 with length-delimited wire type ((1 &lt;&lt; 3) | 2). Each PBPet
        /// is written as its own tag, a length prefix and PBPet's encoding.
        /// </summary>
        private static readonly global::Google.Protobuf.FieldCodec<ProtoVO.PBPet> _repeated_petList_codec = global::Google.Protobuf.FieldCodec.ForMessage(10, ProtoVO.PBPet.Parser);

        public global::Google.Protobuf.Collections.RepeatedField<PBPet> PetList
        {
            get
            {
                // The getter raises the flag because the list is handed out for in-place changes,
                // and no setter exists to notice additions.
                PetListFlag_ = true;
                return petList_;
            }
        }

        public void WriteTo(global::Google.Protobuf.CodedOutputStream output)
        {
            if (PetListFlag_)
            {
                petList_.WriteTo(output, _repeated_petList_codec);
            }
        }

        public int CalculateSize()
        {
            var size = 0;
            if (PetListFlag_)
            {
                // Sums the tag, length prefix and body of every element; an empty list contributes
                // 0.
                size += petList_.CalculateSize(_repeated_petList_codec);
            }

            return size;
        }

        public void MergeFrom(global::Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 10:
                        {
                            // AddEntriesFrom appends one parsed PBPet for each tag 10 occurrence.
                            // Merging into a list that already has entries keeps the earlier pets
                            // and adds the new ones after them.
                            petList_.AddEntriesFrom(input, _repeated_petList_codec);
                            PetListFlag_ = true;
                            break;
                        }
                    default:
                        {
                            input.SkipLastField();
                            break;
                        }
                }
            }
        }
    }
}
