/*
 * Is a field-less protobuf request. Serializing yields zero bytes, and parsing walks the input tag
 * by tag, skipping every field, so nothing from the payload is kept.
 */
using Google.Protobuf;

namespace ProtoVO
{
	/// <summary>
	///主动离队
	///req=empty
	///</summary>
    public sealed class ReqTeamLeave : IMessage
	{
		private static readonly MessageParser<ReqTeamLeave> _parser = new MessageParser<ReqTeamLeave>(() => new ReqTeamLeave());

		public ReqTeamLeave()
		{
		}

		public static MessageParser<ReqTeamLeave> Parser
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
