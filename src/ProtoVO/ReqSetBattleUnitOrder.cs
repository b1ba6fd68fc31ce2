/*
 * Carries three optional int32 fields: Index (1), Order (2) and Job (3). Each setter records
 * presence in its own public flag. WriteTo emits only the flagged fields, in field-number order,
 * and CalculateSize adds one tag byte plus the varint length for each of those same fields.
 * MergeFrom decodes by tag through the setters, so every received field is marked present again.
 */
using System;
using UnityEngine;
using Google.Protobuf;
using pb = global::Google.Protobuf;
namespace ProtoVO
{
    public sealed class ReqSetBattleUnitOrder : global::Google.Protobuf.IMessage
    {
        private static readonly pb::MessageParser<ReqSetBattleUnitOrder> _parser = new pb::MessageParser<ReqSetBattleUnitOrder>(() => new ReqSetBattleUnitOrder());

        public static pb::MessageParser<ReqSetBattleUnitOrder> Parser { get { return _parser; } }

        /// <summary>
        /// Each flag below starts false and is raised by its setter on any assignment, even of 0.
        /// Sending 0 therefore requires assigning it rather than relying on the default.
        /// </summary>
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

        public bool OrderFlag_ = false;
        private int order_ = default(int);
        public int Order
        {
            get { return order_; }
            set
            {
                order_ = value;
                OrderFlag_ = true;
            }
        }

        public bool JobFlag_ = false;
        private int job_ = default(int);
        public int Job
        {
            get { return job_; }
            set
            {
                job_ = value;
                JobFlag_ = true;
            }
        }

        public void WriteTo(pb::CodedOutputStream output)
        {
            if (IndexFlag_)
            {
                // Tags 8, 16 and 24 are fields 1, 2 and 3, all of varint wire type.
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

        }

        public int CalculateSize()
        {
            int size = 0;
            // Example: Index 2, Order 150 and Job unset give (1+1) + (1+2) = 5 bytes, because 150
            // exceeds 127 and needs a second varint byte.
            if (IndexFlag_)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Index);
            }
            if (OrderFlag_)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Order);
            }
            if (JobFlag_)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Job);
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
                    // Unknown tags are skipped. An omitted field keeps its current value and flag,
                    // so merging into a reused instance can retain earlier values.
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            Index = input.ReadInt32();
                            break;
                        }
                    case 16:
                        {
                            Order = input.ReadInt32();
                            break;
                        }
                    case 24:
                        {
                            Job = input.ReadInt32();
                            break;
                        }
                }
            }
        }
    }
}
