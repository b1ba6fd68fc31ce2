/*
 * Holds the shared parser for ReqGoldCupPlayerReport; its factory gives each parse a new instance,
 * which stays empty because the message has no fields.
 */
namespace ProtoVO
{
    public sealed partial class ReqGoldCupPlayerReport : Google.Protobuf.IMessage
    {
        
        private static readonly Google.Protobuf.MessageParser<ReqGoldCupPlayerReport> _parser = new Google.Protobuf.MessageParser<ReqGoldCupPlayerReport>(() => new ReqGoldCupPlayerReport());

        public static Google.Protobuf.MessageParser<ReqGoldCupPlayerReport> Parser
        {
            get { return _parser; }
        }
    }
}
