/*
 * Holds a result code (field 1, int32) and a list of config ids (field 2, repeated int32, written
 * packed). The scalar's presence flag is raised by its setter. The list's flag is raised by any
 * access to the ConfigIdList getter, so filling the list through the getter marks it for writing.
 * CalculateSize follows WriteTo field by field, so the size it reports matches the bytes emitted.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
    public sealed class AckLottery : IMessage
    {
        private static readonly MessageParser<AckLottery> _parser = new MessageParser<AckLottery>(() => new AckLottery());
        /// <summary>
        /// Tag 18 is field 2 with wire type 2, so the list is written packed: one tag, a byte
        /// length, then the varints back to back.
        /// </summary>
        private static readonly FieldCodec<int> _repeated_configIdList_codec = FieldCodec.ForInt32(18U);
        private readonly RepeatedField<int> configIdList_ = new RepeatedField<int>();
        public bool CodeFlag_;
        private int code_;
        public bool ConfigIdListFlag_;

        public static MessageParser<AckLottery> Parser { get { return _parser; } }

        public int Code
        {
            get { return code_; }
            set
            {
                code_ = value;
                CodeFlag_ = true;
            }
        }

        public RepeatedField<int> ConfigIdList
        {
            get
            {
                // Any access, even a plain read, sets the flag; an empty list still writes
                // nothing, because the packed writer skips empty lists.
                ConfigIdListFlag_ = true;
                return configIdList_;
            }
        }

        public void WriteTo(CodedOutputStream output)
        {
            if (CodeFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(Code);
            }
            if (ConfigIdListFlag_)
            {
                configIdList_.WriteTo(output, _repeated_configIdList_codec);
            }
        }

        public int CalculateSize()
        {
            int num = 0;
            if (CodeFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(Code);
            }
            if (ConfigIdListFlag_)
            {
                num += configIdList_.CalculateSize(_repeated_configIdList_codec);
            }
            return num;
        }

        public void MergeFrom(CodedInputStream input)
        {
            uint num;
            while ((num = input.ReadTag()) != 0U)
            {
                switch (num)
                {
                    case 8:
                        Code = input.ReadInt32();
                        CodeFlag_ = true;
                        break;
                    // 16 is the unpacked form of field 2, one varint per element. AddEntriesFrom
                    // accepts both 16 and the packed 18 and appends to whatever the list already
                    // holds.
                    case 16U:
                    case 18U:
                        configIdList_.AddEntriesFrom(input, _repeated_configIdList_codec);
                        ConfigIdListFlag_ = true;
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }
}
