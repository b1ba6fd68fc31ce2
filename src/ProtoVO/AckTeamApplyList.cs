/*
 * Carries a list of PBSimplePlayerInfo records as protobuf field 1 and reads and writes it in the
 * wire format. Parser builds a blank instance that MergeFrom fills. WriteTo and CalculateSize emit
 * the list only when ApplyListFlag_ is true, and that flag is set by the ApplyList getter or by
 * parsing field 1.
 */
namespace ProtoVO
{
    using Google.Protobuf;
    using Google.Protobuf.Collections;
    using pb = global::Google.Protobuf;
    using pbc = global::Google.Protobuf.Collections;
    using scg = global::System.Collections.Generic;
    public sealed class AckTeamApplyList : pb::IMessage
    {
        private static readonly pb::MessageParser<AckTeamApplyList> _parser = new pb::MessageParser<AckTeamApplyList>(() => new AckTeamApplyList());
        public static pb::MessageParser<AckTeamApplyList> Parser { get { return _parser; } }

        #region Fields

        public bool ApplyListFlag_;
        /// <summary>
        /// Each element costs one tag byte, a length varint and its body, so two 5-byte records
        /// come to 2 times (1 + 1 + 5) = 14 bytes.
        /// </summary>
        private static readonly pb::FieldCodec<PBSimplePlayerInfo> _repeated_applyList_codec
            = pb::FieldCodec.ForMessage<PBSimplePlayerInfo>(10, PBSimplePlayerInfo.Parser);
        private readonly pbc::RepeatedField<PBSimplePlayerInfo> applyList_ = new pbc::RepeatedField<PBSimplePlayerInfo>();
        public pbc::RepeatedField<PBSimplePlayerInfo> ApplyList
        {
            get
            {
                // Reading the property counts as touching the field, so the flag goes up even if
                // nothing is added.
                this.ApplyListFlag_ = true;
                return this.applyList_;
            }
        }

        #endregion


        #region IMessage

        public void WriteTo(pb::CodedOutputStream output)
        {
            if (ApplyListFlag_)
            {
                applyList_.WriteTo(output, _repeated_applyList_codec);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (ApplyListFlag_)
            {
                size += applyList_.CalculateSize(_repeated_applyList_codec);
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
                    default:
                        input.SkipLastField();
                        break;
                    case 10:
                        {
                            // Appends to the existing list rather than replacing it.
                            this.applyList_.AddEntriesFrom(input, _repeated_applyList_codec);
                            ApplyListFlag_ = true;
                            break;
                        }
                }
            }
        }

        #endregion

    }
}
