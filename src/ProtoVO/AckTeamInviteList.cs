/*
 * Carries a list of team entries as field 1 of a protobuf message, with a presence flag that the
 * list getter raises. WriteTo and CalculateSize emit the list only when that flag is set.
 * MergeFrom appends every tag-10 entry and skips all other tags.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
	/// <summary>
	///rt 8
	///</summary>
    public sealed class AckTeamInviteList : IMessage
	{
		private readonly RepeatedField<PBTeamListInfo> teamListInfos_ = new RepeatedField<PBTeamListInfo>();
		private static readonly MessageParser<AckTeamInviteList> _parser = new MessageParser<AckTeamInviteList>(() => new AckTeamInviteList());
		private static readonly FieldCodec<PBTeamListInfo> _repeated_teamListInfos_codec = FieldCodec.ForMessage<PBTeamListInfo>(10, PBTeamListInfo.Parser);
		public bool TeamListInfosFlag_;

		public AckTeamInviteList()
		{
		}

		public static MessageParser<AckTeamInviteList> Parser
		{
			get
			{
				return _parser;
			}
		}

		/// <summary>
		/// 队伍邀请列表
		/// </summary>
		public RepeatedField<PBTeamListInfo> TeamListInfos
		{
			get
			{
				// Any read of the list marks it present, even if no entries are added.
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
					input.SkipLastField();
				}
				else
				{
					// Entries are appended to what the list already holds, so merging into a
					// non-empty message keeps the earlier ones.
					teamListInfos_.AddEntriesFrom(input, _repeated_teamListInfos_codec);
					TeamListInfosFlag_ = true;
				}
			}
		}
	}
}
