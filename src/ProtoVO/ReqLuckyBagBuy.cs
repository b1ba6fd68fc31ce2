/*
 * Carries one int32 ConfigId as protobuf field 1 in a request. The setter raises ConfigIdFlag_.
 * WriteTo emits the field and CalculateSize counts it only while that flag is set, so the flag is
 * the single record of whether ConfigId is present.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
namespace ProtoVO
{
public sealed class ReqLuckyBagBuy : pb::IMessage
{
    private static readonly pb::MessageParser<ReqLuckyBagBuy> _parser = new pb::MessageParser<ReqLuckyBagBuy>(() => new ReqLuckyBagBuy());
    public static pb::MessageParser<ReqLuckyBagBuy> Parser { get { return _parser; } }
    public bool ConfigIdFlag_;
    private int configId_;
    public int ConfigId
    {
        get { return configId_; }
        set
        {
            configId_ = value;
            ConfigIdFlag_ = true;
        }
    }
    public void WriteTo(pb::CodedOutputStream output)
    {
        if (ConfigIdFlag_)
        {
            output.WriteRawTag(8);
            output.WriteInt32(ConfigId);
        }
    }

    public int CalculateSize()
    {
        var size = 0;
        if (ConfigIdFlag_)
        {
            // A ConfigId of 20000 needs a 3-byte varint, because it is above 16383, so with the
            // tag the field takes 4 bytes.
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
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
                    // A repeated tag 8 overwrites the earlier value, so the last ConfigId in the
                    // input wins.
                    ConfigId = input.ReadInt32();
                    ConfigIdFlag_ = true;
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
