/*
 * Request holding a list of int32 indexes as repeated field 1 in packed form. Any access to the
 * Indexs getter raises IndexsFlag_, and WriteTo and CalculateSize include the list only when that
 * flag is set. MergeFrom accepts the packed and unpacked encodings alike.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
    public sealed class ReqWarehouseReceive : IMessage
    {
        private static readonly MessageParser<ReqWarehouseReceive> _parser = new MessageParser<ReqWarehouseReceive>(() => new ReqWarehouseReceive());
        /// <summary>
        /// Tag 10 is field 1 with wire type 2, which is packed. Indexes {1, 200} encode as tag 10,
        /// length 3, then 01 and the two-byte varint C8 01, for 5 bytes.
        /// </summary>
        private static readonly FieldCodec<int> _repeated_indexs_codec = FieldCodec.ForInt32(10U);
        private readonly RepeatedField<int> indexs_ = new RepeatedField<int>();
        public bool IndexsFlag_;

        public static MessageParser<ReqWarehouseReceive> Parser { get { return _parser; } }

        public RepeatedField<int> Indexs
        {
            get
            {
                // The flag is raised on any access, but an empty list still writes and counts
                // nothing.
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
                    // Tag 8 carries one unpacked varint per element and tag 10 a packed block.
                    // Either form is appended to what the list already holds.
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
