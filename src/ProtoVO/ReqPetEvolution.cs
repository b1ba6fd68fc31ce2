/*
 * Defines three pet-evolution messages in protobuf form: ReqPetEvolution with three int32 fields,
 * the field-less ReqPetCanEvolution, and AckPetCanEvolution holding a repeated int32 list. All use
 * the same presence flags: setters, or the list getter, raise a public flag, and only flagged
 * fields are written or counted. The empty message encodes to zero bytes, and its parser drops
 * every field it meets.
 */
namespace ProtoVO
{
    using Google.Protobuf;
    using Google.Protobuf.Collections;
    using pb = global::Google.Protobuf;
    using pbc = global::Google.Protobuf.Collections;
    using scg = global::System.Collections.Generic;
    /// <summary>宠物进化</summary>
    public sealed class ReqPetEvolution : pb::IMessage
    {
        /// <summary>
        /// New instances from this factory begin with all three flags false, so nothing is written
        /// until a property is set.
        /// </summary>
        private static readonly pb::MessageParser<ReqPetEvolution> _parser = new pb::MessageParser<ReqPetEvolution>(() => new ReqPetEvolution());
        public static pb::MessageParser<ReqPetEvolution> Parser { get { return _parser; } }

        #region Fields

        /// <summary> 进化ID    </summary>
        public bool EvolutionIdFlag_;
        private int evolutionId_;
        public int EvolutionId
        {
            get { return evolutionId_; }
            set
            {
                this.evolutionId_ = value;
                EvolutionIdFlag_ = true;
            }
        }

        /// <summary>   宠物ID    </summary>
        public bool PetIdFlag_;
        private int petId_;
        public int PetId
        {
            get { return petId_; }
            set
            {
                this.petId_ = value;
                PetIdFlag_ = true;
            }
        }

        /// <summary>   道具个数  </summary>
        public bool UseDiamondFlag_;
        /// <summary>
        /// UseDiamond is field 3 and is sent as a plain int32 varint, with no range check in this
        /// class.
        /// </summary>
        private int useDiamond_;
        public int UseDiamond
        {
            get { return useDiamond_; }
            set
            {
                this.useDiamond_ = value;
                UseDiamondFlag_ = true;
            }
        }

        #endregion


        #region IMessage

        public void WriteTo(pb::CodedOutputStream output)
        {
            // Tags 8, 16 and 24 are fields 1 to 3 with wire type 0. A request with only
            // EvolutionId = 5 and PetId = 200 set costs (1 + 1) + (1 + 2) = 5 bytes.
            if (EvolutionIdFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(EvolutionId);
            }
            if (PetIdFlag_)
            {
                output.WriteRawTag(16);
                output.WriteInt32(PetId);
            }
            if (UseDiamondFlag_)
            {
                output.WriteRawTag(24);
                output.WriteInt32(UseDiamond);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (EvolutionIdFlag_)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(EvolutionId);
            }
            if (PetIdFlag_)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(PetId);
            }
            if (UseDiamondFlag_)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(UseDiamond);
            }
            return size;
        }

        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            // Later occurrences of a field overwrite earlier ones, and unknown
                            // tags are skipped.
                            EvolutionId = input.ReadInt32();
                            EvolutionIdFlag_ = true;
                            break;
                        }
                    case 16:
                        {
                            PetId = input.ReadInt32();
                            PetIdFlag_ = true;
                            break;
                        }
                    case 24:
                        {
                            UseDiamond = input.ReadInt32();
                            UseDiamondFlag_ = true;
                            break;
                        }
                }
            }
        }

        #endregion

    }
    /// <summary>请求进化列表</summary>
    public sealed class ReqPetCanEvolution : pb::IMessage
    {
        private static readonly pb::MessageParser<ReqPetCanEvolution> _parser = new pb::MessageParser<ReqPetCanEvolution>(() => new ReqPetCanEvolution());
        public static pb::MessageParser<ReqPetCanEvolution> Parser { get { return _parser; } }

        #region IMessage

        /// <summary>
        /// Has no fields, so nothing is written and the encoded size is always 0.
        /// </summary>
        public void WriteTo(pb::CodedOutputStream output)
        {
        }

        public int CalculateSize()
        {
            int size = 0;
            return size;
        }

        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            // Reads to the end of the input only to skip whatever fields are present.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }

        #endregion

    }
    /// <summary>可进化列表返回</summary>
    public sealed class AckPetCanEvolution : pb::IMessage
    {
        /// <summary>
        /// Parsed instances start with an empty list and the flag down; only tags 8 and 10 raise
        /// it.
        /// </summary>
        private static readonly pb::MessageParser<AckPetCanEvolution> _parser = new pb::MessageParser<AckPetCanEvolution>(() => new AckPetCanEvolution());
        public static pb::MessageParser<AckPetCanEvolution> Parser { get { return _parser; } }

        #region Fields

        /// <summary>   进化ID列表   </summary>
        public bool CanEvolutionListFlag_;
        /// <summary>
        /// Tag 10 gives field 1 a length-delimited wire type, so the list is written packed. [3,
        /// 300] becomes tag 10, length 3, then the bytes for 3 and 300, five bytes in all.
        /// </summary>
        private static readonly pb::FieldCodec<int> _repeated_canEvolutionList_codec = pb::FieldCodec.ForInt32(10);
        private readonly pbc::RepeatedField<int> canEvolutionList_ = new pbc::RepeatedField<int>();
        public pbc::RepeatedField<int> CanEvolutionList
        {
            get
            {
                // Just reading the list raises the flag, but an empty list still writes nothing.
                this.CanEvolutionListFlag_ = true;
                return this.canEvolutionList_;
            }
        }

        #endregion


        #region IMessage

        public void WriteTo(pb::CodedOutputStream output)
        {
            if (CanEvolutionListFlag_)
            {
                canEvolutionList_.WriteTo(output, _repeated_canEvolutionList_codec);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (CanEvolutionListFlag_)
            {
                // Includes the tag and length prefix of the packed block, or 0 when the list is
                // empty.
                size += canEvolutionList_.CalculateSize(_repeated_canEvolutionList_codec);
            }
            return size;
        }

        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    // Tag 10 is the packed form and tag 8 a single unpacked varint. AddEntriesFrom
                    // accepts both and appends, so entries from several blocks accumulate.
                    case 10:
                    case 8:
                        {
                            this.canEvolutionList_.AddEntriesFrom(input, _repeated_canEvolutionList_codec);
                            CanEvolutionListFlag_ = true;
                            break;
                        }
                }
            }
        }

        #endregion

    }
}
