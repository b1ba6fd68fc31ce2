/*
 * Exposes the shared parser for ReqFriendBlackList; its factory creates the empty instance that
 * each parse fills.
 */
namespace ProtoVO
{
    public sealed partial class ReqFriendBlackList : Google.Protobuf.IMessage
    {
        
        private static readonly Google.Protobuf.MessageParser<ReqFriendBlackList> _parser = new Google.Protobuf.MessageParser<ReqFriendBlackList>(() => new ReqFriendBlackList());

        public static Google.Protobuf.MessageParser<ReqFriendBlackList> Parser
        {
            get { return _parser; }
        }
    }
}
