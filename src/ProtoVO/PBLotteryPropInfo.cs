/*
 * Describes one prop with four optional int32 fields: config id, count, bind state and index, as
 * protobuf fields 1 to 4. Each property setter stores its value and raises its own presence flag.
 * WriteTo, CalculateSize and MergeFrom walk the four fields in the same order and touch only
 * flagged ones. AckWarehouse holds a list of these and decodes each through the static Parser.
 */
using System;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
    public sealed class PBLotteryPropInfo : IMessage
    {
        /// <summary>
        /// Each ...Flag_ pairs with the field below it. A field left unset is omitted from the
        /// output, while one explicitly set to 0 is still written.
        /// </summary>
        public bool ConfigIdFlag_;
        private int configId_;
        public bool CountFlag_;
        private int count_;
        public bool BindStateFlag_;
        private int bindState_;
        public bool IndexFlag_;
        private int index_;
        private static readonly MessageParser<PBLotteryPropInfo> _parser = new MessageParser<PBLotteryPropInfo>(() => new PBLotteryPropInfo());

        public static MessageParser<PBLotteryPropInfo> Parser { get { return _parser; } }

        public int ConfigId
        {
            get { return configId_; }
            set
            {
                configId_ = value;
                ConfigIdFlag_ = true;
            }
        }

        public int Count
        {
            get { return count_; }
            set
            {
                count_ = value;
                CountFlag_ = true;
            }
        }

        public int BindState
        {
            get { return bindState_; }
            set
            {
                bindState_ = value;
                BindStateFlag_ = true;
            }
        }

        public int Index
        {
            get { return index_; }
            set
            {
                index_ = value;
                IndexFlag_ = true;
            }
        }

        public void WriteTo(CodedOutputStream output)
        {
            if (ConfigIdFlag_)
            {
                // Tags 8, 16, 24 and 32 are fields 1 to 4 as varints (field number times 8). All
                // are below 128, so each tag takes one byte.
                output.WriteRawTag(8);
                output.WriteInt32(ConfigId);
            }
            if (CountFlag_)
            {
                output.WriteRawTag(16);
                output.WriteInt32(Count);
            }
            if (BindStateFlag_)
            {
                output.WriteRawTag(24);
                output.WriteInt32(BindState);
            }
            if (IndexFlag_)
            {
                output.WriteRawTag(32);
                output.WriteInt32(Index);
            }
        }

        public int CalculateSize()
        {
            int num = 0;
            if (ConfigIdFlag_)
            {
                // Each present field costs one tag byte plus its varint. For example, ConfigId 5
                // and Count 150 give 2 + 3 = 5 bytes. Any negative value takes 10 bytes for its
                // varint.
                num += 1 + CodedOutputStream.ComputeInt32Size(ConfigId);
            }
            if (CountFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(Count);
            }
            if (BindStateFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(BindState);
            }
            if (IndexFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(Index);
            }
            return num;
        }

        public void MergeFrom(CodedInputStream input)
        {
            uint num;
            while ((num = input.ReadTag()) != 0U)
            {
                // Fields may arrive in any order, a repeated tag overwrites the earlier value, and
                // any other tag is skipped.
                switch (num)
                {
                    case 8U:
                        ConfigId = input.ReadInt32();
                        ConfigIdFlag_ = true;
                        break;
                    case 16U:
                        Count = input.ReadInt32();
                        CountFlag_ = true;
                        break;
                    case 24U:
                        BindState = input.ReadInt32();
                        BindStateFlag_ = true;
                        break;
                    case 32U:
                        Index = input.ReadInt32();
                        IndexFlag_ = true;
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }
}
