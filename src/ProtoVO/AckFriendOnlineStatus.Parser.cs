/*
 * Provides the shared parser for AckFriendOnlineStatus; its factory creates a new, unflagged
 * instance that each parse fills from the input.
 */
using Google.Protobuf;

namespace ProtoVO
{
    public sealed partial class AckFriendOnlineStatus : IMessage
    {
        
        private static readonly MessageParser<AckFriendOnlineStatus> _parser = new MessageParser<AckFriendOnlineStatus>(() => new AckFriendOnlineStatus());

        public static MessageParser<AckFriendOnlineStatus> Parser
        {
            get { return _parser; }
        }
    }
}
