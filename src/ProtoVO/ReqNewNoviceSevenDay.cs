/*
 * Defines a protobuf request with no fields: WriteTo writes nothing and CalculateSize returns 0,
 * so the message body is empty on the wire.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
namespace ProtoVO
{
public sealed class ReqNewNoviceSevenDay : pb::IMessage
{
    private static readonly pb::MessageParser<ReqNewNoviceSevenDay> _parser = new pb::MessageParser<ReqNewNoviceSevenDay>(() => new ReqNewNoviceSevenDay());
    public static pb::MessageParser<ReqNewNoviceSevenDay> Parser { get { return _parser; } }
    public void WriteTo(pb::CodedOutputStream output)
    {
    }

    public int CalculateSize()
    {
        var size = 0;
        return size;
    }

    public void MergeFrom(pb::CodedInputStream input)
    {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
            switch (tag)
            {
                // Every tag read is skipped, so any payload is consumed and discarded.
                default:
                    input.SkipLastField();
                    break;
            }
            continue;
        }
    }
}
}
