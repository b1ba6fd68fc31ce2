/*
 * Carries a repeated list of PBSimplePlayerInfo entries on field 1, each written as its own
 * length-delimited record under tag 10. The list getter is the only way to reach the list, and it
 * raises BlackListFlag_, so merely reading BlackList marks the field for output. WriteTo and
 * CalculateSize both check that flag. MergeFrom appends each incoming entry to the existing list.
 */
using Google.Protobuf;

namespace ProtoVO
{
    public sealed partial class AckFriendBlackList : IMessage
    {
        public bool BlackListFlag_;
        /// <summary>
        /// Tag 10 is field 1 with the length-delimited wire type (1 &lt;&lt; 3 | 2). The codec uses
        /// PBSimplePlayerInfo.Parser both to encode entries and to build them when reading.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<PBSimplePlayerInfo> _repeated_blackList_codec
            = Google.Protobuf.FieldCodec.ForMessage(10, PBSimplePlayerInfo.Parser);
        private readonly Google.Protobuf.Collections.RepeatedField<PBSimplePlayerInfo> blackList_ = new Google.Protobuf.Collections.RepeatedField<PBSimplePlayerInfo>();
        public Google.Protobuf.Collections.RepeatedField<PBSimplePlayerInfo> BlackList
        {
            get
            {
                BlackListFlag_ = true;
                return blackList_;
            }
        }

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (BlackListFlag_)
            {
                blackList_.WriteTo(output, _repeated_blackList_codec);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (BlackListFlag_)
            {
                size += blackList_.CalculateSize(_repeated_blackList_codec);
            }
            return size;
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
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
                            // Appends rather than replaces, so merging two messages concatenates
                            // their lists.
                            blackList_.AddEntriesFrom(input, _repeated_blackList_codec);
                            BlackListFlag_ = true;
                            break;
                        }
                }
            }
        }
    }
}
