/*
 * Request with no fields. Its encoding is empty, CalculateSize returns 0, and MergeFrom skips
 * every incoming field until ReadTag returns 0 at the end of input.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
    public sealed class ReqWarehouse : IMessage
    {
        private static readonly MessageParser<ReqWarehouse> _parser = new MessageParser<ReqWarehouse>(() => new ReqWarehouse());

        public static MessageParser<ReqWarehouse> Parser { get { return _parser; } }

        public void WriteTo(CodedOutputStream output)
        {
        }

        public int CalculateSize()
        {
            return 0;
        }

        public void MergeFrom(CodedInputStream input)
        {
            uint num;
            while ((num = input.ReadTag()) != 0U)
            {
                input.SkipLastField();
            }
        }
    }
}
