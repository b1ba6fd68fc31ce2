/*
 * Exposes the shared parser for AckFriendOp; every parse begins with a factory-built instance
 * whose flags are all down.
 */
using Google.Protobuf;

namespace ProtoVO
{
    public sealed partial class AckFriendOp : IMessage
    {
        
        private static readonly MessageParser<AckFriendOp> _parser = new MessageParser<AckFriendOp>(() => new AckFriendOp());

        public static MessageParser<AckFriendOp> Parser
        {
            get { return _parser; }
        }
    }
}
