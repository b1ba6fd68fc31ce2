/*
 * Writes and parses a message with int32 Count under field 1 and int32 Status under field 2. The
 * property setters raise flags that decide presence. WriteTo writes, and CalculateSize counts,
 * only the flagged fields, which keeps the two in step.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
namespace ProtoVO
{
public sealed class AckSecrectGuarantee : pb::IMessage
{
    private static readonly pb::MessageParser<AckSecrectGuarantee> _parser = new pb::MessageParser<AckSecrectGuarantee>(() => new AckSecrectGuarantee());
    public static pb::MessageParser<AckSecrectGuarantee> Parser { get { return _parser; } }
    public bool CountFlag_;
    private int count_;
    public int Count
    {
        get { return count_; }
        set
        {
            count_ = value;
            CountFlag_ = true;
        }
    }
    public bool StatusFlag_;
    private int status_;
    public int Status
    {
        get { return status_; }
        set
        {
            status_ = value;
            StatusFlag_ = true;
        }
    }
    public void WriteTo(pb::CodedOutputStream output)
    {
        if (CountFlag_)
        {
            output.WriteRawTag(8);
            output.WriteInt32(Count);
        }

        if (StatusFlag_)
        {
            output.WriteRawTag(16);
            output.WriteInt32(Status);
        }
    }

    public int CalculateSize()
    {
        var size = 0;
        if (CountFlag_)
        {
            // A Count of 0 assigned through the setter still costs 2 bytes, tag 8 plus a one-byte
            // zero, because presence follows the flag rather than the value.
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(Count);
        }

        if (StatusFlag_)
        {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(Status);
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
                // Tag 8 is field 1 and tag 16 is field 2, both as varints. A field sent with any
                // other wire type falls to default and is skipped, leaving the member and its flag
                // as they were.
                case 8:
                {
                    Count = input.ReadInt32();
                    CountFlag_ = true;
                    break;
                }
                case 16:
                {
                    Status = input.ReadInt32();
                    StatusFlag_ = true;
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
