/*
 * Request with no fields. WriteTo emits nothing and CalculateSize reports 0. MergeFrom reads and
 * discards every field until ReadTag returns 0 at the end of input.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
    public sealed class ReqLuckPage : IMessage
    {
        private static readonly MessageParser<ReqLuckPage> _parser = new MessageParser<ReqLuckPage>(() => new ReqLuckPage());

        public static MessageParser<ReqLuckPage> Parser { get { return _parser; } }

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
