/*
 * Models an empty message: serializing produces zero bytes, and parsing consumes any fields
 * present and discards them.
 */
using UnityEngine;
using Google.Protobuf;
using pb = global::Google.Protobuf;
namespace ProtoVO
{
    public sealed class ReqOffLineBattle : global::Google.Protobuf.IMessage
    {
        private static readonly pb::MessageParser<ReqOffLineBattle> _parser = new pb::MessageParser<ReqOffLineBattle>(() => new ReqOffLineBattle());

        public static pb::MessageParser<ReqOffLineBattle> Parser { get { return _parser; } }

        public void WriteTo(pb::CodedOutputStream output)
        {
        }

        public int CalculateSize()
        {
            // Always zero, matching WriteTo, which writes nothing.
            int size = 0;
            return size;
        }

        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                // Each field is skipped by its wire type until ReadTag returns 0 at the end of
                // input.
                input.SkipLastField();
            }
        }
    }
}
