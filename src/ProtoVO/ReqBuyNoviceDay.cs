/*
 * Holds a protobuf request with one int32 field, PayId, under field number 1. The setter marks the
 * field present through PayIdFlag_. Both writing and sizing skip the field until that flag is set,
 * so a deliberately set 0 is still sent.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
namespace ProtoVO
{
public sealed class ReqBuyNoviceDay : pb::IMessage
{
    private static readonly pb::MessageParser<ReqBuyNoviceDay> _parser = new pb::MessageParser<ReqBuyNoviceDay>(() => new ReqBuyNoviceDay());
    public static pb::MessageParser<ReqBuyNoviceDay> Parser { get { return _parser; } }
    public bool PayIdFlag_;
    private int payId_;
    public int PayId
    {
        get { return payId_; }
        set
        {
            payId_ = value;
            PayIdFlag_ = true;
        }
    }
    public void WriteTo(pb::CodedOutputStream output)
    {
        if (PayIdFlag_)
        {
            output.WriteRawTag(8);
            output.WriteInt32(PayId);
        }
    }

    public int CalculateSize()
    {
        var size = 0;
        if (PayIdFlag_)
        {
            // The size is the tag byte plus the PayId varint. For example, 5 gives 1 + 1 = 2 bytes
            // and 200 gives 1 + 2 = 3.
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(PayId);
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
                    PayId = input.ReadInt32();
                    PayIdFlag_ = true;
                    break;
                }
                // Any tag besides 8 is passed over, so the parse continues past fields this type
                // does not define.
                default:
                    input.SkipLastField();
                    break;
            }
            continue;
        }
    }
}
}
