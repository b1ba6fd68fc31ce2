/*
 * Wraps a single int32, IntegralConfigId, as protobuf field 1 of a request. The setter records
 * presence in IntegralConfigIdFlag_. WriteTo and CalculateSize both depend on that flag, so they
 * write and count the field together or not at all.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
namespace ProtoVO
{
public sealed class ReqNewNoviceGetIntegralReward : pb::IMessage
{
    private static readonly pb::MessageParser<ReqNewNoviceGetIntegralReward> _parser = new pb::MessageParser<ReqNewNoviceGetIntegralReward>(() => new ReqNewNoviceGetIntegralReward());
    public static pb::MessageParser<ReqNewNoviceGetIntegralReward> Parser { get { return _parser; } }
    public bool IntegralConfigIdFlag_;
    private int integralConfigId_;
    public int IntegralConfigId
    {
        get { return integralConfigId_; }
        set
        {
            integralConfigId_ = value;
            IntegralConfigIdFlag_ = true;
        }
    }
    public void WriteTo(pb::CodedOutputStream output)
    {
        if (IntegralConfigIdFlag_)
        {
            output.WriteRawTag(8);
            output.WriteInt32(IntegralConfigId);
        }
    }

    public int CalculateSize()
    {
        var size = 0;
        if (IntegralConfigIdFlag_)
        {
            // For example, an IntegralConfigId of 3 costs 1 tag byte plus 1 varint byte, while a
            // negative id costs 1 + 10 because int32 varints are sign-extended to 64 bits.
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(IntegralConfigId);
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
                // Only tag 8, field 1 as a varint, is recognised. Every other tag is skipped, and
                // the loop ends when ReadTag yields 0 at the end of input.
                case 8:
                {
                    IntegralConfigId = input.ReadInt32();
                    IntegralConfigIdFlag_ = true;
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
