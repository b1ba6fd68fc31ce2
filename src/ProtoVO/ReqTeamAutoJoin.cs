/*
 * Sends a single bool, field 1 on the wire as tag 8, in a protobuf message, with a flag that
 * records whether it was ever set. The flag, not the value, controls output: once assigned, false
 * is written too, taking two bytes.
 */
using Google.Protobuf;

namespace ProtoVO
{
	/// <summary>
	///自动入队
	///</summary>
    public sealed class ReqTeamAutoJoin : IMessage
	{
		private static readonly MessageParser<ReqTeamAutoJoin> _parser = new MessageParser<ReqTeamAutoJoin>(() => new ReqTeamAutoJoin());
		public bool AutoJoinFlag_;
		private bool autoJoin_;

		public ReqTeamAutoJoin()
		{
		}

		public static MessageParser<ReqTeamAutoJoin> Parser
		{
			get
			{
				return _parser;
			}
		}

		public bool AutoJoin
		{
			get
			{
				return autoJoin_;
			}
			set
			{
				autoJoin_ = value;
				AutoJoinFlag_ = true;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (AutoJoinFlag_)
			{
				output.WriteRawTag(8);
				output.WriteBool(AutoJoin);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (AutoJoinFlag_)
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
				// Every tag other than 8 is skipped, so fields this type does not know are
				// ignored.
				if (num != 8U)
				{
					input.SkipLastField();
				}
				else
				{
					AutoJoin = input.ReadBool();
				}
			}
		}
	}
}
