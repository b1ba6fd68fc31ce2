/*
 * Offers the shared parser for PBGoldCupReport; each parse starts from a factory-made instance
 * with every flag down.
 */
namespace ProtoVO
{
    public sealed partial class PBGoldCupReport : Google.Protobuf.IMessage
    {
        
        private static readonly Google.Protobuf.MessageParser<PBGoldCupReport> _parser = new Google.Protobuf.MessageParser<PBGoldCupReport>(() => new PBGoldCupReport());

        public static Google.Protobuf.MessageParser<PBGoldCupReport> Parser
        {
            get { return _parser; }
        }
    }
}
