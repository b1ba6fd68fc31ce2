/*
 * Encodes two optional int32 fields, ServerId (field 1) and TargetPlayerId (field 2). Presence is
 * tracked per field by flags that the setters raise. Only flagged fields reach WriteTo's output
 * and CalculateSize's total.
 */
using UnityEngine;
using Google.Protobuf;
using pb = global::Google.Protobuf;
namespace ProtoVO
{
    public sealed class ReqWatchBattle : global::Google.Protobuf.IMessage
    {
        private static readonly pb::MessageParser<ReqWatchBattle> _parser = new pb::MessageParser<ReqWatchBattle>(() => new ReqWatchBattle());

        public static pb::MessageParser<ReqWatchBattle> Parser { get { return _parser; } }

        /// <summary>
        /// Raised by the ServerId setter for any value, so ServerId = 0 is written explicitly. If
        /// it stays false, the field is omitted.
        /// </summary>
        public bool ServerIdFlag_ = false;
        private int serverId_ = default(int);
        public int ServerId
        {
            get { return serverId_; }
            set
            {
                serverId_ = value;
                ServerIdFlag_ = true;
            }
        }

        public bool TargetPlayerIdFlag_ = false;
        private int targetPlayerId_ = default(int);
        public int TargetPlayerId
        {
            get { return targetPlayerId_; }
            set
            {
                targetPlayerId_ = value;
                TargetPlayerIdFlag_ = true;
            }
        }

        public void WriteTo(pb::CodedOutputStream output)
        {
            if (ServerIdFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(ServerId);
            }
            if (TargetPlayerIdFlag_)
            {
                // Tag 16 is field 2, varint. It is written after field 1 to keep field-number
                // order.
                output.WriteRawTag(16);
                output.WriteInt32(TargetPlayerId);
            }

        }

        public int CalculateSize()
        {
            int size = 0;
            if (ServerIdFlag_)
            {
                // A negative id costs 10 varint bytes, so ServerId -1 alone gives 1 + 10 = 11
                // bytes, while ServerId 1 gives 2.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(ServerId);
            }
            if (TargetPlayerIdFlag_)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(TargetPlayerId);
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
                        // Tags other than 8 and 16 are skipped. ReadTag returns 0 at the end of
                        // input, ending the loop, and a repeated tag overwrites the earlier value.
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            ServerId = input.ReadInt32();
                            break;
                        }
                    case 16:
                        {
                            TargetPlayerId = input.ReadInt32();
                            break;
                        }
                }
            }
        }
    }
}
