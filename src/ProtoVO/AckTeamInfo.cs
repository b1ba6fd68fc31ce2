/*
 * Holds one team's settings and member list as a protobuf message. A public flag per field records
 * presence, instead of comparing values against their defaults. Property setters and the getters
 * of the two repeated fields raise these flags. WriteTo and CalculateSize check the same flags, so
 * both agree when a caller sizes a buffer before writing. MergeFrom reads tags until the input
 * ends, sends known tags through the setters or AddEntriesFrom, and skips unknown ones, so parsing
 * raises the flag of every field that arrived.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
    public sealed class AckTeamInfo : IMessage
	{
		private readonly RepeatedField<int> callIds_ = new RepeatedField<int>();
		private readonly RepeatedField<PBTeamMember> teamMembers_ = new RepeatedField<PBTeamMember>();

		private static readonly MessageParser<AckTeamInfo> _parser = new MessageParser<AckTeamInfo>(() => new AckTeamInfo());
		/// <summary>
		/// Tag 26 is field 3 with wire type 2, so the ids are written packed into one
		/// length-delimited block.
		/// </summary>
		private static readonly FieldCodec<int> _repeated_callIds_codec = FieldCodec.ForInt32(26);
		/// <summary>
		/// Tag 50 is field 6, length-delimited; each member is written as its own tagged,
		/// length-prefixed message.
		/// </summary>
		private static readonly FieldCodec<PBTeamMember> _repeated_teamMembers_codec = FieldCodec.ForMessage<PBTeamMember>(50, PBTeamMember.Parser);
		/// <summary>
		/// The setter raises this flag, and only the flag decides output, so a field set to 0 or
		/// false is still written.
		/// </summary>
		public bool TeamIdFlag_;
		private int teamId_;
		public bool AutoJoinFlag_;
		private bool autoJoin_;
		public bool MinLevelFlag_;
		private int minLevel_;
		public bool MaxLevelFlag_;
		private int maxLevel_;
		public bool CallIdsFlag_;
		public bool TeamMembersFlag_;
		public bool FriendLimitFlag_;
		private bool friendLimit_;
		public bool FamilyLimitFlag_;
		private bool familyLimit_;

		public AckTeamInfo()
		{
		}

		public static MessageParser<AckTeamInfo> Parser
		{
			get
			{
				return _parser;
			}
		}

		public int TeamId
		{
			get
			{
				return teamId_;
			}
			set
			{
				teamId_ = value;
				TeamIdFlag_ = true;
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

		public int MinLevel
		{
			get
			{
				return minLevel_;
			}
			set
			{
				minLevel_ = value;
				MinLevelFlag_ = true;
			}
		}

		public int MaxLevel
		{
			get
			{
				return maxLevel_;
			}
			set
			{
				maxLevel_ = value;
				MaxLevelFlag_ = true;
			}
		}

		public RepeatedField<int> CallIds
		{
			get
			{
				// Reading the list marks it for output even when nothing is added to it.
				CallIdsFlag_ = true;
				return callIds_;
			}
		}

		public RepeatedField<PBTeamMember> TeamMembers
		{
			get
			{
				TeamMembersFlag_ = true;
				return teamMembers_;
			}
		}

		public bool FriendLimit
		{
			get
			{
				return friendLimit_;
			}
			set
			{
				friendLimit_ = value;
				FriendLimitFlag_ = true;
			}
		}

		public bool FamilyLimit
		{
			get
			{
				return familyLimit_;
			}
			set
			{
				familyLimit_ = value;
				FamilyLimitFlag_ = true;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (TeamIdFlag_)
			{
				// Raw tags are (field number << 3) | wire type, so 8 is field 1 as a varint.
				output.WriteRawTag(8);
				output.WriteInt32(TeamId);
			}
			if (AutoJoinFlag_)
			{
				output.WriteRawTag(16);
				output.WriteBool(AutoJoin);
			}
			// Written between field 2 and field 4 so the output stays in field-number order.
			if (CallIdsFlag_)
			{
				callIds_.WriteTo(output, _repeated_callIds_codec);
			}
			if (MinLevelFlag_)
			{
				output.WriteRawTag(32);
				output.WriteInt32(MinLevel);
			}
			if (MaxLevelFlag_)
			{
				output.WriteRawTag(40);
				output.WriteInt32(MaxLevel);
			}
			if (TeamMembersFlag_)
			{
				teamMembers_.WriteTo(output, _repeated_teamMembers_codec);
			}
			if (FriendLimitFlag_)
			{
				output.WriteRawTag(56);
				output.WriteBool(FriendLimit);
			}
			if (FamilyLimitFlag_)
			{
				output.WriteRawTag(64);
				output.WriteBool(FamilyLimit);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (TeamIdFlag_)
			{
				// One tag byte plus the varint length: TeamId 5 gives 1 + 1 = 2, 300 gives 1 + 2 =
				// 3, and any negative value takes 1 + 10 = 11.
				num += 1 + CodedOutputStream.ComputeInt32Size(TeamId);
			}
			if (AutoJoinFlag_)
			{
				// A bool costs one tag byte plus one value byte.
				num += 2;
			}
			if (MinLevelFlag_)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(MinLevel);
			}
			if (MaxLevelFlag_)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(MaxLevel);
			}
			if (CallIdsFlag_)
			{
				num += callIds_.CalculateSize(_repeated_callIds_codec);
			}
			if (TeamMembersFlag_)
			{
				num += teamMembers_.CalculateSize(_repeated_teamMembers_codec);
			}
			if (FriendLimitFlag_)
			{
				num += 2;
			}
			if (FamilyLimitFlag_)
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
				switch (num)
				{
				default:
					input.SkipLastField();
					break;
				case 8U:
					TeamId = input.ReadInt32();
					break;
				case 16U:
					AutoJoin = input.ReadBool();
					break;
				// Both the packed form (26) and the unpacked varint form (24) of field 3 are
				// accepted. Entries are appended, so repeated occurrences accumulate ids.
				case 26U:
				case 24U:
					callIds_.AddEntriesFrom(input, _repeated_callIds_codec);
					CallIdsFlag_ = true;
					break;
				case 32U:
					MinLevel = input.ReadInt32();
					break;
				case 40U:
					MaxLevel = input.ReadInt32();
					break;
				case 50U:
					// Members are appended rather than replaced, so merging into a filled message
					// keeps the earlier members.
					teamMembers_.AddEntriesFrom(input, _repeated_teamMembers_codec);
					TeamMembersFlag_ = true;
					break;
				case 56U:
					FriendLimit = input.ReadBool();
					break;
				case 64U:
					FamilyLimit = input.ReadBool();
					break;
				}
			}
		}
	}
}
