/*
 * Returns a result code (field 2, tag 16) together with a list of int ids on field 1. The list is
 * written packed under tag 10. MergeFrom accepts both the packed form (tag 10) and the
 * one-value-per-tag form (tag 8), since a repeated varint field may arrive in either. Code's
 * setter raises CodeFlag_, and any read of FriendsList raises FriendsListFlag_.
 */
using Google.Protobuf;

namespace ProtoVO
{
    public sealed partial class AckFriendOp : IMessage
    {
        public bool FriendsListFlag_;
        /// <summary>
        /// Tag 10 means packed encoding: the ids 1, 2 and 300 become 0A 04 01 02 AC 02, with one
        /// length byte ahead of all four value bytes.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<int> _repeated_friendsList_codec
            = Google.Protobuf.FieldCodec.ForInt32(10);
        private readonly Google.Protobuf.Collections.RepeatedField<int> friendsList_ = new Google.Protobuf.Collections.RepeatedField<int>();
        public Google.Protobuf.Collections.RepeatedField<int> FriendsList
        {
            get
            {
                FriendsListFlag_ = true;
                return friendsList_;
            }
        }

        public bool CodeFlag_;
        private int code_;
        public int Code
        {
            get { return code_; }
            set
            {
                code_ = value;
                CodeFlag_ = true;
            }
        }

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (FriendsListFlag_)
            {
                friendsList_.WriteTo(output, _repeated_friendsList_codec);
            }

            if (CodeFlag_)
            {
                output.WriteRawTag(16);
                output.WriteInt32(Code);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (FriendsListFlag_)
            {
                // The total includes the tag and the length prefix; an empty list counts as 0
                // bytes.
                size += friendsList_.CalculateSize(_repeated_friendsList_codec);
            }
            if (CodeFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Code);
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
                    // Tag 8 carries one unpacked value and tag 10 a packed block. AddEntriesFrom
                    // tells them apart by the tag and appends in either case.
                    case 8:
                        {
                            friendsList_.AddEntriesFrom(input, _repeated_friendsList_codec);
                            FriendsListFlag_ = true;
                            break;
                        }
                    case 16:
                        {
                            Code = input.ReadInt32();
                            CodeFlag_ = true;
                            break;
                        }
                }
            }
        }
    }
}
