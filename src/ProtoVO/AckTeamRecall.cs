/*
 * Defines a protobuf message with no fields. It serializes to zero bytes, and parsing consumes and
 * discards every field it meets, so any payload yields the same empty object.
 */
using Google.Protobuf;

namespace ProtoVO
{
    public sealed class AckTeamRecall : IMessage
	{
		private static readonly MessageParser<AckTeamRecall> _parser = new MessageParser<AckTeamRecall>(() => new AckTeamRecall());

		public AckTeamRecall()
		{
		}

		public static MessageParser<AckTeamRecall> Parser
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
