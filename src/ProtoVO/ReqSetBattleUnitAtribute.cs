/*
 * Combines an optional int32 Index (field 1) with a repeated list of KeyValueMap messages,
 * Atributes (field 2). Index is marked present by its setter, while the list is marked by reading
 * its getter. WriteTo and CalculateSize check the same two flags in the same order, and MergeFrom
 * fills both.
 */
using System;
using UnityEngine;
using Google.Protobuf;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace ProtoVO
{
    public sealed class ReqSetBattleUnitAtribute : global::Google.Protobuf.IMessage
    {
        private static readonly pb::MessageParser<ReqSetBattleUnitAtribute> _parser = new pb::MessageParser<ReqSetBattleUnitAtribute>(() => new ReqSetBattleUnitAtribute());

        public static pb::MessageParser<ReqSetBattleUnitAtribute> Parser { get { return _parser; } }

        public bool IndexFlag_ = false;
        private int index_ = default(int);
        public int Index
        {
            get { return index_; }
            set
            {
                index_ = value;
                IndexFlag_ = true;
            }
        }

        /// <summary>
        /// Tag 18 is field 2 with wire type 2. Each KeyValueMap is written as a separate tag,
        /// length and body, and read back with KeyValueMap.Parser.
        /// </summary>
        private static readonly pb::FieldCodec<ProtoVO.KeyValueMap> _repeated_atributes_codec
            = pb::FieldCodec.ForMessage(18, ProtoVO.KeyValueMap.Parser);
        private readonly pbc::RepeatedField<ProtoVO.KeyValueMap> atributes_ = new pbc::RepeatedField<ProtoVO.KeyValueMap>();
        /// <summary>
        /// Set by any read of Atributes, so the list counts as present as soon as a caller fetches
        /// it to add entries. An empty list still writes zero bytes.
        /// </summary>
        public bool AtributesFlag_ = false;
        public pbc::RepeatedField<ProtoVO.KeyValueMap> Atributes
        {
            get
            {
                AtributesFlag_ = true;
                return atributes_;
            }
        }


        public void WriteTo(pb::CodedOutputStream output)
        {
            if (IndexFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(Index);
            }
            if (AtributesFlag_)
            {
                atributes_.WriteTo(output, _repeated_atributes_codec);
            }

        }

        public int CalculateSize()
        {
            int size = 0;
            if (IndexFlag_)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Index);
            }
            if (AtributesFlag_)
            {
                // Example: Index 3 and one 4-byte entry give (1+1) + (1+1+4) = 8 bytes.
                size += atributes_.CalculateSize(_repeated_atributes_codec);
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
                            Index = input.ReadInt32();
                            break;
                        }
                    case 18:
                        {
                            // Appends one entry per occurrence of tag 18. Entries from earlier
                            // merges into the same instance are kept.
                            atributes_.AddEntriesFrom(input, _repeated_atributes_codec);
                            AtributesFlag_ = true;
                            break;
                        }
                }
            }
        }
    }
}
