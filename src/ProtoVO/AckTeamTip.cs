/*
 * Carries a tip type integer (field 1) and a nested player info message (field 2), each guarded by
 * a presence flag raised in its setter. WriteTo and CalculateSize test the same flags. MergeFrom
 * fills the fields from tags 8 and 18 and skips the rest.
 */
using Google.Protobuf;

namespace ProtoVO
{
	/// <summary>
	///提示
	///</summary>
    public sealed class AckTeamTip : IMessage
	{
		private static readonly MessageParser<AckTeamTip> _parser = new MessageParser<AckTeamTip>(() => new AckTeamTip());
		public bool TipTypeFlag_;
		private int tipType_;
		public bool PlayerSimpleInfoFlag_;
		private PBSimplePlayerInfo playerSimpleInfo_;

		public AckTeamTip()
		{
		}

		public static MessageParser<AckTeamTip> Parser
		{
			get
			{
				return _parser;
			}
		}

		public int TipType
		{
			get
			{
				return tipType_;
			}
			set
			{
				tipType_ = value;
				TipTypeFlag_ = true;
			}
		}

		public PBSimplePlayerInfo PlayerSimpleInfo
		{
			get
			{
				return playerSimpleInfo_;
			}
			set
			{
				playerSimpleInfo_ = value;
				PlayerSimpleInfoFlag_ = true;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (TipTypeFlag_)
			{
				output.WriteRawTag(8);
				output.WriteInt32(TipType);
			}
			if (PlayerSimpleInfoFlag_)
			{
				// Tag 18 is field 2 with wire type 2; WriteMessage prefixes the nested message
				// with its length.
				output.WriteRawTag(18);
				output.WriteMessage(PlayerSimpleInfo);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (TipTypeFlag_)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(TipType);
			}
			if (PlayerSimpleInfoFlag_)
			{
				// ComputeMessageSize already counts the length prefix, so only the one tag byte is
				// added.
				num += 1 + CodedOutputStream.ComputeMessageSize(PlayerSimpleInfo);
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
					TipType = input.ReadInt32();
					break;
				case 18U:
					// An existing nested object is reused, so a second occurrence of field 2
					// merges into the first instead of replacing it.
					if (playerSimpleInfo_ == null)
					{
						PlayerSimpleInfo = new PBSimplePlayerInfo();
					}
					input.ReadMessage(PlayerSimpleInfo);
					PlayerSimpleInfoFlag_ = true;
					break;
				}
			}
		}
	}
}
