/*
 * Reports a role id (field 1, tag 8) and an online boolean (field 2, tag 16), each guarded by its
 * own public presence flag. The setters raise the flags. WriteTo writes the fields in field-number
 * order, and CalculateSize adds up exactly the same fields, so both must change together.
 * MergeFrom overwrites each scalar with the last occurrence it reads.
 */
using Google.Protobuf;

namespace ProtoVO
{
    public sealed partial class AckFriendOnlineStatus : IMessage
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

        /// <summary>
        /// Raised by any assignment, so Online = false still goes on the wire as 10 00.
        /// </summary>
        public bool OnlineFlag_;
        private bool online_;
        public bool Online
        {
            get { return online_; }
            set
            {
                online_ = value;
                OnlineFlag_ = true;
            }
        }

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (RoleIdFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(RoleId);
            }

            if (OnlineFlag_)
            {
                output.WriteRawTag(16);
                output.WriteBool(Online);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (RoleIdFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RoleId);
            }
            if (OnlineFlag_)
            {
                // A bool always takes one tag byte plus one value byte, whatever its value, so the
                // size is the constant 2.
                size += 2;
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
                    case 8:
                        {
                            RoleId = input.ReadInt32();
                            RoleIdFlag_ = true;
                            break;
                        }
                    case 16:
                        {
                            Online = input.ReadBool();
                            OnlineFlag_ = true;
                            break;
                        }
                }
            }
        }
    }
}
