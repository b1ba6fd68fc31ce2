/*
 * Builds a one-field protobuf request whose PayId travels as int32 field 1. Assigning PayId raises
 * PayIdFlag_, which WriteTo and CalculateSize test, so an untouched instance serializes to zero
 * bytes.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
namespace ProtoVO
{
public sealed class ReqBuyChoiceGift : pb::IMessage
{
    private static readonly pb::MessageParser<ReqBuyChoiceGift> _parser = new pb::MessageParser<ReqBuyChoiceGift>(() => new ReqBuyChoiceGift());
    public static pb::MessageParser<ReqBuyChoiceGift> Parser { get { return _parser; } }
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
            // One byte for tag 8 plus the varint of PayId. A PayId of 1001 takes 2 bytes, giving
            // 3, and a negative PayId takes 11 in all.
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
                // Unknown tags are skipped, so extra fields from a newer sender do not stop
                // parsing.
                default:
                    input.SkipLastField();
                    break;
            }
            continue;
        }
    }
}
}
