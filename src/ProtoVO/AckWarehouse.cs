/*
 * Holds a list of PBLotteryPropInfo records as repeated message field 1. Each element is written
 * as its own tag-10 entry: a length prefix followed by the element's own encoding. Parsing decodes
 * each element through PBLotteryPropInfo.Parser. The list is emitted only when InfoListFlag_ is
 * set, which happens on any access to InfoList or when an entry is parsed.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
    public sealed class AckWarehouse : IMessage
    {
        private static readonly MessageParser<AckWarehouse> _parser = new MessageParser<AckWarehouse>(() => new AckWarehouse());
        /// <summary>
        /// Tag 10 is field 1 with wire type 2. Message elements are never packed, so n elements
        /// yield n tag-length-body triples.
        /// </summary>
        private static readonly FieldCodec<PBLotteryPropInfo> _repeated_infoList_codec = FieldCodec.ForMessage(10U, PBLotteryPropInfo.Parser);
        private readonly RepeatedField<PBLotteryPropInfo> infoList_ = new RepeatedField<PBLotteryPropInfo>();
        public bool InfoListFlag_;

        public static MessageParser<AckWarehouse> Parser { get { return _parser; } }

        public RepeatedField<PBLotteryPropInfo> InfoList
        {
            get
            {
                InfoListFlag_ = true;
                return infoList_;
            }
        }

        public void WriteTo(CodedOutputStream output)
        {
            if (InfoListFlag_)
            {
                infoList_.WriteTo(output, _repeated_infoList_codec);
            }
        }

        public int CalculateSize()
        {
            int num = 0;
            if (InfoListFlag_)
            {
                num += infoList_.CalculateSize(_repeated_infoList_codec);
            }
            return num;
        }

        public void MergeFrom(CodedInputStream input)
        {
            uint num;
            while ((num = input.ReadTag()) != 0U)
            {
                // Each tag-10 occurrence adds one element, and repeated occurrences accumulate in
                // order.
                if (num == 10U)
                {
                    infoList_.AddEntriesFrom(input, _repeated_infoList_codec);
                    InfoListFlag_ = true;
                }
                else
                {
                    input.SkipLastField();
                }
            }
        }
    }
}
