/*
 * Request with no fields. It serializes to nothing, reports a size of 0, and on parsing skips each
 * field until ReadTag returns 0 at the end of input.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
    public sealed class ReqWarehouseTidy : IMessage
    {
        private static readonly MessageParser<ReqWarehouseTidy> _parser = new MessageParser<ReqWarehouseTidy>(() => new ReqWarehouseTidy());

        public static MessageParser<ReqWarehouseTidy> Parser { get { return _parser; } }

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
