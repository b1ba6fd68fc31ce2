/*
 * Holds one int32 role id, field 1 sent as tag 8, in a protobuf message. A public flag raised by
 * the setter decides whether WriteTo and CalculateSize include it.
 */
using Google.Protobuf;

namespace ProtoVO
{
	/// <summary>
	///踢人
	///</summary>
    public sealed class ReqTeamKick : IMessage
	{
		private static readonly MessageParser<ReqTeamKick> _parser = new MessageParser<ReqTeamKick>(() => new ReqTeamKick());
		public bool RoleIdFlag_;
		private int roleId_;

		public ReqTeamKick()
		{
		}

		public static MessageParser<ReqTeamKick> Parser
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
				// One tag byte plus the varint: an id of 0 still costs 2 bytes once set, and a
				// negative id costs 11.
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
