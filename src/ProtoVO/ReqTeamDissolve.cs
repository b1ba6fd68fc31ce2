/*
 * Serves as a protobuf request with no fields, so the message itself is the whole signal. Writing
 * produces no bytes, the size is always zero, and parsing skips and drops any fields present.
 */
using Google.Protobuf;

namespace ProtoVO
{
	/// <summary>
	///队长解散队伍
	///req=empty
	///</summary>
    public sealed class ReqTeamDissolve : IMessage
	{
		private static readonly MessageParser<ReqTeamDissolve> _parser = new MessageParser<ReqTeamDissolve>(() => new ReqTeamDissolve());

		public ReqTeamDissolve()
		{
		}

		public static MessageParser<ReqTeamDissolve> Parser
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
