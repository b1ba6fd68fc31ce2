/*
 * Defines a message with no fields. It writes nothing, its size is 0, and parsing consumes and
 * discards every field it meets.
 */
using UnityEngine;
using Google.Protobuf;
using pb = global::Google.Protobuf;
namespace ProtoVO
{
    public sealed class AckOutBattle : global::Google.Protobuf.IMessage
    {
        private static readonly pb::MessageParser<AckOutBattle> _parser = new pb::MessageParser<AckOutBattle>(() => new AckOutBattle());

        public static pb::MessageParser<AckOutBattle> Parser { get { return _parser; } }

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
            while ((tag = input.ReadTag()) != 0)
            {
                // Each tag is skipped by its wire type, so the whole input is consumed.
                input.SkipLastField();
            }
        }
    }
}
