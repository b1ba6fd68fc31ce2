/*
 * Provides the shared parser for ReqFriendMark; each parse starts from a new factory-built
 * instance with its flags down.
 */
using Google.Protobuf;

namespace ProtoVO
{
    public sealed partial class ReqFriendMark : IMessage
    {
        
        private static readonly MessageParser<ReqFriendMark> _parser = new MessageParser<ReqFriendMark>(() => new ReqFriendMark());

        public static MessageParser<ReqFriendMark> Parser
        {
            get { return _parser; }
        }
    }
}
