/*
 * Defines protobuf wire-format messages for a shop: a goods filter, a single goods entry, an order
 * that wraps an entry, a paged listing request and its reply, and two requests that carry a price.
 * Every field pairs a private value with a public bool flag that its setter raises. WriteTo,
 * CalculateSize and MergeFrom each check or set those flags, so a field is serialized exactly when
 * its flag is true, even if its value is zero or empty. WriteTo and CalculateSize in each class
 * must agree field for field, because the library's WriteMessage takes a nested message's length
 * prefix from CalculateSize before it calls WriteTo. Parsing goes through each static Parser,
 * which builds an empty instance and fills it through MergeFrom.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace ProtoVO
{
	
	/// <summary>
	/// Seven optional int32 fields, numbered 1 to 7 and all varint-encoded, so each tag is the
	/// field number times 8: SaleStatus is 1*8 = 8 and IsRebirth is 7*8 = 56. ReqRmbShopInfo and
	/// AckRmbShopInfo nest it as their Filter.
	/// </summary>
	public sealed class PBGoodsFilter : global::Google.Protobuf.IMessage 
	{
		/// <summary>
		/// The presence flag is public and writable, so a caller can clear it to stop an
		/// already-set value from being serialized without changing the value. Each property below
		/// follows the same pattern of a value plus a flag.
		/// </summary>
		public bool SaleStatusFlag_ = false;
		private int saleStatus_;
		/// <summary>
		/// Creates a fresh instance through the parameterless constructor and fills it with
		/// MergeFrom.
		/// </summary>
		public static global::Google.Protobuf.MessageParser<PBGoodsFilter> Parser { get { return _parser; } }
		public int SaleStatus {
			get { return saleStatus_; }
			// Assigning any value, including 0, marks the field present so WriteTo will write it.
			// An untouched instance reads back 0 with the flag false.
			set {
				saleStatus_ = value;
				SaleStatusFlag_ = true;
			}
		}
		public bool MinPriceFlag_ = false;
		private int minPrice_;
		public int MinPrice {
			get { return minPrice_; }
			set {
				minPrice_ = value;
				MinPriceFlag_ = true;
			}
		}
		public bool MaxPriceFlag_ = false;
		private int maxPrice_;
		public int MaxPrice {
			get { return maxPrice_; }
			set {
				maxPrice_ = value;
				MaxPriceFlag_ = true;
			}
		}
		public bool MinLevelFlag_ = false;
		private int minLevel_;
		public int MinLevel {
			get { return minLevel_; }
			set {
				minLevel_ = value;
				MinLevelFlag_ = true;
			}
		}
		public bool MaxLevelFlag_ = false;
		private int maxLevel_;
		public int MaxLevel {
			get { return maxLevel_; }
			set {
				maxLevel_ = value;
				MaxLevelFlag_ = true;
			}
		}
		public bool BloodFlag_ = false;
		private int blood_;
		public int Blood {
			get { return blood_; }
			set {
				blood_ = value;
				BloodFlag_ = true;
			}
		}
		public bool IsRebirthFlag_ = false;
		private int isRebirth_;
		public int IsRebirth {
			get { return isRebirth_; }
			set {
				isRebirth_ = value;
				IsRebirthFlag_ = true;
			}
		}
		/// <summary>
		/// Writes each flagged field as its one-byte tag followed by a varint value, in ascending
		/// field order. Unflagged fields produce no bytes, so an untouched instance writes nothing.
		/// Negative int32 values are sign-extended and take ten bytes.
		/// </summary>
		public void WriteTo (pb::CodedOutputStream output)
		{
			if (SaleStatusFlag_) {
				output.WriteRawTag (8);
				output.WriteInt32 (SaleStatus);
			}
			if (MinPriceFlag_) {
				output.WriteRawTag (16);
				output.WriteInt32 (MinPrice);
			}
			if (MaxPriceFlag_) {
				output.WriteRawTag (24);
				output.WriteInt32 (MaxPrice);
			}
			if (MinLevelFlag_) {
				output.WriteRawTag (32);
				output.WriteInt32 (MinLevel);
			}
			if (MaxLevelFlag_) {
				output.WriteRawTag (40);
				output.WriteInt32 (MaxLevel);
			}
			if (BloodFlag_) {
				output.WriteRawTag (48);
				output.WriteInt32 (Blood);
			}
			if (IsRebirthFlag_) {
				output.WriteRawTag (56);
				output.WriteInt32 (IsRebirth);
			}
		}
		/// <summary>
		/// Returns the byte count WriteTo will produce. Each flagged field adds one tag byte,
		/// because all field numbers here are below 16, plus the varint length of its value. For
		/// example, SaleStatus = 300 gives 1 + 2 = 3 bytes, and MinPrice = -1 gives 1 + 10 = 11.
		/// </summary>
		public int CalculateSize ()
		{
			int size = 0;
			if (SaleStatusFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size (SaleStatus);
			}
			if (MinPriceFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size (MinPrice);
			}
			if (MaxPriceFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size (MaxPrice);
			}
			if (MinLevelFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size (MinLevel);
			}
			if (MaxLevelFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size (MaxLevel);
			}
			if (BloodFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size (Blood);
			}
			if (IsRebirthFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size (IsRebirth);
			}
			return size;
		}
		public PBGoodsFilter ()
		{
		}
		private static readonly pb::MessageParser<PBGoodsFilter> _parser = new pb::MessageParser<PBGoodsFilter>(() => new PBGoodsFilter());
		/// <summary>
		/// Reads tags until ReadTag returns 0, which happens at the end of the input, or at the end
		/// of the length limit when this instance is read as a nested message. A repeated scalar
		/// tag overwrites the earlier value, so the last occurrence wins.
		/// </summary>
		public void MergeFrom(pb::CodedInputStream input)
		{
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					// Tags not listed are skipped and discarded, so they are not kept for
					// re-serialization. This includes a known field number that arrives with a
					// different wire type.
					default:
						input.SkipLastField();
						break;
					case 8: {
						SaleStatus = input.ReadInt32();
						SaleStatusFlag_ = true;
						break;
					}
					case 16: {
						MinPrice = input.ReadInt32();
						MinPriceFlag_ = true;
						break;
					}
					case 24: {
						MaxPrice = input.ReadInt32();
						MaxPriceFlag_ = true;
						break;
					}
					case 32: {
						MinLevel = input.ReadInt32();
						MinLevelFlag_ = true;
						break;
					}
					case 40: {
						MaxLevel = input.ReadInt32();
						MaxLevelFlag_ = true;
						break;
					}
					case 48: {
						Blood = input.ReadInt32();
						BloodFlag_ = true;
						break;
					}
					case 56: {
						IsRebirth = input.ReadInt32();
						IsRebirthFlag_ = true;
						break;
					}
				}
			}
		}
	}
	/// <summary>
	/// Nine fields. Fields 1 to 5 and 8 are int32 varints, 6 and 7 are embedded messages, and 9 is
	/// an int64 varint. Embedded messages use wire type 2, so PetInfo's tag is 6*8+2 = 50 and
	/// EqupInfo's is 7*8+2 = 58. Instances are nested in PBRmbShopOrder and in the Goods list of
	/// AckRmbShopInfo.
	/// </summary>
	public sealed class PBRmbGood : global::Google.Protobuf.IMessage 
	{
		public bool IdFlag_ = false;
		private int id_;
		public static global::Google.Protobuf.MessageParser<PBRmbGood> Parser { get { return _parser; } }
		public int Id {
			get { return id_; }
			set {
				id_ = value;
				IdFlag_ = true;
			}
		}
		public bool GoodsTypeFlag_ = false;
		private int goodsType_;
		public int GoodsType {
			get { return goodsType_; }
			set {
				goodsType_ = value;
				GoodsTypeFlag_ = true;
			}
		}
		public bool PriceFlag_ = false;
		private int price_;
		public int Price {
			get { return price_; }
			set {
				price_ = value;
				PriceFlag_ = true;
			}
		}
		public bool NumFlag_ = false;
		private int num_;
		public int Num {
			get { return num_; }
			set {
				num_ = value;
				NumFlag_ = true;
			}
		}
		public bool SaleStatusFlag_ = false;
		private int saleStatus_;
		public int SaleStatus {
			get { return saleStatus_; }
			set {
				saleStatus_ = value;
				SaleStatusFlag_ = true;
			}
		}
		public bool PetInfoFlag_ = false;
		private PBPet petInfo_;
		/// <summary>
		/// The setter stores the reference it is given. Later changes made to that PBPet object are
		/// therefore what WriteTo serializes.
		/// </summary>
		public PBPet PetInfo {
			get { return petInfo_; }
			set {
				petInfo_ = value;
				PetInfoFlag_ = true;
			}
		}
		public bool EqupInfoFlag_ = false;
		private EquipItemInfo equpInfo_;
		public EquipItemInfo EqupInfo {
			get { return equpInfo_; }
			set {
				equpInfo_ = value;
				EqupInfoFlag_ = true;
			}
		}
		public bool IsCollectFlag_ = false;
		private int isCollect_;
		public int IsCollect {
			get { return isCollect_; }
			set {
				isCollect_ = value;
				IsCollectFlag_ = true;
			}
		}
		/// <summary>
		/// Field 9, tag 9*8 = 72. It is written and sized with the Int64 varint routines, so values
		/// outside the int32 range are kept.
		/// </summary>
		public bool EndTimeFlag_ = false;
		private long endTime_;
		public long EndTime {
			get { return endTime_; }
			set {
				endTime_ = value;
				EndTimeFlag_ = true;
			}
		}
		public void WriteTo (pb::CodedOutputStream output)
		{
			if (IdFlag_) {
				output.WriteRawTag (8);
				output.WriteInt32 (Id);
			}
			if (GoodsTypeFlag_) {
				output.WriteRawTag (16);
				output.WriteInt32 (GoodsType);
			}
			if (PriceFlag_) {
				output.WriteRawTag (24);
				output.WriteInt32 (Price);
			}
			if (NumFlag_) {
				output.WriteRawTag (32);
				output.WriteInt32 (Num);
			}
			if (SaleStatusFlag_) {
				output.WriteRawTag (40);
				output.WriteInt32 (SaleStatus);
			}
			// WriteMessage writes a varint length taken from the nested object's CalculateSize,
			// then the nested bytes through its WriteTo.
			if (PetInfoFlag_) {
				output.WriteRawTag (50);
				output.WriteMessage (PetInfo);
			}
			if (EqupInfoFlag_) {
				output.WriteRawTag (58);
				output.WriteMessage (EqupInfo);
			}
			if (IsCollectFlag_) {
				output.WriteRawTag (64);
				output.WriteInt32 (IsCollect);
			}
			if (EndTimeFlag_) {
				output.WriteRawTag (72);
				output.WriteInt64 (EndTime);
			}
		}
		/// <summary>
		/// Embedded fields add one tag byte plus ComputeMessageSize, which is the nested size plus
		/// the varint length of that size. A nested message of 5 bytes counts as 1 + 1 + 5 = 7.
		/// </summary>
		public int CalculateSize ()
		{
			int size = 0;
			if (IdFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size (Id);
			}
			if (GoodsTypeFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size (GoodsType);
			}
			if (PriceFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size (Price);
			}
			if (NumFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size (Num);
			}
			if (SaleStatusFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size (SaleStatus);
			}
			if (PetInfoFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeMessageSize (PetInfo);
			}
			if (EqupInfoFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeMessageSize (EqupInfo);
			}
			if (IsCollectFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size (IsCollect);
			}
			if (EndTimeFlag_) {
				// EndTime = 1 gives 1 + 1 = 2 bytes, and any negative value gives 1 + 10 = 11.
				size += 1 + pb::CodedOutputStream.ComputeInt64Size (EndTime);
			}
			return size;
		}
		public PBRmbGood ()
		{
		}
		private static readonly pb::MessageParser<PBRmbGood> _parser = new pb::MessageParser<PBRmbGood>(() => new PBRmbGood());
		public void MergeFrom(pb::CodedInputStream input)
		{
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8: {
						Id = input.ReadInt32();
						IdFlag_ = true;
						break;
					}
					case 16: {
						GoodsType = input.ReadInt32();
						GoodsTypeFlag_ = true;
						break;
					}
					case 24: {
						Price = input.ReadInt32();
						PriceFlag_ = true;
						break;
					}
					case 32: {
						Num = input.ReadInt32();
						NumFlag_ = true;
						break;
					}
					case 40: {
						SaleStatus = input.ReadInt32();
						SaleStatusFlag_ = true;
						break;
					}
					// ReadMessage passes the existing instance to its MergeFrom. A second
					// occurrence of this field, or an object assigned before parsing, is therefore
					// read into the same object rather than into a new one.
					case 50: {
						if (petInfo_ == null) {
							petInfo_ = new PBPet();
						}
						input.ReadMessage(petInfo_);
						PetInfoFlag_ = true;
						break;
					}
					case 58: {
						if (equpInfo_ == null) {
							equpInfo_ = new EquipItemInfo();
						}
						input.ReadMessage(equpInfo_);
						EqupInfoFlag_ = true;
						break;
					}
					case 64: {
						IsCollect = input.ReadInt32();
						IsCollectFlag_ = true;
						break;
					}
					case 72: {
						EndTime = input.ReadInt64();
						EndTimeFlag_ = true;
						break;
					}
				}
			}
		}
	}
	/// <summary>
	/// Four fields: a string order id (field 1, wire type 2, tag 10), an embedded PBRmbGood (field
	/// 2, tag 18) and two int32 varints (tags 24 and 32).
	/// </summary>
	public sealed class PBRmbShopOrder : global::Google.Protobuf.IMessage 
	{
		public bool OrderIdFlag_ = false;
		/// <summary>
		/// Starts as the empty string with the flag false. An untouched instance never writes field
		/// 1, and the getter never returns null.
		/// </summary>
		private string orderId_ = "";
		public static global::Google.Protobuf.MessageParser<PBRmbShopOrder> Parser { get { return _parser; } }
		public string OrderId {
			get { return orderId_; }
			set {
				// CheckNotNull throws ArgumentNullException for null before the assignment, so
				// both the stored value and the flag stay unchanged.
				orderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
				OrderIdFlag_ = true;
			}
		}
		public bool GoodFlag_ = false;
		private PBRmbGood good_;
		public PBRmbGood Good {
			get { return good_; }
			set {
				good_ = value;
				GoodFlag_ = true;
			}
		}
		public bool OrderStatusFlag_ = false;
		private int orderStatus_;
		public int OrderStatus {
			get { return orderStatus_; }
			set {
				orderStatus_ = value;
				OrderStatusFlag_ = true;
			}
		}
		public bool RemainPayTimeFlag_ = false;
		private int remainPayTime_;
		public int RemainPayTime {
			get { return remainPayTime_; }
			set {
				remainPayTime_ = value;
				RemainPayTimeFlag_ = true;
			}
		}
		public void WriteTo (pb::CodedOutputStream output)
		{
			if (OrderIdFlag_) {
				output.WriteRawTag (10);
				output.WriteString (OrderId);
			}
			if (GoodFlag_) {
				output.WriteRawTag (18);
				output.WriteMessage (Good);
			}
			if (OrderStatusFlag_) {
				output.WriteRawTag (24);
				output.WriteInt32 (OrderStatus);
			}
			if (RemainPayTimeFlag_) {
				output.WriteRawTag (32);
				output.WriteInt32 (RemainPayTime);
			}
		}
		public int CalculateSize ()
		{
			int size = 0;
			if (OrderIdFlag_) {
				// ComputeStringSize counts the UTF-8 byte length plus its varint length prefix. An
				// order id of "A12" adds 1 + 1 + 3 = 5 bytes with the tag byte.
				size += 1 + pb::CodedOutputStream.ComputeStringSize (OrderId);
			}
			if (GoodFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeMessageSize (Good);
			}
			if (OrderStatusFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size (OrderStatus);
			}
			if (RemainPayTimeFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size (RemainPayTime);
			}
			return size;
		}
		public PBRmbShopOrder ()
		{
		}
		private static readonly pb::MessageParser<PBRmbShopOrder> _parser = new pb::MessageParser<PBRmbShopOrder>(() => new PBRmbShopOrder());
		public void MergeFrom(pb::CodedInputStream input)
		{
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					default:
						input.SkipLastField();
						break;
					case 10: {
						OrderId = input.ReadString();
						OrderIdFlag_ = true;
						break;
					}
					// This is the same reuse-or-create step as the embedded fields of PBRmbGood.
					// The nested MergeFrom stops at the length prefix of this field, not at the
					// end of the whole input.
					case 18: {
						if (good_ == null) {
							good_ = new PBRmbGood();
						}
						input.ReadMessage(good_);
						GoodFlag_ = true;
						break;
					}
					case 24: {
						OrderStatus = input.ReadInt32();
						OrderStatusFlag_ = true;
						break;
					}
					case 32: {
						RemainPayTime = input.ReadInt32();
						RemainPayTimeFlag_ = true;
						break;
					}
				}
			}
		}
	}
	/// <summary>
	/// Six fields. Filter is field 3 (tag 26) here, but field 4 (tag 34) in AckRmbShopInfo, and
	/// Keyword and Page also have different tags there. The two classes therefore cannot read each
	/// other's bytes field for field.
	/// </summary>
	public sealed class ReqRmbShopInfo : global::Google.Protobuf.IMessage 
	{
		public bool GoodsType2Flag_ = false;
		private int goodsType2_;
		public int GoodsType2 {
			get { return goodsType2_; }
			set {
				goodsType2_ = value;
				GoodsType2Flag_ = true;
			}
		}
		public bool SecondIDFlag_ = false;
		private int secondID_;
		public int SecondID {
			get { return secondID_; }
			set {
				secondID_ = value;
				SecondIDFlag_ = true;
			}
		}
		public bool FilterFlag_ = false;
		private PBGoodsFilter filter_;
		public PBGoodsFilter Filter {
			get { return filter_; }
			set {
				filter_ = value;
				FilterFlag_ = true;
			}
		}
		public bool PriceSortFlag_ = false;
		private int priceSort_;
		public int PriceSort {
			get { return priceSort_; }
			set {
				priceSort_ = value;
				PriceSortFlag_ = true;
			}
		}
		/// <summary>
		/// Defaults to the empty string, unflagged. An empty string assigned explicitly is flagged
		/// and written as tag 42 followed by a zero length byte.
		/// </summary>
		public bool KeywordFlag_ = false;
		private string keyword_ = "";
		public static global::Google.Protobuf.MessageParser<ReqRmbShopInfo> Parser { get { return _parser; } }
		public string Keyword {
			get { return keyword_; }
			set {
				// Rejects null with ArgumentNullException and leaves the previous value and flag
				// in place.
				keyword_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
				KeywordFlag_ = true;
			}
		}
		public bool PageFlag_ = false;
		private int page_;
		public int Page {
			get { return page_; }
			set {
				page_ = value;
				PageFlag_ = true;
			}
		}
		public void WriteTo (pb::CodedOutputStream output)
		{
			if (GoodsType2Flag_) {
				output.WriteRawTag (8);
				output.WriteInt32 (GoodsType2);
			}
			if (SecondIDFlag_) {
				output.WriteRawTag (16);
				output.WriteInt32 (SecondID);
			}
			if (FilterFlag_) {
				// Field 3 with wire type 2 gives 3*8+2 = 26.
				output.WriteRawTag (26);
				output.WriteMessage (Filter);
			}
			if (PriceSortFlag_) {
				output.WriteRawTag (32);
				output.WriteInt32 (PriceSort);
			}
			if (KeywordFlag_) {
				output.WriteRawTag (42);
				output.WriteString (Keyword);
			}
			if (PageFlag_) {
				output.WriteRawTag (48);
				output.WriteInt32 (Page);
			}
		}
		public int CalculateSize ()
		{
			int size = 0;
			if (GoodsType2Flag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size (GoodsType2);
			}
			if (SecondIDFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size (SecondID);
			}
			if (FilterFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeMessageSize (Filter);
			}
			if (PriceSortFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size (PriceSort);
			}
			if (KeywordFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeStringSize (Keyword);
			}
			if (PageFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size (Page);
			}
			return size;
		}
		public ReqRmbShopInfo ()
		{
		}
		private static readonly pb::MessageParser<ReqRmbShopInfo> _parser = new pb::MessageParser<ReqRmbShopInfo>(() => new ReqRmbShopInfo());
		public void MergeFrom(pb::CodedInputStream input)
		{
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8: {
						GoodsType2 = input.ReadInt32();
						GoodsType2Flag_ = true;
						break;
					}
					case 16: {
						SecondID = input.ReadInt32();
						SecondIDFlag_ = true;
						break;
					}
					case 26: {
						if (filter_ == null) {
							filter_ = new PBGoodsFilter();
						}
						input.ReadMessage(filter_);
						FilterFlag_ = true;
						break;
					}
					case 32: {
						PriceSort = input.ReadInt32();
						PriceSortFlag_ = true;
						break;
					}
					case 42: {
						Keyword = input.ReadString();
						KeywordFlag_ = true;
						break;
					}
					case 48: {
						Page = input.ReadInt32();
						PageFlag_ = true;
						break;
					}
				}
			}
		}
	}
	/// <summary>
	/// Eight fields. The third is a repeated list of PBRmbGood entries, handled through a
	/// FieldCodec instead of a value-and-flag property pair.
	/// </summary>
	public sealed class AckRmbShopInfo : global::Google.Protobuf.IMessage 
	{
		public bool GoodsType2Flag_ = false;
		private int goodsType2_;
		public int GoodsType2 {
			get { return goodsType2_; }
			set {
				goodsType2_ = value;
				GoodsType2Flag_ = true;
			}
		}
		public bool SecondIDFlag_ = false;
		private int secondID_;
		public int SecondID {
			get { return secondID_; }
			set {
				secondID_ = value;
				SecondIDFlag_ = true;
			}
		}
		public bool GoodsFlag_ = false;
		/// <summary>
		/// Readonly and created with the instance, so Goods never returns null and the list can be
		/// modified but not replaced.
		/// </summary>
		private readonly pbc::RepeatedField<PBRmbGood> goods_ = new pbc::RepeatedField<PBRmbGood>();
		public pbc::RepeatedField<PBRmbGood> Goods {
			get {
				// The getter raises the flag on every read, not only when entries are added.
				// Merely reading Goods therefore makes WriteTo and CalculateSize include the list,
				// which adds zero bytes while it is empty.
				GoodsFlag_ = true;
				return goods_;
			}
		}
		public bool FilterFlag_ = false;
		private PBGoodsFilter filter_;
		public PBGoodsFilter Filter {
			get { return filter_; }
			set {
				filter_ = value;
				FilterFlag_ = true;
			}
		}
		public bool PriceSortFlag_ = false;
		private int priceSort_;
		public int PriceSort {
			get { return priceSort_; }
			set {
				priceSort_ = value;
				PriceSortFlag_ = true;
			}
		}
		public bool KeywordFlag_ = false;
		private string keyword_ = "";
		public static global::Google.Protobuf.MessageParser<AckRmbShopInfo> Parser { get { return _parser; } }
		public string Keyword {
			get { return keyword_; }
			set {
				keyword_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
				KeywordFlag_ = true;
			}
		}
		public bool PageFlag_ = false;
		private int page_;
		public int Page {
			get { return page_; }
			set {
				page_ = value;
				PageFlag_ = true;
			}
		}
		/// <summary>
		/// Field 8 (tag 64) appears only in this reply, not in ReqRmbShopInfo.
		/// </summary>
		public bool TotalPageFlag_ = false;
		private int totalPage_;
		public int TotalPage {
			get { return totalPage_; }
			set {
				totalPage_ = value;
				TotalPageFlag_ = true;
			}
		}
		public void WriteTo (pb::CodedOutputStream output)
		{
			if (GoodsType2Flag_) {
				output.WriteRawTag (8);
				output.WriteInt32 (GoodsType2);
			}
			if (SecondIDFlag_) {
				output.WriteRawTag (16);
				output.WriteInt32 (SecondID);
			}
			if (GoodsFlag_) {
				// The codec writes each element as its own tag 26, length prefix and message
				// bytes. An empty list writes nothing.
				goods_.WriteTo (output, _repeated_goods_codec);
			}
			if (FilterFlag_) {
				output.WriteRawTag (34);
				output.WriteMessage (Filter);
			}
			if (PriceSortFlag_) {
				output.WriteRawTag (40);
				output.WriteInt32 (PriceSort);
			}
			if (KeywordFlag_) {
				output.WriteRawTag (50);
				output.WriteString (Keyword);
			}
			if (PageFlag_) {
				output.WriteRawTag (56);
				output.WriteInt32 (Page);
			}
			if (TotalPageFlag_) {
				output.WriteRawTag (64);
				output.WriteInt32 (TotalPage);
			}
		}
		public int CalculateSize ()
		{
			int size = 0;
			if (GoodsType2Flag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size (GoodsType2);
			}
			if (SecondIDFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size (SecondID);
			}
			if (GoodsFlag_) {
				// Sums one tag byte plus ComputeMessageSize for each element. Two elements of 4
				// and 6 bytes give (1+1+4) + (1+1+6) = 14.
				size += goods_.CalculateSize (_repeated_goods_codec);
			}
			if (FilterFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeMessageSize (Filter);
			}
			if (PriceSortFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size (PriceSort);
			}
			if (KeywordFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeStringSize (Keyword);
			}
			if (PageFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size (Page);
			}
			if (TotalPageFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size (TotalPage);
			}
			return size;
		}
		public AckRmbShopInfo ()
		{
		}
		private static readonly pb::MessageParser<AckRmbShopInfo> _parser = new pb::MessageParser<AckRmbShopInfo>(() => new AckRmbShopInfo());
		/// <summary>
		/// Tag 26 is field 3 with wire type 2, and elements are parsed with PBRmbGood.Parser.
		/// WriteTo, CalculateSize and MergeFrom must all use this same codec so that the tag and
		/// the size stay consistent.
		/// </summary>
		private static readonly pb::FieldCodec<PBRmbGood> _repeated_goods_codec = pb::FieldCodec.ForMessage<PBRmbGood>(26, PBRmbGood.Parser);
		public void MergeFrom(pb::CodedInputStream input)
		{
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8: {
						GoodsType2 = input.ReadInt32();
						GoodsType2Flag_ = true;
						break;
					}
					case 16: {
						SecondID = input.ReadInt32();
						SecondIDFlag_ = true;
						break;
					}
					case 26: {
						// Appends the element at this tag, plus any that directly follow with the
						// same tag, as new PBRmbGood objects. Entries are never merged or cleared,
						// so calling MergeFrom again on the same instance adds to the existing
						// list.
						goods_.AddEntriesFrom(input, _repeated_goods_codec);
						GoodsFlag_ = true;
						break;
					}
					// Here the filter is field 4, tag 34, unlike ReqRmbShopInfo, where it is field
					// 3.
					case 34: {
						if (filter_ == null) {
							filter_ = new PBGoodsFilter();
						}
						input.ReadMessage(filter_);
						FilterFlag_ = true;
						break;
					}
					case 40: {
						PriceSort = input.ReadInt32();
						PriceSortFlag_ = true;
						break;
					}
					case 50: {
						Keyword = input.ReadString();
						KeywordFlag_ = true;
						break;
					}
					case 56: {
						Page = input.ReadInt32();
						PageFlag_ = true;
						break;
					}
					case 64: {
						TotalPage = input.ReadInt32();
						TotalPageFlag_ = true;
						break;
					}
				}
			}
		}
	}
	/// <summary>
	/// Three int32 varint fields with tags 8, 16 and 24. A fully set instance with all values
	/// between 0 and 127 serializes to six bytes.
	/// </summary>
	public sealed class ReqRmbShopOnShelf : global::Google.Protobuf.IMessage 
	{
		public bool GoodsType2Flag_ = false;
		private int goodsType2_;
		public int GoodsType2 {
			get { return goodsType2_; }
			set {
				goodsType2_ = value;
				GoodsType2Flag_ = true;
			}
		}
		public bool GoodIdFlag_ = false;
		private int goodId_;
		public static global::Google.Protobuf.MessageParser<ReqRmbShopOnShelf> Parser { get { return _parser; } }
		public int GoodId {
			get { return goodId_; }
			set {
				goodId_ = value;
				GoodIdFlag_ = true;
			}
		}
		public bool PriceFlag_ = false;
		private int price_;
		public int Price {
			get { return price_; }
			set {
				price_ = value;
				PriceFlag_ = true;
			}
		}
		public void WriteTo (pb::CodedOutputStream output)
		{
			if (GoodsType2Flag_) {
				output.WriteRawTag (8);
				output.WriteInt32 (GoodsType2);
			}
			if (GoodIdFlag_) {
				output.WriteRawTag (16);
				output.WriteInt32 (GoodId);
			}
			if (PriceFlag_) {
				output.WriteRawTag (24);
				output.WriteInt32 (Price);
			}
		}
		public int CalculateSize ()
		{
			int size = 0;
			if (GoodsType2Flag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size (GoodsType2);
			}
			if (GoodIdFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size (GoodId);
			}
			if (PriceFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size (Price);
			}
			return size;
		}
		public ReqRmbShopOnShelf ()
		{
		}
		private static readonly pb::MessageParser<ReqRmbShopOnShelf> _parser = new pb::MessageParser<ReqRmbShopOnShelf>(() => new ReqRmbShopOnShelf());
		public void MergeFrom(pb::CodedInputStream input)
		{
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8: {
						GoodsType2 = input.ReadInt32();
						GoodsType2Flag_ = true;
						break;
					}
					case 16: {
						GoodId = input.ReadInt32();
						GoodIdFlag_ = true;
						break;
					}
					case 24: {
						Price = input.ReadInt32();
						PriceFlag_ = true;
						break;
					}
				}
			}
		}
	}
	/// <summary>
	/// Two int32 varint fields with tags 8 and 16. Id = 5 and Price = 200 serialize to 1 + 1 + 1 +
	/// 2 = 5 bytes.
	/// </summary>
	public sealed class ReqRmbShopReOnShelf : global::Google.Protobuf.IMessage 
	{
		public bool IdFlag_ = false;
		private int id_;
		public static global::Google.Protobuf.MessageParser<ReqRmbShopReOnShelf> Parser { get { return _parser; } }
		public int Id {
			get { return id_; }
			set {
				id_ = value;
				IdFlag_ = true;
			}
		}
		public bool PriceFlag_ = false;
		private int price_;
		public int Price {
			get { return price_; }
			set {
				price_ = value;
				PriceFlag_ = true;
			}
		}
		public void WriteTo (pb::CodedOutputStream output)
		{
			if (IdFlag_) {
				output.WriteRawTag (8);
				output.WriteInt32 (Id);
			}
			if (PriceFlag_) {
				output.WriteRawTag (16);
				output.WriteInt32 (Price);
			}
		}
		public int CalculateSize ()
		{
			int size = 0;
			if (IdFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size (Id);
			}
			if (PriceFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size (Price);
			}
			return size;
		}
		public ReqRmbShopReOnShelf ()
		{
		}
		private static readonly pb::MessageParser<ReqRmbShopReOnShelf> _parser = new pb::MessageParser<ReqRmbShopReOnShelf>(() => new ReqRmbShopReOnShelf());
		/// <summary>
		/// Unknown tags are skipped, so input carrying extra fields parses without error and those
		/// fields are lost.
		/// </summary>
		public void MergeFrom(pb::CodedInputStream input)
		{
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8: {
						Id = input.ReadInt32();
						IdFlag_ = true;
						break;
					}
					case 16: {
						Price = input.ReadInt32();
						PriceFlag_ = true;
						break;
					}
				}
			}
		}
	}
}
