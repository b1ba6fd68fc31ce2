/*
 * Keeps the shared parser for PBGoldCupChampion; its factory makes a new, unflagged instance for
 * every parse.
 */
namespace ProtoVO
{
    public sealed partial class PBGoldCupChampion : Google.Protobuf.IMessage
    {
        private static readonly Google.Protobuf.MessageParser<PBGoldCupChampion> _parser = new Google.Protobuf.MessageParser<PBGoldCupChampion>(() => new PBGoldCupChampion());

        public static Google.Protobuf.MessageParser<PBGoldCupChampion> Parser
        {
            get { return _parser; }
        }
    }
}
