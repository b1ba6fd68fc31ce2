/*
 * Holds one shared parser for AckChangeVerifyState; its factory gives each parse a fresh instance
 * with every flag down, and wire data is then merged into it.
 */
using Google.Protobuf;

namespace ProtoVO
{
    public sealed partial class AckChangeVerifyState : IMessage
    {
        
        private static readonly MessageParser<AckChangeVerifyState> _parser = new MessageParser<AckChangeVerifyState>(() => new AckChangeVerifyState());

        public static MessageParser<AckChangeVerifyState> Parser
        {
            get { return _parser; }
        }
    }
}
