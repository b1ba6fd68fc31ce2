/*
 * Wraps two int32 fields for protobuf transfer, TotalPay as field 1 and PopUp as field 2. Each
 * setter raises a flag, and WriteTo and CalculateSize only touch flagged fields. An instance
 * therefore sends just the fields that were assigned or parsed.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
namespace ProtoVO
{
public sealed class AckPopUpInfo : pb::IMessage
{
    private static readonly pb::MessageParser<AckPopUpInfo> _parser = new pb::MessageParser<AckPopUpInfo>(() => new AckPopUpInfo());
    public static pb::MessageParser<AckPopUpInfo> Parser { get { return _parser; } }
    public bool TotalPayFlag_;
    private int totalPay_;
    public int TotalPay
    {
        get { return totalPay_; }
        set
        {
            totalPay_ = value;
            TotalPayFlag_ = true;
        }
    }
    public bool PopUpFlag_;
    private int popUp_;
    public int PopUp
    {
        get { return popUp_; }
        set
        {
            popUp_ = value;
            PopUpFlag_ = true;
        }
    }
    public void WriteTo(pb::CodedOutputStream output)
    {
        if (TotalPayFlag_)
        {
            output.WriteRawTag(8);
            output.WriteInt32(TotalPay);
        }

        if (PopUpFlag_)
        {
            output.WriteRawTag(16);
            output.WriteInt32(PopUp);
        }
    }

    public int CalculateSize()
    {
        var size = 0;
        if (TotalPayFlag_)
        {
            // Each field costs one tag byte plus its varint. TotalPay 150 with PopUp 1 gives (1 +
            // 2) + (1 + 1) = 5 bytes.
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(TotalPay);
        }

        if (PopUpFlag_)
        {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(PopUp);
        }

        return size;
    }

    public void MergeFrom(pb::CodedInputStream input)
    {
        // Tags are read until ReadTag returns 0 at the end of input. A later value for the same
        // field replaces the earlier one, and unknown fields are skipped instead of failing the
        // parse.
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
            switch (tag)
            {
                case 8:
                {
                    TotalPay = input.ReadInt32();
                    TotalPayFlag_ = true;
                    break;
                }
                case 16:
                {
                    PopUp = input.ReadInt32();
                    PopUpFlag_ = true;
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
