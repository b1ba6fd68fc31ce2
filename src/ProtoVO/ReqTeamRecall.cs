/*
 * Sends a list of int32 ids as field 1 of a protobuf message, packed into one length-delimited
 * block by the tag-10 codec. The getter raises IdListFlag_, which WriteTo and CalculateSize check.
 * MergeFrom appends entries from either encoding.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
    public sealed class ReqTeamRecall : IMessage
	{
		private readonly RepeatedField<int> idList_ = new RepeatedField<int>();
		private static readonly MessageParser<ReqTeamRecall> _parser = new MessageParser<ReqTeamRecall>(() => new ReqTeamRecall());
		private static readonly FieldCodec<int> _repeated_idList_codec = FieldCodec.ForInt32(10);
		public bool IdListFlag_;

		public ReqTeamRecall()
		{
		}

		public static MessageParser<ReqTeamRecall> Parser
		{
			get
			{
				return _parser;
			}
		}

		public RepeatedField<int> IdList
		{
			get
			{
				IdListFlag_ = true;
				return idList_;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (IdListFlag_)
			{
				idList_.WriteTo(output, _repeated_idList_codec);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (IdListFlag_)
			{
				num += idList_.CalculateSize(_repeated_idList_codec);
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
				// Tag 8 is the unpacked varint form and tag 10 the packed form of field 1. Both
				// land in the same list, appended after any ids already present.
				case 8U:
				case 10U:
					idList_.AddEntriesFrom(input, _repeated_idList_codec);
					IdListFlag_ = true;
					break;
				}
			}
		}
	}
}
