/*
 * Request holding a list of int32 indexes as repeated field 1, written packed. The list is marked
 * for writing by IndexsFlag_, which any access to the Indexs getter sets, as does parsing.
 * MergeFrom accepts both the packed and the one-value-per-tag encodings.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
    public sealed class ReqWarehouseDiscard : IMessage
    {
        private static readonly MessageParser<ReqWarehouseDiscard> _parser = new MessageParser<ReqWarehouseDiscard>(() => new ReqWarehouseDiscard());
        /// <summary>
        /// Tag 10 is field 1 with wire type 2, so output is packed. For example, indexes {0, 5}
        /// give tag 10, length 2, then 00 05, for 4 bytes.
        /// </summary>
        private static readonly FieldCodec<int> _repeated_indexs_codec = FieldCodec.ForInt32(10U);
        private readonly RepeatedField<int> indexs_ = new RepeatedField<int>();
        public bool IndexsFlag_;

        public static MessageParser<ReqWarehouseDiscard> Parser { get { return _parser; } }

        public RepeatedField<int> Indexs
        {
            get
            {
                // Even a read raises the flag, but an empty list still contributes no bytes to
                // WriteTo or CalculateSize.
                IndexsFlag_ = true;
                return indexs_;
            }
        }

        public void WriteTo(CodedOutputStream output)
        {
            if (IndexsFlag_)
            {
                indexs_.WriteTo(output, _repeated_indexs_codec);
            }
        }

        public int CalculateSize()
        {
            int num = 0;
            if (IndexsFlag_)
            {
                num += indexs_.CalculateSize(_repeated_indexs_codec);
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
                    // 8 is the unpacked varint form of field 1. Both forms append to the existing
                    // list, so merging twice accumulates entries.
                    case 8U:
                    case 10U:
                        indexs_.AddEntriesFrom(input, _repeated_indexs_codec);
                        IndexsFlag_ = true;
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }
}
