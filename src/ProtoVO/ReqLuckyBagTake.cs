/*
 * Encodes and decodes a request whose only member is an int32 ConfigId under field 1.
 * ConfigIdFlag_, raised by the setter, gates both WriteTo and CalculateSize. A never-assigned
 * ConfigId is therefore omitted and the message body is empty.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
namespace ProtoVO
{
public sealed class ReqLuckyBagTake : pb::IMessage
{
    private static readonly pb::MessageParser<ReqLuckyBagTake> _parser = new pb::MessageParser<ReqLuckyBagTake>(() => new ReqLuckyBagTake());
    public static pb::MessageParser<ReqLuckyBagTake> Parser { get { return _parser; } }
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
            // The size is one byte for tag 8 plus the ConfigId varint. A value of 127 fits in one
            // byte for a total of 2, and 128 needs two bytes for a total of 3.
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
                    // Reading through the setter raises the flag, so a parsed message
                    // re-serializes with ConfigId included.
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
