/*
 * Encodes a single optional int32, Code, as protobuf field 1. The field reaches the wire only
 * after assignment or decoding has set CodeFlag_.
 */
using UnityEngine;
using Google.Protobuf;
using pb = global::Google.Protobuf;
namespace ProtoVO
{
    public sealed class AckWatchBattle : global::Google.Protobuf.IMessage
    {
        private static readonly pb::MessageParser<AckWatchBattle> _parser = new pb::MessageParser<AckWatchBattle>(() => new AckWatchBattle());

        public static pb::MessageParser<AckWatchBattle> Parser { get { return _parser; } }

        /// <summary>
        /// Public flag checked by both WriteTo and CalculateSize. The setter raises it
        /// unconditionally, so Code = 0 is still sent.
        /// </summary>
        public bool CodeFlag_ = false;
        private int code_ = default(int);
        public int Code
        {
            get { return code_; }
            set
            {
                code_ = value;
                CodeFlag_ = true;
            }
        }

        public void WriteTo(pb::CodedOutputStream output)
        {
            if (CodeFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(Code);
            }

        }

        public int CalculateSize()
        {
            int size = 0;
            if (CodeFlag_)
            {
                // One tag byte plus the varint length. Values 0 to 127 take 1 byte, 128 to 16383
                // take 2, and negative values take 10.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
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
                    // Tag 8 is field 1 as a varint. A repeated tag 8 overwrites the earlier value.
                    case 8:
                        {
                            Code = input.ReadInt32();
                            break;
                        }
                }
            }
        }
    }
}
