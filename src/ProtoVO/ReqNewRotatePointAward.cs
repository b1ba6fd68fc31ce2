/*
 * A fieldless protobuf request. Encoding yields no bytes and the size is always 0, so sending it
 * carries only the message type, not any data.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
namespace ProtoVO
{
public sealed class ReqNewRotatePointAward : pb::IMessage
{
    private static readonly pb::MessageParser<ReqNewRotatePointAward> _parser = new pb::MessageParser<ReqNewRotatePointAward>(() => new ReqNewRotatePointAward());
    public static pb::MessageParser<ReqNewRotatePointAward> Parser { get { return _parser; } }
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
                // Each incoming field is skipped, so nothing in the input changes this instance.
                default:
                    input.SkipLastField();
                    break;
            }
            continue;
        }
    }
}
}
