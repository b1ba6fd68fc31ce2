/*
 * Holds a single int32 Code as protobuf field 1, sent only once the setter has raised CodeFlag_.
 * WriteTo and CalculateSize test the same flag, so the size reported matches the bytes actually
 * written.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
namespace ProtoVO
{
public sealed class AckLuckyBagTake : pb::IMessage
{
    private static readonly pb::MessageParser<AckLuckyBagTake> _parser = new pb::MessageParser<AckLuckyBagTake>(() => new AckLuckyBagTake());
    public static pb::MessageParser<AckLuckyBagTake> Parser { get { return _parser; } }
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
                // Tags other than 8 are skipped rather than rejected. A field 1 sent with a
                // non-varint wire type also lands here, which leaves Code and its flag unchanged.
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
