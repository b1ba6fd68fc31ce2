/*
 * Defines a message with no fields. WriteTo emits nothing, CalculateSize is always 0, and
 * MergeFrom reads the input to its end while discarding each field.
 */
using UnityEngine;
using Google.Protobuf;
using pb = global::Google.Protobuf;
namespace ProtoVO
{
    public sealed class ReqExitWatchBattle : global::Google.Protobuf.IMessage
    {
        private static readonly pb::MessageParser<ReqExitWatchBattle> _parser = new pb::MessageParser<ReqExitWatchBattle>(() => new ReqExitWatchBattle());

        public static pb::MessageParser<ReqExitWatchBattle> Parser { get { return _parser; } }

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
                // Every tag is skipped by its wire type, and no field is kept.
                input.SkipLastField();
            }
        }
    }
}
