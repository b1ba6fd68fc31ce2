/*
 * Encodes and decodes a reply that holds a list of shop entries and an int64 end time, using the
 * protobuf wire format. Each field has a public presence flag, and WriteTo and CalculateSize emit
 * a field only when its flag is set. The two methods therefore test the same flags, so the
 * computed size matches the bytes written. MergeFrom reads tags until ReadTag returns 0. It
 * appends list entries and overwrites EndTime with the last value seen.
 */
namespace ProtoVO {
	public sealed class AckPanicBuyingShop : Google.Protobuf.IMessage
	{
		private static readonly Google.Protobuf.MessageParser<AckPanicBuyingShop> _parser = new Google.Protobuf.MessageParser<AckPanicBuyingShop>(() => new AckPanicBuyingShop());
	    public bool ShopInfoFlag_;
		private static readonly Google.Protobuf.FieldCodec<global::ProtoVO.PBPanicBuyingShopInfo> _repeated_shopInfo_codec
			= Google.Protobuf.FieldCodec.ForMessage(10, global::ProtoVO.PBPanicBuyingShopInfo.Parser);
		private readonly Google.Protobuf.Collections.RepeatedField<global::ProtoVO.PBPanicBuyingShopInfo> shopInfo_ = new Google.Protobuf.Collections.RepeatedField<global::ProtoVO.PBPanicBuyingShopInfo>();
		public bool EndTimeFlag_;
		private long endTime_;
		public static Google.Protobuf.MessageParser<AckPanicBuyingShop> Parser { get { return _parser; } }
		public Google.Protobuf.Collections.RepeatedField<global::ProtoVO.PBPanicBuyingShopInfo> ShopInfo
		{
			get {
				// The list has no setter and callers fill it through this getter, so any access,
				// even a read, raises the flag and makes WriteTo include the list.
				ShopInfoFlag_ = true;
 				return shopInfo_; 
			}
		}
		public long EndTime
		{
			get {
				return endTime_;
			}
			set {
				endTime_ = value;
				EndTimeFlag_ = true;
			}
		}
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
            if (ShopInfoFlag_) {
                shopInfo_.WriteTo(output, _repeated_shopInfo_codec);
            }
            if (EndTimeFlag_) {
                // Tag 16 is (2 << 3) | 0, field 2 as a varint. The list codec's tag 10 is (1 << 3)
                // | 2, field 1 as length-delimited.
                output.WriteRawTag(16);
                output.WriteInt64(EndTime);
            }
		}
		public int CalculateSize()
		{
			int num = 0;
            if (ShopInfoFlag_) {
                num += shopInfo_.CalculateSize(_repeated_shopInfo_codec);
            }
            if (EndTimeFlag_) {
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(EndTime);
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
				case 10u:
					shopInfo_.AddEntriesFrom(input, _repeated_shopInfo_codec);
					ShopInfoFlag_ = true;
					break;
				case 16u:
					EndTime = input.ReadInt64();
					EndTimeFlag_ = true;
					break;
				}
			}
		}
	}
}
