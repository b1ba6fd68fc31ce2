/*
 * Carries a single bool, IsTen, as protobuf field 1. Its setter raises IsTenFlag_, which both
 * WriteTo and CalculateSize test, so an explicitly set false is still sent.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
namespace ProtoVO
{
public sealed class ReqNewRotate : pb::IMessage
{
    private static readonly pb::MessageParser<ReqNewRotate> _parser = new pb::MessageParser<ReqNewRotate>(() => new ReqNewRotate());
    public static pb::MessageParser<ReqNewRotate> Parser { get { return _parser; } }
    public bool IsTenFlag_;
    private bool isTen_;
    public bool IsTen
    {
        get { return isTen_; }
        set
        {
            isTen_ = value;
            IsTenFlag_ = true;
        }
    }
    public void WriteTo(pb::CodedOutputStream output)
    {
        if (IsTenFlag_)
        {
            output.WriteRawTag(8);
            output.WriteBool(IsTen);
        }
    }

    public int CalculateSize()
    {
        var size = 0;
        if (IsTenFlag_)
        {
            // The size is fixed: one byte for tag 8 and one byte for the bool varint, whether true
            // or false, so a flagged message is always 2 bytes.
            size += 1 + 1;
        }

        return size;
    }

    public void MergeFrom(pb::CodedInputStream input)
    {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
            switch (tag)
            {
                case 8:
                {
                    // ReadBool treats any nonzero varint as true.
                    IsTen = input.ReadBool();
                    IsTenFlag_ = true;
                    break;
                }
                default:
                    input.SkipLastField();
                    break;
            }
            continue;
        }
    }
}
}
