/*
 * Supplies the shared parser for AckFriendBlackList; each parse starts from a new instance built
 * by the factory, with no field flagged.
 */
namespace ProtoVO
{
    public sealed partial class AckFriendBlackList : Google.Protobuf.IMessage
    {
        
        private static readonly Google.Protobuf.MessageParser<AckFriendBlackList> _parser = new Google.Protobuf.MessageParser<AckFriendBlackList>(() => new AckFriendBlackList());

        public static Google.Protobuf.MessageParser<AckFriendBlackList> Parser
        {
            get { return _parser; }
        }
    }
}
