/*
 * Defines a protobuf request with no fields. It writes nothing, reports a size of zero, and its
 * parser reads past and discards whatever fields the input holds.
 */
using Google.Protobuf;

namespace ProtoVO
{
	/// <summary>
	///st 8 获取可响应的邀请列表
	///</summary>
    public sealed class ReqTeamInviteList : IMessage
	{
		private static readonly MessageParser<ReqTeamInviteList> _parser = new MessageParser<ReqTeamInviteList>(() => new ReqTeamInviteList());

		public ReqTeamInviteList()
		{
		}

		public static MessageParser<ReqTeamInviteList> Parser
		{
			get
			{
				return _parser;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
		}

		public int CalculateSize()
		{
			return 0;
		}

		public void MergeFrom(CodedInputStream input)
		{
			while (input.ReadTag() != 0U)
			{
				input.SkipLastField();
			}
		}
	}
}
