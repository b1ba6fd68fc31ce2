/*
 * Sends a minimum and maximum level (fields 1 and 2, int32) and two bool limits (fields 3 and 4)
 * in a protobuf message. Each field has a public presence flag set by its setter. WriteTo,
 * CalculateSize and MergeFrom all key off those flags and the tags 8, 16, 24 and 32, so any subset
 * of the four can be sent.
 */
using Google.Protobuf;

namespace ProtoVO
{
	/// <summary>
	///设置等级限制
	///</summary>
    public sealed class ReqTeamLevelSet : IMessage
	{
		private static readonly MessageParser<ReqTeamLevelSet> _parser = new MessageParser<ReqTeamLevelSet>(() => new ReqTeamLevelSet());
		public bool MinLevelFlag_;
		private int minLevel_;
		public bool MaxLevelFlag_;
		private int maxLevel_;
		public bool FriendLimitFlag_;
		private bool friendLimit_;
		public bool FamilyLimitFlag_;
		private bool familyLimit_;

		public ReqTeamLevelSet()
		{
		}

		public static MessageParser<ReqTeamLevelSet> Parser
		{
			get
			{
				return _parser;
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
			if (MinLevelFlag_)
			{
				output.WriteRawTag(8);
				output.WriteInt32(MinLevel);
			}
			if (MaxLevelFlag_)
			{
				output.WriteRawTag(16);
				output.WriteInt32(MaxLevel);
			}
			if (FriendLimitFlag_)
			{
				// Tag 24 is field 3 as a varint. The field numbers here differ from the reply
				// message's, where the same names use fields 7 and 8.
				output.WriteRawTag(24);
				output.WriteBool(FriendLimit);
			}
			if (FamilyLimitFlag_)
			{
				output.WriteRawTag(32);
				output.WriteBool(FamilyLimit);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (MinLevelFlag_)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(MinLevel);
			}
			if (MaxLevelFlag_)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(MaxLevel);
			}
			if (FriendLimitFlag_)
			{
				// Example with all four set, MinLevel 10 and MaxLevel 200: 2 + 3 + 2 + 2 = 9
				// bytes.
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
					// Unrecognized tags are skipped, including fields 1 to 4 sent with another
					// wire type, such as tag 10.
					input.SkipLastField();
					break;
				case 8U:
					MinLevel = input.ReadInt32();
					break;
				case 16U:
					MaxLevel = input.ReadInt32();
					break;
				case 24U:
					FriendLimit = input.ReadBool();
					break;
				case 32U:
					FamilyLimit = input.ReadBool();
					break;
				}
			}
		}
	}
}
