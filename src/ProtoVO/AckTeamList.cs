/*
 * Wraps one repeated field of team entries, field 1 with length-delimited wire type (tag 10), in a
 * protobuf message shaped like the invite list reply. The getter raises the flag that WriteTo and
 * CalculateSize check. MergeFrom appends each tag-10 entry and skips anything else.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
    public sealed class AckTeamList : IMessage
	{
		private readonly RepeatedField<PBTeamListInfo> teamListInfos_ = new RepeatedField<PBTeamListInfo>();
		private static readonly MessageParser<AckTeamList> _parser = new MessageParser<AckTeamList>(() => new AckTeamList());
		private static readonly FieldCodec<PBTeamListInfo> _repeated_teamListInfos_codec = FieldCodec.ForMessage<PBTeamListInfo>(10, PBTeamListInfo.Parser);
		public bool TeamListInfosFlag_;

		public AckTeamList()
		{
		}

		public static MessageParser<AckTeamList> Parser
		{
			get
			{
				return _parser;
			}
		}

		/// <summary>
		/// 全队伍
		/// </summary>
		public RepeatedField<PBTeamListInfo> TeamListInfos
		{
			get
			{
				// Presence is marked on access, so callers that only read the list also cause it
				// to be serialized.
				TeamListInfosFlag_ = true;
				return teamListInfos_;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (TeamListInfosFlag_)
			{
				teamListInfos_.WriteTo(output, _repeated_teamListInfos_codec);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (TeamListInfosFlag_)
			{
				num += teamListInfos_.CalculateSize(_repeated_teamListInfos_codec);
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				if (num != 10U)
				{
					// Fields with other tags are discarded, not kept for re-serialization.
					input.SkipLastField();
				}
				else
				{
					teamListInfos_.AddEntriesFrom(input, _repeated_teamListInfos_codec);
					TeamListInfosFlag_ = true;
				}
			}
		}
	}
}
