/*
 * Carries one bool as field 1 (tag 8) of a protobuf message. Assigning Follow raises FollowFlag_,
 * and only then do WriteTo and CalculateSize include the field, at two bytes.
 */
using Google.Protobuf;

namespace ProtoVO
{
	/// <summary>
	///队长设置普通入队(离队)
	///</summary>
    public sealed class ReqTeamFollow : IMessage
	{
		private static readonly MessageParser<ReqTeamFollow> _parser = new MessageParser<ReqTeamFollow>(() => new ReqTeamFollow());
		public bool FollowFlag_;
		private bool follow_;

		public ReqTeamFollow()
		{
		}

		public static MessageParser<ReqTeamFollow> Parser
		{
			get
			{
				return _parser;
			}
		}

		public bool Follow
		{
			get
			{
				return follow_;
			}
			set
			{
				follow_ = value;
				FollowFlag_ = true;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (FollowFlag_)
			{
				output.WriteRawTag(8);
				output.WriteBool(Follow);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (FollowFlag_)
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
					// A repeated tag 8 overwrites the earlier value, so the last occurrence wins.
					Follow = input.ReadBool();
				}
			}
		}
	}
}
