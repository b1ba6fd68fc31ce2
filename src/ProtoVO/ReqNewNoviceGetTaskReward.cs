/*
 * Defines a protobuf request with one int32 field, TaskConfigId, numbered 1. Assigning
 * TaskConfigId sets TaskConfigIdFlag_, and only then do WriteTo and CalculateSize include the
 * field, so presence does not depend on the value being nonzero.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
namespace ProtoVO
{
public sealed class ReqNewNoviceGetTaskReward : pb::IMessage
{
    private static readonly pb::MessageParser<ReqNewNoviceGetTaskReward> _parser = new pb::MessageParser<ReqNewNoviceGetTaskReward>(() => new ReqNewNoviceGetTaskReward());
    public static pb::MessageParser<ReqNewNoviceGetTaskReward> Parser { get { return _parser; } }
    public bool TaskConfigIdFlag_;
    private int taskConfigId_;
    public int TaskConfigId
    {
        get { return taskConfigId_; }
        set
        {
            taskConfigId_ = value;
            TaskConfigIdFlag_ = true;
        }
    }
    public void WriteTo(pb::CodedOutputStream output)
    {
        if (TaskConfigIdFlag_)
        {
            output.WriteRawTag(8);
            output.WriteInt32(TaskConfigId);
        }
    }

    public int CalculateSize()
    {
        var size = 0;
        if (TaskConfigIdFlag_)
        {
            // An id of 1000 gives 1 tag byte plus a 2-byte varint, 3 bytes in all.
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(TaskConfigId);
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
                // Tag 8 sets TaskConfigId. Other tags are skipped without error, so the message
                // parses even when the input carries unknown fields.
                case 8:
                {
                    TaskConfigId = input.ReadInt32();
                    TaskConfigIdFlag_ = true;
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
