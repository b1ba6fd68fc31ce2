/*
 * Represents a message with no fields. It always serializes to nothing, its size is 0, and parsing
 * discards whatever fields arrive.
 */
using UnityEngine;
using Google.Protobuf;
using pb = global::Google.Protobuf;
namespace ProtoVO
{
    public sealed class ReqRemotelyWatchBattleList : global::Google.Protobuf.IMessage
    {
        private static readonly pb::MessageParser<ReqRemotelyWatchBattleList> _parser = new pb::MessageParser<ReqRemotelyWatchBattleList>(() => new ReqRemotelyWatchBattleList());

        public static pb::MessageParser<ReqRemotelyWatchBattleList> Parser { get { return _parser; } }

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
                // Skips each field by its wire type. ReadTag returns 0 at the end of input, which
                // stops the loop.
                input.SkipLastField();
            }
        }
    }
}
