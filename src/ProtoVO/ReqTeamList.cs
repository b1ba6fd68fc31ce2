/*
 * Carries one int32 map id as field 1 (tag 8) of a protobuf message. MapIdFlag_, raised by the
 * setter or by parsing, is what makes WriteTo and CalculateSize include it.
 */
using Google.Protobuf;

namespace ProtoVO
{
	/// <summary>
	///队伍查询
	///</summary>
    public sealed class ReqTeamList : IMessage
	{
		private static readonly MessageParser<ReqTeamList> _parser = new MessageParser<ReqTeamList>(() => new ReqTeamList());
		public bool MapIdFlag_;
		private int mapId_;

		public ReqTeamList()
		{
		}

		public static MessageParser<ReqTeamList> Parser
		{
			get
			{
				return _parser;
			}
		}

		public int MapId
		{
			get
			{
				return mapId_;
			}
			set
			{
				mapId_ = value;
				MapIdFlag_ = true;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (MapIdFlag_)
			{
				output.WriteRawTag(8);
				output.WriteInt32(MapId);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (MapIdFlag_)
			{
				// Map id 50 costs 1 + 1 = 2 bytes and 1000 costs 1 + 2 = 3.
				num += 1 + CodedOutputStream.ComputeInt32Size(MapId);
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
					MapId = input.ReadInt32();
				}
			}
		}
	}
}
