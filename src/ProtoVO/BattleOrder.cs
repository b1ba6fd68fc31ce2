/*
 * Serializes and parses battle order data with Google.Protobuf's coded streams: a per-unit record
 * with three int32 fields and a repeated KeyValueMap list, and a container holding a list of those
 * records. Each scalar has a public presence flag that its setter raises. WriteTo and
 * CalculateSize emit or count only flagged fields, so a field set to 0 is still sent while an
 * untouched one is not. MergeFrom reads tags until the stream reports 0, overwriting scalars,
 * appending to lists and skipping unknown tags. The container's codec decodes each element with
 * the per-unit parser.
 */
using System;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
    /// <summary>
    /// Fields 1 to 3 are varint int32 values (tags 8, 16, 24) and field 4 is a length-delimited
    /// repeated KeyValueMap.
    /// </summary>
    public sealed class AckBattleUnitOrderInfo : IMessage
    {
        private static readonly MessageParser<AckBattleUnitOrderInfo> _parser = new MessageParser<AckBattleUnitOrderInfo>(() => new AckBattleUnitOrderInfo());
        /// <summary>
        /// Tag 34 is (4 &lt;&lt; 3) | 2, meaning field 4 with the length-delimited wire type, so
        /// each KeyValueMap entry is written as its own tagged, length-prefixed element.
        /// </summary>
        private static readonly FieldCodec<KeyValueMap> _repeated_atributes_codec = FieldCodec.ForMessage<KeyValueMap>(34u, KeyValueMap.Parser);
        private readonly RepeatedField<KeyValueMap> atributes_ = new RepeatedField<KeyValueMap>();

        public bool IndexFlag_;
        private int index_;
        public bool OrderFlag_;
        private int order_;
        public bool JobFlag_;
        private int job_;
        public bool AtributesFlag_;

        public static MessageParser<AckBattleUnitOrderInfo> Parser
        {
            get
            {
                return _parser;
            }
        }

        public int Index
        {
            get { return index_; }
            set
            {
                index_ = value;
                IndexFlag_ = true;
            }
        }

        public int Order
        {
            get { return order_; }
            set
            {
                order_ = value;
                OrderFlag_ = true;
            }
        }

        public int Job
        {
            get { return job_; }
            set
            {
                job_ = value;
                JobFlag_ = true;
            }
        }

        public RepeatedField<KeyValueMap> Atributes
        {
            get
            {
                // Reading the list raises the flag because callers fill it through this getter, as
                // there is no setter; an empty list still writes no bytes.
                AtributesFlag_ = true;
                return atributes_;
            }
        }

        public void WriteTo(CodedOutputStream output)
        {
            if (IndexFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(Index);
            }
            if (OrderFlag_)
            {
                output.WriteRawTag(16);
                output.WriteInt32(Order);
            }
            if (JobFlag_)
            {
                output.WriteRawTag(24);
                output.WriteInt32(Job);
            }
            if (AtributesFlag_)
            {
                atributes_.WriteTo(output, _repeated_atributes_codec);
            }
        }

        /// <summary>
        /// This must agree with WriteTo field by field, because a wrong size corrupts the length
        /// prefix when this record is nested. Each scalar costs one tag byte, since all tags are
        /// below 128, plus its varint. Index 300 gives 1 + 2 = 3 bytes, while a negative value such
        /// as -1 gives 1 + 10 = 11.
        /// </summary>
        public int CalculateSize()
        {
            int num = 0;
            if (IndexFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(Index);
            }
            if (OrderFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(Order);
            }
            if (JobFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(Job);
            }
            if (AtributesFlag_)
            {
                num += atributes_.CalculateSize(_repeated_atributes_codec);
            }
            return num;
        }

        public void MergeFrom(CodedInputStream input)
        {
            uint tag;
            // ReadTag returns 0 at the end of the input or at the current length limit, so a
            // record nested in the container stops at its own boundary.
            while ((tag = input.ReadTag()) != 0u)
            {
                if (tag == 8u)
                {
                    Index = input.ReadInt32();
                    IndexFlag_ = true;
                    continue;
                }
                if (tag == 16u)
                {
                    Order = input.ReadInt32();
                    OrderFlag_ = true;
                    continue;
                }
                if (tag == 24u)
                {
                    Job = input.ReadInt32();
                    JobFlag_ = true;
                    continue;
                }
                if (tag == 34u)
                {
                    // Entries are appended rather than replaced, so merging two inputs
                    // concatenates their attribute lists.
                    atributes_.AddEntriesFrom(input, _repeated_atributes_codec);
                    AtributesFlag_ = true;
                    continue;
                }
                // Any other tag is skipped and its data dropped, so input with extra fields still
                // parses.
                input.SkipLastField();
            }
        }
    }

    public sealed class AckBattleAllOrderInfo : IMessage
    {
        private static readonly MessageParser<AckBattleAllOrderInfo> _parser = new MessageParser<AckBattleAllOrderInfo>(() => new AckBattleAllOrderInfo());
        /// <summary>
        /// Tag 10 is field 1, length-delimited; AckBattleUnitOrderInfo.Parser decodes each list
        /// element.
        /// </summary>
        private static readonly FieldCodec<AckBattleUnitOrderInfo> _repeated_infos_codec = FieldCodec.ForMessage<AckBattleUnitOrderInfo>(10u, AckBattleUnitOrderInfo.Parser);
        private readonly RepeatedField<AckBattleUnitOrderInfo> infos_ = new RepeatedField<AckBattleUnitOrderInfo>();

        public bool InfosFlag_;

        public static MessageParser<AckBattleAllOrderInfo> Parser
        {
            get
            {
                return _parser;
            }
        }

        public RepeatedField<AckBattleUnitOrderInfo> Infos
        {
            get
            {
                InfosFlag_ = true;
                return infos_;
            }
        }

        public void WriteTo(CodedOutputStream output)
        {
            if (InfosFlag_)
            {
                infos_.WriteTo(output, _repeated_infos_codec);
            }
        }

        public int CalculateSize()
        {
            int num = 0;
            if (InfosFlag_)
            {
                num += infos_.CalculateSize(_repeated_infos_codec);
            }
            return num;
        }

        public void MergeFrom(CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                // Any tag other than field 1 is skipped. Each matching occurrence appends one more
                // record to infos_.
                if (tag != 10u)
                {
                    input.SkipLastField();
                    continue;
                }
                infos_.AddEntriesFrom(input, _repeated_infos_codec);
                InfosFlag_ = true;
            }
        }
    }
}
