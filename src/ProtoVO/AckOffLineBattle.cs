/*
 * Carries one optional int32, Code, as protobuf field 1. It is written and sized only after the
 * setter or MergeFrom has marked it present.
 */
using UnityEngine;
using Google.Protobuf;
using pb = global::Google.Protobuf;
namespace ProtoVO
{
    public sealed class AckOffLineBattle : global::Google.Protobuf.IMessage
    {
        private static readonly pb::MessageParser<AckOffLineBattle> _parser = new pb::MessageParser<AckOffLineBattle>(() => new AckOffLineBattle());

        public static pb::MessageParser<AckOffLineBattle> Parser { get { return _parser; } }

        /// <summary>
        /// Set on any assignment to Code, including zero, so an explicit 0 is still transmitted.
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
                // The varint length depends on the value. Code 5 costs 1+1 = 2 bytes and Code 300
                // costs 1+2 = 3. Any negative Code is sign-extended to 10 bytes, giving 11.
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
                    case 8:
                        {
                            // Assigning through the setter marks the field present, so
                            // re-serializing a decoded message writes Code again.
                            Code = input.ReadInt32();
                            break;
                        }
                }
            }
        }
    }
}
