/*
 * Acts as an empty protobuf request whose presence alone carries its meaning. WriteTo emits no
 * bytes, CalculateSize returns zero, and MergeFrom skips each incoming field until the input ends.
 */
using Google.Protobuf;

namespace ProtoVO
{
	/// <summary>
	///one way 清空
	///</summary>
    public sealed class ReqTeamInviteListClear : IMessage
	{
		private static readonly MessageParser<ReqTeamInviteListClear> _parser = new MessageParser<ReqTeamInviteListClear>(() => new ReqTeamInviteListClear());

		public ReqTeamInviteListClear()
		{
		}

		public static MessageParser<ReqTeamInviteListClear> Parser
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
