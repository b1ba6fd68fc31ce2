/*
 * Represents a protobuf request that has no fields. WriteTo emits nothing and CalculateSize
 * reports 0, so its encoded body is empty.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
namespace ProtoVO
{
public sealed class ReqSecrectGuarantee : pb::IMessage
{
    private static readonly pb::MessageParser<ReqSecrectGuarantee> _parser = new pb::MessageParser<ReqSecrectGuarantee>(() => new ReqSecrectGuarantee());
    public static pb::MessageParser<ReqSecrectGuarantee> Parser { get { return _parser; } }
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
                // Parsing consumes and drops every field it meets until ReadTag returns 0.
                default:
                    input.SkipLastField();
                    break;
            }
            continue;
        }
    }
}
}
