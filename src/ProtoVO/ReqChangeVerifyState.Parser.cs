/*
 * Supplies one shared parser for ReqChangeVerifyState; each parse merges wire data into a fresh
 * factory-built instance whose flag is down.
 */
using Google.Protobuf;

namespace ProtoVO
{
    public sealed partial class ReqChangeVerifyState : IMessage
    {
        
        private static readonly MessageParser<ReqChangeVerifyState> _parser = new MessageParser<ReqChangeVerifyState>(() => new ReqChangeVerifyState());

        public static MessageParser<ReqChangeVerifyState> Parser
        {
            get { return _parser; }
        }
    }
}
