/*
 * Defines two team requests in protobuf form: ReqTeamApplyChangeLeader, which carries an int32
 * RoleId as field 1 under a presence flag, and ReqTeamCreate, which has no fields. The first
 * writes and counts RoleId only after the setter or MergeFrom has raised RoleIdFlag_. The second
 * always encodes to zero bytes and skips every field on input.
 */
namespace ProtoVO
{
    using Google.Protobuf;
    using Google.Protobuf.Collections;
    using pb = global::Google.Protobuf;
    using scg = global::System.Collections.Generic;
    public sealed class ReqTeamApplyChangeLeader : pb::IMessage
    {
        /// <summary>
        /// Parsed instances begin with RoleIdFlag_ false.
        /// </summary>
        private static readonly pb::MessageParser<ReqTeamApplyChangeLeader> _parser = new pb::MessageParser<ReqTeamApplyChangeLeader>(() => new ReqTeamApplyChangeLeader());
        public static pb::MessageParser<ReqTeamApplyChangeLeader> Parser { get { return _parser; } }

        #region Fields

        /// <summary>   被转让人ID   </summary>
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
                // Tag 8 = (1 << 3) | 0, that is, field 1 as a varint.
                output.WriteRawTag(8);
                output.WriteInt32(RoleId);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (RoleIdFlag_)
            {
                // A negative RoleId takes 10 value bytes, making 11 in total, while RoleId = 42
                // takes 2.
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
                            // Repeated field-1 entries overwrite each other, so the last one
                            // stands.
                            RoleId = input.ReadInt32();
                            RoleIdFlag_ = true;
                            break;
                        }
                }
            }
        }

        #endregion

    }
    /// <summary>请求创建队伍</summary>
    public sealed class ReqTeamCreate : pb::IMessage
    {
        private static readonly pb::MessageParser<ReqTeamCreate> _parser = new pb::MessageParser<ReqTeamCreate>(() => new ReqTeamCreate());
        public static pb::MessageParser<ReqTeamCreate> Parser { get { return _parser; } }

        #region IMessage

        /// <summary>
        /// There are no fields, so the encoded body is empty and CalculateSize returns 0 to match.
        /// </summary>
        public void WriteTo(pb::CodedOutputStream output)
        {
        }

        public int CalculateSize()
        {
            int size = 0;
            return size;
        }

        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            // Consumes the input to its end and skips every field, so a parsed instance carries no
            // data.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }

        #endregion

    }
}
