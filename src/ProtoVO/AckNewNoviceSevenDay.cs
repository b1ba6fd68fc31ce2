/*
 * Carries a reply made of three scalars, CurDay, Integral and LastTime (fields 1 to 3), a packed
 * int32 list GotRewardConfigId (field 4) and a list of PBNoviceDayInfo sub-messages DayInfos
 * (field 5). Scalar setters and list getters raise per-member flags. WriteTo emits flagged members
 * in field-number order, and CalculateSize sums the same members. MergeFrom may run on an instance
 * that already holds data: scalars are replaced and list entries are appended.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
namespace ProtoVO
{
public sealed class AckNewNoviceSevenDay : pb::IMessage
{
    private static readonly pb::MessageParser<AckNewNoviceSevenDay> _parser = new pb::MessageParser<AckNewNoviceSevenDay>(() => new AckNewNoviceSevenDay());
    public static pb::MessageParser<AckNewNoviceSevenDay> Parser { get { return _parser; } }
    public bool CurDayFlag_;
    private int curDay_;
    public int CurDay
    {
        get { return curDay_; }
        set
        {
            curDay_ = value;
            CurDayFlag_ = true;
        }
    }
    public bool IntegralFlag_;
    private int integral_;
    public int Integral
    {
        get { return integral_; }
        set
        {
            integral_ = value;
            IntegralFlag_ = true;
        }
    }
    public bool LastTimeFlag_;
    private long lastTime_;
    public long LastTime
    {
        get { return lastTime_; }
        set
        {
            lastTime_ = value;
            LastTimeFlag_ = true;
        }
    }
    /// <summary>
    /// 34 is field 4 with length-delimited wire type, so WriteTo emits the ids packed under a
    /// single tag.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_gotRewardConfigId_codec = pb::FieldCodec.ForInt32(34);
    private readonly RepeatedField<int> gotRewardConfigId_ = new RepeatedField<int>();
    public bool GotRewardConfigIdFlag_;
    public RepeatedField<int> GotRewardConfigId
    {
        get
        {
            // Any access to this getter, a plain read included, raises the flag.
            GotRewardConfigIdFlag_ = true;
            return gotRewardConfigId_;
        }
    }
    /// <summary>
    /// Tag 42 is field 5, length-delimited. Each PBNoviceDayInfo is written as its own tag, length
    /// and body, and PBNoviceDayInfo.Parser builds each entry when reading.
    /// </summary>
    private static readonly pb::FieldCodec<PBNoviceDayInfo> _repeated_dayInfos_codec = pb::FieldCodec.ForMessage<PBNoviceDayInfo>(42, PBNoviceDayInfo.Parser);
    private readonly RepeatedField<PBNoviceDayInfo> dayInfos_ = new RepeatedField<PBNoviceDayInfo>();
    public bool DayInfosFlag_;
    public RepeatedField<PBNoviceDayInfo> DayInfos
    {
        get
        {
            DayInfosFlag_ = true;
            return dayInfos_;
        }
    }
    public void WriteTo(pb::CodedOutputStream output)
    {
        if (CurDayFlag_)
        {
            output.WriteRawTag(8);
            output.WriteInt32(CurDay);
        }

        if (IntegralFlag_)
        {
            output.WriteRawTag(16);
            output.WriteInt32(Integral);
        }

        if (LastTimeFlag_)
        {
            output.WriteRawTag(24);
            output.WriteInt64(LastTime);
        }

        // The list codecs write nothing for an empty list, so a raised flag on an empty list costs
        // no bytes.
        if (GotRewardConfigIdFlag_)
            gotRewardConfigId_.WriteTo(output, _repeated_gotRewardConfigId_codec);
        if (DayInfosFlag_)
            dayInfos_.WriteTo(output, _repeated_dayInfos_codec);
    }

    public int CalculateSize()
    {
        var size = 0;
        if (CurDayFlag_)
        {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurDay);
        }

        if (IntegralFlag_)
        {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(Integral);
        }

        if (LastTimeFlag_)
        {
            // Tag 24 takes one byte. A LastTime of 1,000,000 needs a 3-byte varint, giving 4
            // bytes, while a negative value takes ten.
            size += 1 + pb::CodedOutputStream.ComputeInt64Size(LastTime);
        }

        if (GotRewardConfigIdFlag_)
        {
            size += gotRewardConfigId_.CalculateSize(_repeated_gotRewardConfigId_codec);
        }

        if (DayInfosFlag_)
        {
            size += dayInfos_.CalculateSize(_repeated_dayInfos_codec);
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
                    CurDay = input.ReadInt32();
                    CurDayFlag_ = true;
                    break;
                }
                case 16:
                {
                    Integral = input.ReadInt32();
                    IntegralFlag_ = true;
                    break;
                }
                case 24:
                {
                    LastTime = input.ReadInt64();
                    LastTimeFlag_ = true;
                    break;
                }
                // Field 4 may arrive unpacked (32, one varint per tag) or packed (34).
                // AddEntriesFrom handles both and appends to the existing ids.
                case 32:
                case 34:
                {
                    gotRewardConfigId_.AddEntriesFrom(input, _repeated_gotRewardConfigId_codec);
                    GotRewardConfigIdFlag_ = true;
                    break;
                }
                // Each tag 42 record adds one sub-message, so five day entries arrive as five
                // separate tag 42 records.
                case 42:
                {
                    dayInfos_.AddEntriesFrom(input, _repeated_dayInfos_codec);
                    DayInfosFlag_ = true;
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
