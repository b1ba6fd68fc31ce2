/*
 * An empty protobuf request: it declares no fields, writes zero bytes and reports a size of 0.
 * MergeFrom reads any input without storing it.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
namespace ProtoVO
{
public sealed class ReqSecrectGuaranteeReward : pb::IMessage
{
    private static readonly pb::MessageParser<ReqSecrectGuaranteeReward> _parser = new pb::MessageParser<ReqSecrectGuaranteeReward>(() => new ReqSecrectGuaranteeReward());
    public static pb::MessageParser<ReqSecrectGuaranteeReward> Parser { get { return _parser; } }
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
                // All tags fall through to default and are skipped, so unexpected data leaves the
                // instance unchanged.
                default:
                    input.SkipLastField();
                    break;
            }
            continue;
        }
    }
}
}
