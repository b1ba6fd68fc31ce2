/// 抢购内容

namespace ProtoVO {
    public sealed class ReqPanicBuying : Google.Protobuf.IMessage
	{
		private static readonly Google.Protobuf.MessageParser<ReqPanicBuying> _parser = new Google.Protobuf.MessageParser<ReqPanicBuying>(() => new ReqPanicBuying());
		public bool ShelfIdFlag_;
		private int shelfId_;
		public static Google.Protobuf.MessageParser<ReqPanicBuying> Parser { get { return _parser; } }
		public int ShelfId
		{
			get {
				return shelfId_;
			}
			set {
				shelfId_ = value;
				ShelfIdFlag_ = true;
			}
		}
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (ShelfIdFlag_)
			{
				// Tag 8 is field 1 as a varint. CalculateSize counts this one byte plus the
				// value's varint length, so ShelfId 5 gives 1 + 1 = 2 bytes and 300 gives 1 + 2 =
				// 3.
				output.WriteRawTag(8);
				output.WriteInt32(ShelfId);
			}
		}
		public int CalculateSize()
		{
			int num = 0;
			if (ShelfIdFlag_)
			{
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ShelfId);
			}
			return num;
		}
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			uint num;
			while ((num = input.ReadTag()) != 0)
			{
				switch (num)
				{
				default:
					input.SkipLastField();
					break;
				// Unknown tags go to SkipLastField. If field 1 appears twice, the later read
				// overwrites ShelfId, so the last occurrence wins.
				case 8u:
					ShelfId = input.ReadInt32();
					ShelfIdFlag_ = true;
					break;
				}
			}
		}
	}
}
