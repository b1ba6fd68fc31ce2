/*
 * Sends a role id (field 1, tag 8) and a mark name string (field 2, tag 18), each with a presence
 * flag that its setter raises. WriteTo and CalculateSize include just the flagged fields, in the
 * same order and with the same tag bytes. MergeFrom assigns both fields through their setters as
 * their tags arrive, with the last occurrence winning.
 */
using Google.Protobuf;

namespace ProtoVO
{
    public sealed partial class ReqFriendMark : IMessage
    {
        public bool RoleIdFlag_;
        private int roleId_;
        public int RoleId
        {
            get { return roleId_; }
            set
            {
                roleId_ = value;
                RoleIdFlag_ = true;
            }
        }

        public bool MarkNameFlag_;
        /// <summary>
        /// Starts as an empty string with the flag down. Assigning null throws
        /// ArgumentNullException and leaves both the value and the flag unchanged.
        /// </summary>
        private string markName_ = "";
        public string MarkName
        {
            get { return markName_; }
            set
            {
                markName_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
                MarkNameFlag_ = true;
            }
        }

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (RoleIdFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(RoleId);
            }

            if (MarkNameFlag_)
            {
                output.WriteRawTag(18);
                // Written as a length prefix followed by UTF-8 bytes; an assigned "" still writes
                // 12 00.
                output.WriteString(MarkName);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (RoleIdFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RoleId);
            }
            if (MarkNameFlag_)
            {
                // The count is in UTF-8 bytes, not characters: a 3-character name of 2-byte
                // characters counts 1 + 1 + 6 = 8.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(MarkName);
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
                        // Unrecognised tags are skipped, so a peer sending extra fields does not
                        // break parsing.
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            RoleId = input.ReadInt32();
                            RoleIdFlag_ = true;
                            break;
                        }
                    case 18:
                        {
                            MarkName = input.ReadString();
                            MarkNameFlag_ = true;
                            break;
                        }
                }
            }
        }
    }
}
