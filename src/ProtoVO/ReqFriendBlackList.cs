/*
 * Represents a request with no fields. WriteTo emits nothing and CalculateSize is always 0.
 * MergeFrom reads and discards every incoming field, so any well-formed payload parses to an empty
 * instance.
 */
using Google.Protobuf;

namespace ProtoVO
{
    public sealed partial class ReqFriendBlackList : IMessage
    {

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
        }

        public int CalculateSize()
        {
            int size = 0;
            return size;
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                input.SkipLastField();
            }
        }
    }
}
