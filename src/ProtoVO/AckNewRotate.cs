/*
 * Encodes and decodes a reply holding an int32 Code (field 1) and a packed int32 list RewardIds
 * (field 2). The Code setter and the RewardIds getter raise CodeFlag_ and RewardIdsFlag_. WriteTo
 * and CalculateSize both test those flags, so they agree on what gets written.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
namespace ProtoVO
{
public sealed class AckNewRotate : pb::IMessage
{
    private static readonly pb::MessageParser<AckNewRotate> _parser = new pb::MessageParser<AckNewRotate>(() => new AckNewRotate());
    public static pb::MessageParser<AckNewRotate> Parser { get { return _parser; } }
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
    /// <summary>
    /// Tag 18 marks field 2 as packed. The ids 1, 2 and 3 are written as the tag, a length of 3,
    /// then three one-byte varints, for 5 bytes in all.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_rewardIds_codec = pb::FieldCodec.ForInt32(18);
    private readonly RepeatedField<int> rewardIds_ = new RepeatedField<int>();
    public bool RewardIdsFlag_;
    public RepeatedField<int> RewardIds
    {
        get
        {
            RewardIdsFlag_ = true;
            return rewardIds_;
        }
    }
    public void WriteTo(pb::CodedOutputStream output)
    {
        if (CodeFlag_)
        {
            output.WriteRawTag(8);
            output.WriteInt32(Code);
        }

        if (RewardIdsFlag_)
            rewardIds_.WriteTo(output, _repeated_rewardIds_codec);
    }

    public int CalculateSize()
    {
        var size = 0;
        if (CodeFlag_)
        {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
        }

        if (RewardIdsFlag_)
        {
            size += rewardIds_.CalculateSize(_repeated_rewardIds_codec);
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
                    Code = input.ReadInt32();
                    CodeFlag_ = true;
                    break;
                }
                case 16:
                // Tags 16 and 18 both feed the list, so a sender that writes each id under its own
                // tag is read the same way as a packed one. Entries accumulate across repeated
                // MergeFrom calls.
                case 18:
                {
                    rewardIds_.AddEntriesFrom(input, _repeated_rewardIds_codec);
                    RewardIdsFlag_ = true;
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
