/*
 * Carries the shared parser for PBGoldCupTop; the factory hands each parse a new instance with no
 * fields flagged.
 */
namespace ProtoVO
{
    public sealed partial class PBGoldCupTop : Google.Protobuf.IMessage
    {
        private static readonly Google.Protobuf.MessageParser<PBGoldCupTop> _parser = new Google.Protobuf.MessageParser<PBGoldCupTop>(() => new PBGoldCupTop());

        public static Google.Protobuf.MessageParser<PBGoldCupTop> Parser
        {
            get { return _parser; }
        }
    }
}
