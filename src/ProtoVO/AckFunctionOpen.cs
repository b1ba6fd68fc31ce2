/*
 * Holds a list of PBOpenInfo entries as protobuf field 1 and moves it to and from the wire format.
 * The static Parser creates an empty instance and fills it through MergeFrom. WriteTo and
 * CalculateSize include the list only while OpenInfosFlag_ is set.
 */
namespace ProtoVO
{
    using Google.Protobuf;
    using Google.Protobuf.Collections;
    using pb = global::Google.Protobuf;
    using pbc = global::Google.Protobuf.Collections;
    using scg = global::System.Collections.Generic;
    /// <summary>功能开启时下发</summary>
    public sealed class AckFunctionOpen : pb::IMessage
    {
        private static readonly pb::MessageParser<AckFunctionOpen> _parser = new pb::MessageParser<AckFunctionOpen>(() => new AckFunctionOpen());
        public static pb::MessageParser<AckFunctionOpen> Parser { get { return _parser; } }

        #region Fields

        /// <summary>   功能开启信息 打开或关闭，仅打开时有 closeTime</summary>
        public bool OpenInfosFlag_;
        /// <summary>
        /// Tag 10 is field 1 with wire type 2, so each entry is written as its own length-prefixed
        /// record.
        /// </summary>
        private static readonly pb::FieldCodec<PBOpenInfo> _repeated_openInfos_codec
            = pb::FieldCodec.ForMessage<PBOpenInfo>(10, PBOpenInfo.Parser);
        private readonly pbc::RepeatedField<PBOpenInfo> openInfos_ = new pbc::RepeatedField<PBOpenInfo>();
        public pbc::RepeatedField<PBOpenInfo> OpenInfos
        {
            get
            {
                // Even an access that only reads the list raises the flag, but an empty list still
                // writes zero bytes.
                this.OpenInfosFlag_ = true;
                return this.openInfos_;
            }
        }

        #endregion


        #region IMessage

        public void WriteTo(pb::CodedOutputStream output)
        {
            if (OpenInfosFlag_)
            {
                openInfos_.WriteTo(output, _repeated_openInfos_codec);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (OpenInfosFlag_)
            {
                size += openInfos_.CalculateSize(_repeated_openInfos_codec);
            }
            return size;
        }

        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            // ReadTag returns 0 at the end of the input, which ends the loop; unknown tags are
            // skipped, not kept.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 10:
                        {
                            // Entries are appended, so repeated occurrences of field 1 accumulate
                            // in the list.
                            this.openInfos_.AddEntriesFrom(input, _repeated_openInfos_codec);
                            OpenInfosFlag_ = true;
                            break;
                        }
                }
            }
        }

        #endregion

    }
}
