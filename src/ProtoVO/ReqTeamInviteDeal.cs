/*
 * Pairs a role id (field 1, tag 8) with an int32 decision (field 2, tag 16) in a protobuf message.
 * Each field has its own presence flag, so either may be sent alone. WriteTo emits them in field
 * order, while MergeFrom accepts them in any order and skips unknown tags.
 */
using Google.Protobuf;

namespace ProtoVO
{
	/// <summary>
	///处理入队邀请
	///</summary>
    public sealed class ReqTeamInviteDeal : IMessage
	{
		private static readonly MessageParser<ReqTeamInviteDeal> _parser = new MessageParser<ReqTeamInviteDeal>(() => new ReqTeamInviteDeal());
		public bool RoleIdFlag_;
		private int roleId_;
		public bool DecisionFlag_;
		private int decision_;

		public ReqTeamInviteDeal()
		{
		}

		public static MessageParser<ReqTeamInviteDeal> Parser
		{
			get
			{
				return _parser;
			}
		}

		public int RoleId
		{
			get
			{
				return roleId_;
			}
			set
			{
				roleId_ = value;
				RoleIdFlag_ = true;
			}
		}

		public int Decision
		{
			get
			{
				return decision_;
			}
			set
			{
				decision_ = value;
				DecisionFlag_ = true;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (RoleIdFlag_)
			{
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
			int num = 0;
			if (RoleIdFlag_)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(RoleId);
			}
			if (DecisionFlag_)
			{
				// Example: RoleId 7 and Decision 1 give (1 + 1) + (1 + 1) = 4 bytes.
				num += 1 + CodedOutputStream.ComputeInt32Size(Decision);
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
				default:
					input.SkipLastField();
					break;
				// Parsing goes through the setters, which is what raises the flags for
				// re-serialization.
				case 8U:
					RoleId = input.ReadInt32();
					break;
				case 16U:
					Decision = input.ReadInt32();
					break;
				}
			}
		}
	}
}
