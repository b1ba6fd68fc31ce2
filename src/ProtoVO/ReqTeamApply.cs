/*
 * Encodes a single int32 RoleId as protobuf field 1 for a team request. The setter raises
 * RoleIdFlag_, and WriteTo, CalculateSize and MergeFrom include the field only through that flag,
 * so RoleId = 0 is still sent once it is assigned.
 */
namespace ProtoVO
{
    using Google.Protobuf;
    using Google.Protobuf.Collections;
    using pb = global::Google.Protobuf;
    using scg = global::System.Collections.Generic;
    /// <summary>请求组队</summary>
    public sealed class ReqTeamApply : pb::IMessage
    {
        /// <summary>
        /// Each parse starts from a fresh instance, so the flag is up only if field 1 was present.
        /// </summary>
        private static readonly pb::MessageParser<ReqTeamApply> _parser = new pb::MessageParser<ReqTeamApply>(() => new ReqTeamApply());
        public static pb::MessageParser<ReqTeamApply> Parser { get { return _parser; } }

        #region Fields

        /// <summary>   对确认方ID   </summary>
        public bool RoleIdFlag_;
        private int roleId_;
        public int RoleId
        {
            get { return roleId_; }
            set
            {
                this.roleId_ = value;
                RoleIdFlag_ = true;
            }
        }

        #endregion


        #region IMessage

        public void WriteTo(pb::CodedOutputStream output)
        {
            if (RoleIdFlag_)
            {
                // Tag 8 is field 1 as a varint.
                output.WriteRawTag(8);
                output.WriteInt32(RoleId);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (RoleIdFlag_)
            {
                // For example, RoleId = 100 gives 1 + 1 = 2 bytes, and RoleId = 128 gives 1 + 2 =
                // 3.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(RoleId);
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
                    case 8:
                        {
                            // The last occurrence of field 1 wins, and any other tag is skipped.
                            RoleId = input.ReadInt32();
                            RoleIdFlag_ = true;
                            break;
                        }
                }
            }
        }

        #endregion

    }
}
