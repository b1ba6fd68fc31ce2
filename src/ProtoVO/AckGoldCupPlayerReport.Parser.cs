/*
 * Holds the shared parser for AckGoldCupPlayerReport; its factory yields a fresh instance with no
 * flags raised, into which each parse merges its input.
 */
namespace ProtoVO
{
    public sealed partial class AckGoldCupPlayerReport : Google.Protobuf.IMessage
    {
        
        private static readonly Google.Protobuf.MessageParser<AckGoldCupPlayerReport> _parser = new Google.Protobuf.MessageParser<AckGoldCupPlayerReport>(() => new AckGoldCupPlayerReport());

        public static Google.Protobuf.MessageParser<AckGoldCupPlayerReport> Parser
        {
            get { return _parser; }
        }
    }
}
