/*
 * Request holding one optional int32 config id as protobuf field 1. The setter raises
 * ConfigIdFlag_, and WriteTo and CalculateSize include the field only when that flag is set.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
    public sealed class ReqGetTimesReward : IMessage
    {
        /// <summary>
        /// Presence marker. It is raised by the setter or by parsing tag 8, and never cleared by
        /// this class.
        /// </summary>
        public bool ConfigIdFlag_;
        private int configId_;
        private static readonly MessageParser<ReqGetTimesReward> _parser = new MessageParser<ReqGetTimesReward>(() => new ReqGetTimesReward());

        public static MessageParser<ReqGetTimesReward> Parser { get { return _parser; } }

        public int ConfigId
        {
            get { return configId_; }
            set
            {
                configId_ = value;
                ConfigIdFlag_ = true;
            }
        }

        public void WriteTo(CodedOutputStream output)
        {
            if (ConfigIdFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(ConfigId);
            }
        }

        public int CalculateSize()
        {
            int num = 0;
            if (ConfigIdFlag_)
            {
                // The 1 is the tag byte. For example, ConfigId 1001 needs a 2-byte varint, so the
                // field costs 3 bytes.
                num += 1 + CodedOutputStream.ComputeInt32Size(ConfigId);
            }
            return num;
        }

        public void MergeFrom(CodedInputStream input)
        {
            uint num;
            while ((num = input.ReadTag()) != 0U)
            {
                // Tag 8 is field 1 as a varint; every other tag is skipped, and the last tag-8
                // value wins.
                if (num == 8U)
                {
                    ConfigId = input.ReadInt32();
                    ConfigIdFlag_ = true;
                }
                else
                {
                    input.SkipLastField();
                }
            }
        }
    }
}
