/*
 * Encodes and decodes a protobuf message with Score as field 1, a packed int32 list Boxs as field
 * 2 and ActId as field 3. Each member has a public flag that WriteTo and CalculateSize both check,
 * so the two must test the same flags for the computed size to match the bytes written. MergeFrom
 * reads tags until the input ends, replacing scalars and appending list entries.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
namespace ProtoVO
{
public sealed class AckLuckyBagInfo : pb::IMessage
{
    private static readonly pb::MessageParser<AckLuckyBagInfo> _parser = new pb::MessageParser<AckLuckyBagInfo>(() => new AckLuckyBagInfo());
    public static pb::MessageParser<AckLuckyBagInfo> Parser { get { return _parser; } }
    /// <summary>
    /// Tag 18 is field 2 with length-delimited wire type, so the list is written packed: one tag, a
    /// byte length, then the varints.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated__boxs_codec = pb::FieldCodec.ForInt32(18);
    private readonly RepeatedField<int> boxs_ = new RepeatedField<int>();
    public bool ScoreFlag_;
    private int score_;
    public int Score
    {
        get { return score_; }
        set
        {
            score_ = value;
            ScoreFlag_ = true;
        }
    }
    public bool BoxsFlag_;
    public RepeatedField<int> Boxs
    {
        get
        {
            // Callers fill the list through this getter, so any access to it raises the flag. An
            // empty list still adds no bytes when written.
            BoxsFlag_ = true;
            return boxs_;
        }
    }
    public bool ActIdFlag_;
    private int actId_;
    public int ActId
    {
        get { return actId_; }
        set
        {
            actId_ = value;
            ActIdFlag_ = true;
        }
    }
    public void WriteTo(pb::CodedOutputStream output)
    {
        if (ScoreFlag_)
        {
            output.WriteRawTag(8);
            output.WriteInt32(Score);
        }

        if (BoxsFlag_)
            boxs_.WriteTo(output, _repeated__boxs_codec);
        if (ActIdFlag_)
        {
            output.WriteRawTag(24);
            output.WriteInt32(ActId);
        }
    }

    public int CalculateSize()
    {
        var size = 0;
        if (ScoreFlag_)
        {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(Score);
        }

        if (BoxsFlag_)
        {
            size += boxs_.CalculateSize(_repeated__boxs_codec);
        }

        if (ActIdFlag_)
        {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(ActId);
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
                    Score = input.ReadInt32();
                    ScoreFlag_ = true;
                    break;
                }
                // Both wire forms of field 2 are accepted: 16 carries one varint per tag and 18
                // carries a packed run. In either case the entries are appended to any already in
                // the list.
                case 16:
                case 18:
                {
                    boxs_.AddEntriesFrom(input, _repeated__boxs_codec);
                    BoxsFlag_ = true;
                    break;
                }
                case 24:
                {
                    ActId = input.ReadInt32();
                    ActIdFlag_ = true;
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
