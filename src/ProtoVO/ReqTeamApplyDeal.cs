/*
 * Encodes a RoleId (field 1) and a Decision code (field 2) as protobuf int32 varints. Each setter
 * raises its own flag, and WriteTo, CalculateSize and MergeFrom handle a field only through that
 * flag, so either field can be sent alone or both together.
 */
namespace ProtoVO
{
    using Google.Protobuf;
    using Google.Protobuf.Collections;
    using pb = global::Google.Protobuf;
    using scg = global::System.Collections.Generic;
    /// <summary>请求处理组队申请</summary>
    public sealed class ReqTeamApplyDeal : pb::IMessage
    {
        private static readonly pb::MessageParser<ReqTeamApplyDeal> _parser = new pb::MessageParser<ReqTeamApplyDeal>(() => new ReqTeamApplyDeal());
        public static pb::MessageParser<ReqTeamApplyDeal> Parser { get { return _parser; } }

        #region Fields

        /// <summary>   申请人ID   </summary>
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

        /// <summary>   处理结果  1:拒绝 2:同意   </summary>
        public bool DecisionFlag_;
        private int decision_;
        public int Decision
        {
            get { return decision_; }
            set
            {
                // Any int is accepted here; nothing limits the value to the two codes listed
                // above.
                this.decision_ = value;
                DecisionFlag_ = true;
            }
        }

        #endregion


        #region IMessage

        public void WriteTo(pb::CodedOutputStream output)
        {
            if (RoleIdFlag_)
            {
                // RoleId goes first with tag 8, then Decision with tag 16, both with wire type 0.
                output.WriteRawTag(8);
                output.WriteInt32(RoleId);
            }
            if (DecisionFlag_)
            {
                output.WriteRawTag(16);
                output.WriteInt32(Decision);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            // For example, RoleId = 500 and Decision = 2 give (1 + 2) + (1 + 1) = 5 bytes; with
            // only Decision set, the size is 2.
            if (RoleIdFlag_)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(RoleId);
            }
            if (DecisionFlag_)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Decision);
            }
            return size;
        }

        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            // Loops until ReadTag returns 0 at the end of the input. Tags other than 8 and 16 are
            // skipped, and a repeated field keeps its last value.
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
                            Decision = input.ReadInt32();
                            DecisionFlag_ = true;
                            break;
                        }
                }
            }
        }

        #endregion

    }
}
