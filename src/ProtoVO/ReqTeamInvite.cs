/*
 * Wraps one int32 role id as field 1 (tag 8) of a protobuf message, written only after RoleId has
 * been assigned or parsed.
 */
using Google.Protobuf;

namespace ProtoVO
{
    public sealed class ReqTeamInvite : IMessage
	{
		private static readonly MessageParser<ReqTeamInvite> _parser = new MessageParser<ReqTeamInvite>(() => new ReqTeamInvite());
		public bool RoleIdFlag_;
		private int roleId_;

		public ReqTeamInvite()
		{
		}

		public static MessageParser<ReqTeamInvite> Parser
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

		public void WriteTo(CodedOutputStream output)
		{
			if (RoleIdFlag_)
			{
				output.WriteRawTag(8);
				output.WriteInt32(RoleId);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (RoleIdFlag_)
			{
				// Varint size depends on the value: role id 100 takes 1 + 1 = 2 bytes, 200 takes 1
				// + 2 = 3, and a negative id 1 + 10 = 11.
				num += 1 + CodedOutputStream.ComputeInt32Size(RoleId);
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				if (num != 8U)
				{
					input.SkipLastField();
				}
				else
				{
					RoleId = input.ReadInt32();
				}
			}
		}
	}
}
