/*
 * Writes and reads a one-field protobuf message whose int32 Code travels as field 1. Setting Code
 * raises CodeFlag_, and both WriteTo and CalculateSize act only on flagged fields. An instance
 * whose Code was never set therefore encodes to zero bytes, while a Code explicitly set to 0 is
 * still sent.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
namespace ProtoVO
{
public sealed class AckLuckyBagBuy : pb::IMessage
{
    private static readonly pb::MessageParser<AckLuckyBagBuy> _parser = new pb::MessageParser<AckLuckyBagBuy>(() => new AckLuckyBagBuy());
    public static pb::MessageParser<AckLuckyBagBuy> Parser { get { return _parser; } }
    public bool CodeFlag_;
    private int code_;
    public int Code
    {
        get { return code_; }
        set
        {
            code_ = value;
            CodeFlag_ = true;
        }
    }
    public void WriteTo(pb::CodedOutputStream output)
    {
        if (CodeFlag_)
        {
            output.WriteRawTag(8);
            output.WriteInt32(Code);
        }
    }

    public int CalculateSize()
    {
        var size = 0;
        if (CodeFlag_)
        {
            // Tag 8 is field 1 with varint wire type and fits in one byte. A Code of 300 adds 1 +
            // 2 = 3 bytes, and a negative Code takes a ten-byte varint.
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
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
                    Code = input.ReadInt32();
                    CodeFlag_ = true;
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
