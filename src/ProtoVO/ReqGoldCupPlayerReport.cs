/*
 * Represents a request with no fields. WriteTo writes nothing and CalculateSize always returns 0.
 * MergeFrom consumes every incoming field and drops it, so any well-formed input yields an empty
 * instance.
 */
using Google.Protobuf;

namespace ProtoVO
{
    public sealed partial class ReqGoldCupPlayerReport : IMessage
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
