/*
 * Holds one buff entry as a protobuf message that tracks each field with an explicit presence flag
 * instead of comparing against default values. MergeFrom reads tags from a CodedInputStream,
 * stores each scalar through its property or appends to a repeated list, and raises the matching
 * flag. CalculateSize and WriteTo then visit only flagged fields, so a field that is zero but
 * flagged is still sent. Both must walk the same flagged fields, or a buffer sized by
 * CalculateSize will not match the bytes WriteTo produces.
 */
namespace ProtoVO
{
    using Google.Protobuf;
    using Google.Protobuf.Collections;

    public sealed class BuffVo : IMessage
    {
        /// <summary>
        /// Each presence flag is public and is raised by its setter, by MergeFrom or by a list
        /// getter. Clearing one by hand drops that field from CalculateSize and WriteTo, but the
        /// value stays in the backing field.
        /// </summary>
        public bool UidFlag_;
        private int uid_;
        public bool BuffIdFlag_;
        private int buffId_;
        public bool StartRoundFlag_;
        private int startRound_;
        public bool EndRoundFlag_;
        private int endRound_;
        public bool AttrsFlag_;
        /// <summary>
        /// Entries for field 5. MergeFrom appends here, so merging two inputs accumulates entries
        /// instead of replacing them.
        /// </summary>
        private readonly RepeatedField<KeyValueMap> attrs_ = new RepeatedField<KeyValueMap>();
        public bool StackCountFlag_;
        private int stackCount_;
        public bool StackCountMaxFlag_;
        private int stackCountMax_;
        public bool ReduceAttrsFlag_;
        private readonly RepeatedField<KeyValueMap> reduceAttrs_ = new RepeatedField<KeyValueMap>();
        private static readonly MessageParser<BuffVo> _parser = new MessageParser<BuffVo>(() => new BuffVo());
        /// <summary>
        /// Tag 0x2a is field 5 with wire type 2 (5 &lt;&lt; 3 | 2 = 42). Each entry is therefore
        /// its own length-delimited KeyValueMap, and the same codec must be used for reading,
        /// sizing and writing.
        /// </summary>
        private static readonly FieldCodec<KeyValueMap> _repeated_attrs_codec = FieldCodec.ForMessage<KeyValueMap>(0x2a, KeyValueMap.Parser);
        /// <summary>
        /// Tag 0x42 is field 8 with wire type 2 (8 &lt;&lt; 3 | 2 = 66).
        /// </summary>
        private static readonly FieldCodec<KeyValueMap> _repeated_reduceAttrs_codec = FieldCodec.ForMessage<KeyValueMap>(0x42, KeyValueMap.Parser);

        /// <summary>
        /// Loops until ReadTag returns 0, which happens at the end of the input or of the current
        /// length limit. A tag is the field number shifted left three bits plus the wire type, so
        /// 0x18 is field 3 as a varint. Scalars seen again are overwritten by the later value,
        /// while lists keep growing.
        /// </summary>
        public void MergeFrom(CodedInputStream input)
        {
            uint num;
            while ((num = input.ReadTag()) != 0)
            {
                switch (num)
                {
                    case 8:
                        this.Uid = input.ReadInt32();
                        this.UidFlag_ = true;
                        break;

                    case 0x10:
                        this.BuffId = input.ReadInt32();
                        this.BuffIdFlag_ = true;
                        break;

                    case 0x18:
                        this.StartRound = input.ReadInt32();
                        this.StartRoundFlag_ = true;
                        break;

                    case 0x20:
                        this.EndRound = input.ReadInt32();
                        this.EndRoundFlag_ = true;
                        break;

                    case 0x2a:
                        this.attrs_.AddEntriesFrom(input, _repeated_attrs_codec);
                        this.AttrsFlag_ = true;
                        break;

                    case 0x30:
                        this.StackCount = input.ReadInt32();
                        this.StackCountFlag_ = true;
                        break;

                    case 56:
                        this.StackCountMax = input.ReadInt32();
                        this.StackCountMaxFlag_ = true;
                        break;

                    case 0x42:
                        this.reduceAttrs_.AddEntriesFrom(input, _repeated_reduceAttrs_codec);
                        this.ReduceAttrsFlag_ = true;
                        break;

                    // Unknown tags, and known fields arriving with another wire type, are skipped
                    // and not stored, so reading and then writing drops them.
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the flagged fields in field-number order. A flagged value of 0 is still written
        /// as its tag plus one byte.
        /// </summary>
        public void WriteTo(CodedOutputStream output)
        {
            if (this.UidFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(this.Uid);
            }
            if (this.BuffIdFlag_)
            {
                output.WriteRawTag(0x10);
                output.WriteInt32(this.BuffId);
            }
            if (this.StartRoundFlag_)
            {
                output.WriteRawTag(0x18);
                output.WriteInt32(this.StartRound);
            }
            if (this.EndRoundFlag_)
            {
                output.WriteRawTag(0x20);
                output.WriteInt32(this.EndRound);
            }
            if (this.AttrsFlag_)
            {
                // The codec writes one tag and length prefix per entry. An empty list writes
                // nothing even when flagged.
                this.attrs_.WriteTo(output, _repeated_attrs_codec);
            }
            if (this.StackCountFlag_)
            {
                output.WriteRawTag(0x30);
                output.WriteInt32(this.StackCount);
            }
            if (this.StackCountMaxFlag_)
            {
                output.WriteRawTag(0x38);
                output.WriteInt32(this.StackCountMax);
            }
            if (this.ReduceAttrsFlag_)
            {
                this.reduceAttrs_.WriteTo(output, _repeated_reduceAttrs_codec);
            }
        }

        /// <summary>
        /// Every field here has a number below 16, so its tag costs one byte. For example, Uid 300
        /// costs 1 + 2 = 3 bytes. A negative int32 is sign-extended to a 10-byte varint, costing
        /// 11. List sizes come from the codecs and already include the per-entry tags and lengths.
        /// </summary>
        public int CalculateSize()
        {
            int num = 0;
            if (this.UidFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(this.Uid);
            }
            if (this.BuffIdFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(this.BuffId);
            }
            if (this.StartRoundFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(this.StartRound);
            }
            if (this.EndRoundFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(this.EndRound);
            }
            if (this.AttrsFlag_)
            {
                num += this.attrs_.CalculateSize(_repeated_attrs_codec);
            }
            if (this.StackCountFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(this.StackCount);
            }
            if (this.StackCountMaxFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(this.StackCountMax);
            }
            if (this.ReduceAttrsFlag_)
            {
                num += this.reduceAttrs_.CalculateSize(_repeated_reduceAttrs_codec);
            }
            return num;
        }

        /// <summary>
        /// Shared parser whose factory creates a new BuffVo for every parse.
        /// </summary>
        public static MessageParser<BuffVo> Parser
        {
            get
            {
                return _parser;
            }
        }

        public int Uid
        {
            get
            {
                return this.uid_;
            }
            set
            {
                this.uid_ = value;
                this.UidFlag_ = true;
            }
        }

        public int BuffId
        {
            get
            {
                return this.buffId_;
            }
            set
            {
                this.buffId_ = value;
                this.BuffIdFlag_ = true;
            }
        }

        public int StartRound
        {
            get
            {
                return this.startRound_;
            }
            set
            {
                this.startRound_ = value;
                this.StartRoundFlag_ = true;
            }
        }

        public int EndRound
        {
            get
            {
                return this.endRound_;
            }
            set
            {
                this.endRound_ = value;
                this.EndRoundFlag_ = true;
            }
        }

        /// <summary>
        /// Merely reading the list raises its flag, even if nothing is added. An empty flagged list
        /// still adds no bytes.
        /// </summary>
        public RepeatedField<KeyValueMap> Attrs
        {
            get
            {
                this.AttrsFlag_ = true;
                return this.attrs_;
            }
        }

        public int StackCount
        {
            get
            {
                return this.stackCount_;
            }
            set
            {
                this.stackCount_ = value;
                this.StackCountFlag_ = true;
            }
        }

        public int StackCountMax
        {
            get
            {
                return this.stackCountMax_;
            }
            set
            {
                this.stackCountMax_ = value;
                this.StackCountMaxFlag_ = true;
            }
        }

        /// <summary>
        /// Like Attrs, access alone sets the flag, so code that only inspects the list still
        /// changes the presence state.
        /// </summary>
        public RepeatedField<KeyValueMap> ReduceAttrs
        {
            get
            {
                this.ReduceAttrsFlag_ = true;
                return this.reduceAttrs_;
            }
        }
    }
}
