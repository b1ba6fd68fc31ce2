/*
 * Holds one bool answer as field 1 (tag 8) of a protobuf message, sent only after Accept has been
 * assigned. An unassigned message writes zero bytes, while an assigned false writes two.
 */
using Google.Protobuf;

namespace ProtoVO
{
	/// <summary>
	///处理召回请求
	///</summary>
    public sealed class ReqTeamProcessRecall : IMessage
	{
		private static readonly MessageParser<ReqTeamProcessRecall> _parser = new MessageParser<ReqTeamProcessRecall>(() => new ReqTeamProcessRecall());
		public bool AcceptFlag_;
		private bool accept_;

		public ReqTeamProcessRecall()
		{
		}

		public static MessageParser<ReqTeamProcessRecall> Parser
		{
			get
			{
				return _parser;
			}
		}

		public bool Accept
		{
			get
			{
				return accept_;
			}
			set
			{
				accept_ = value;
				AcceptFlag_ = true;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (AcceptFlag_)
			{
				output.WriteRawTag(8);
				output.WriteBool(Accept);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (AcceptFlag_)
			{
				num += 2;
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
					// Only tag 8 is kept; a repeated occurrence replaces the previous answer.
					Accept = input.ReadBool();
				}
			}
		}
	}
}
