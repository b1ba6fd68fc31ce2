/*
 * Represents a quit request with no fields. It writes nothing, reports a size of zero, and when
 * reading it skips every tag until the input ends.
 */
using Google.Protobuf;

namespace ProtoVO
{
    /// <summary>
    /// 信息
    /// </summary>
    public sealed class ReqClientQuit : IMessage
    {

        private static readonly MessageParser<ReqClientQuit> _parser = new MessageParser<ReqClientQuit>(() => new ReqClientQuit());
        public static MessageParser<ReqClientQuit> Parser { get { return _parser; } }

        public void WriteTo(CodedOutputStream output)
        {
        }

        public int CalculateSize()
        {
            int size = 0;
            return size;
        }

        public void MergeFrom(CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        // All content is skipped, so a payload that does contain fields still
                        // parses into an empty message.
                        input.SkipLastField();
                        break;
                }
            }
        }
    }
}
