/*
 * Defines the wire messages for several shop and exchange requests and replies, each implementing
 * the protobuf IMessage contract by hand. Every scalar or message field pairs a private backing
 * value with a public Flag_ bool that its setter raises. WriteTo and CalculateSize emit or count a
 * field only when its flag is set, so presence, not the value, decides what goes on the wire, and
 * a zero or false value with its flag set is still written. MergeFrom reads tags until ReadTag
 * returns 0, assigns each known field and skips the rest. Repeated fields use a static FieldCodec
 * that carries the field's tag, and their getter raises the flag.
 */
using System;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
	// === 集印兑换页面事件 ===
	public sealed class AckCollectionIntegralPage : IMessage
	{

		/// <summary>
		/// Shared parser whose factory builds a new instance for each parse, so parsed messages do
		/// not share field state.
		/// </summary>
		private static readonly MessageParser<AckCollectionIntegralPage> _parser = new MessageParser<AckCollectionIntegralPage>(() => new AckCollectionIntegralPage());

		/// <summary>
		/// Entry point for parsing this message from bytes or a stream through the shared parser.
		/// </summary>
		public static MessageParser<AckCollectionIntegralPage> Parser { get { return _parser; } }

		/// <summary>
		/// Codec for field 1 as length-delimited messages: tag 10 is (1 &lt;&lt; 3) | 2. Each
		/// element is written with its own tag and length prefix.
		/// </summary>
		private static readonly FieldCodec<PBCollectionPropChangeInfo> _repeated_propInfo_codec
			= FieldCodec.ForMessage(10, PBCollectionPropChangeInfo.Parser);
		/// <summary>
		/// Readonly, so the list object lives as long as the message and callers fill it in place
		/// rather than replacing it.
		/// </summary>
		private readonly Google.Protobuf.Collections.RepeatedField<PBCollectionPropChangeInfo> propInfo_ = new Google.Protobuf.Collections.RepeatedField<PBCollectionPropChangeInfo>();
		/// <summary>
		/// Raised by any read of PropInfo, not only by adding entries; an empty list still writes
		/// nothing, because RepeatedField.WriteTo emits no bytes for zero elements.
		/// </summary>
		public bool PropInfoFlag_ = false;
		public Google.Protobuf.Collections.RepeatedField<PBCollectionPropChangeInfo> PropInfo
		{
			// The getter is the only way to reach the list, so any caller that fills it has marked
			// the field present before WriteTo runs.
			get { PropInfoFlag_ = true; return propInfo_; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			// This gate must match the one in CalculateSize: when this message is nested, the
			// length prefix written for it comes from CalculateSize, and a mismatch would misframe
			// every byte that follows.
			if (PropInfoFlag_) {
				this.propInfo_.WriteTo(output, _repeated_propInfo_codec);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (PropInfoFlag_) {
				// Counts the tag, length prefix and body of each element; an empty list adds 0.
				size += this.propInfo_.CalculateSize(_repeated_propInfo_codec);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			uint tag;
			// ReadTag returns 0 once the input is exhausted, which ends the loop; fields may
			// arrive in any order.
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
				default:
					// Unknown tags are skipped rather than rejected, so input carrying extra
					// fields still parses.
					input.SkipLastField();
					break;
				case 10: {
						// Message fields are never packed, so each element arrives under its own
						// tag 10 and this case runs once per element, appending it. Merging into
						// an instance that already holds entries keeps the old ones.
						this.propInfo_.AddEntriesFrom(input, _repeated_propInfo_codec);
						PropInfoFlag_ = true;
						break;
					}
				}
			}
		}
	}
	// === 集印兑换 ===
	public sealed class ReqCollectionRecovery : IMessage
	{

		private static readonly MessageParser<ReqCollectionRecovery> _parser = new MessageParser<ReqCollectionRecovery>(() => new ReqCollectionRecovery());

		public static MessageParser<ReqCollectionRecovery> Parser { get { return _parser; } }

		/// <summary>
		/// Set by the ConfigId setter; clearing it by hand drops the field from output without
		/// resetting the stored value.
		/// </summary>
		public bool ConfigIdFlag_ = false;
		private int configId_;
		public int ConfigId
		{
			get { return configId_; }
			set { configId_ = value; ConfigIdFlag_ = true; }
		}

		public bool UidFlag_ = false;
		private int uid_;
		public int Uid
		{
			get { return uid_; }
			set { uid_ = value; UidFlag_ = true; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (ConfigIdFlag_) {
				// Tag 8 is field 1 as a varint; tag 16 below is field 2.
				output.WriteRawTag(8);
				output.WriteInt32(ConfigId);
			}
			if (UidFlag_) {
				output.WriteRawTag(16);
				output.WriteInt32(Uid);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (ConfigIdFlag_) {
				// One tag byte plus the varint length: a ConfigId of 300 encodes as two varint
				// bytes, giving 3, while any negative int32 takes ten varint bytes, giving 11.
				size += 1 + CodedOutputStream.ComputeInt32Size(ConfigId);
			}
			if (UidFlag_) {
				size += 1 + CodedOutputStream.ComputeInt32Size(Uid);
			}
			return size;
		}

		/// <summary>
		/// Fills this instance without clearing it first, so values set before the call survive
		/// unless the input carries the same field.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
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
						// A repeated tag 8 overwrites the earlier value, so the last occurrence
						// wins.
						ConfigId = input.ReadInt32();
						ConfigIdFlag_ = true;
						break;
					}
				case 16: {
						Uid = input.ReadInt32();
						UidFlag_ = true;
						break;
					}
				}
			}
		}
	}
	// === 集印兑换返回 ===
	public sealed class AckCollectionRecovery : IMessage
	{

		private static readonly MessageParser<AckCollectionRecovery> _parser = new MessageParser<AckCollectionRecovery>(() => new AckCollectionRecovery());

		public static MessageParser<AckCollectionRecovery> Parser { get { return _parser; } }

		public bool CodeFlag_ = false;
		private int code_;
		public int Code
		{
			get { return code_; }
			set { code_ = value; CodeFlag_ = true; }
		}

		/// <summary>
		/// With CodeFlag_ unset nothing is written, so a reply whose Code was never assigned
		/// serializes to zero bytes even though Code reads as 0.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (CodeFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(Code);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (CodeFlag_) {
				size += 1 + CodedOutputStream.ComputeInt32Size(Code);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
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
						Code = input.ReadInt32();
						CodeFlag_ = true;
						break;
					}
				}
			}
		}
	}
	// === 兑换页面事件 ===
	public sealed class ReqRedemptionPage : IMessage
	{

		private static readonly MessageParser<ReqRedemptionPage> _parser = new MessageParser<ReqRedemptionPage>(() => new ReqRedemptionPage());

		public static MessageParser<ReqRedemptionPage> Parser { get { return _parser; } }

		/// <summary>
		/// No fields, so an instance serializes to zero bytes.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
		}

		public int CalculateSize()
		{
			int size = 0;
			// Always 0, matching the empty WriteTo.
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
				// Every tag is unknown here, so any input is read through and discarded.
				default:
					input.SkipLastField();
					break;
				}
			}
		}
	}
	// === 兑换页面返回 ===
	public sealed class AckRedemptionPage : IMessage
	{

		private static readonly MessageParser<AckRedemptionPage> _parser = new MessageParser<AckRedemptionPage>(() => new AckRedemptionPage());

		public static MessageParser<AckRedemptionPage> Parser { get { return _parser; } }

		/// <summary>
		/// Same layout as the codec above: field 1, length-delimited, tag 10.
		/// </summary>
		private static readonly FieldCodec<PBRedemptionGood> _repeated_goodList_codec
			= FieldCodec.ForMessage(10, PBRedemptionGood.Parser);
		private readonly Google.Protobuf.Collections.RepeatedField<PBRedemptionGood> goodList_ = new Google.Protobuf.Collections.RepeatedField<PBRedemptionGood>();
		public bool GoodListFlag_ = false;
		public Google.Protobuf.Collections.RepeatedField<PBRedemptionGood> GoodList
		{
			// Reading GoodList marks it present; filling it is the only way to send goods.
			get { GoodListFlag_ = true; return goodList_; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (GoodListFlag_) {
				this.goodList_.WriteTo(output, _repeated_goodList_codec);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (GoodListFlag_) {
				size += this.goodList_.CalculateSize(_repeated_goodList_codec);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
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
						// Runs once per good, appending it to any goods already in the list.
						this.goodList_.AddEntriesFrom(input, _repeated_goodList_codec);
						GoodListFlag_ = true;
						break;
					}
				}
			}
		}
	}
	// === 兑换物品协议 ===
	public sealed class ReqRedemptionGoods : IMessage
	{

		private static readonly MessageParser<ReqRedemptionGoods> _parser = new MessageParser<ReqRedemptionGoods>(() => new ReqRedemptionGoods());

		public static MessageParser<ReqRedemptionGoods> Parser { get { return _parser; } }

		/// <summary>
		/// Single int32 at field 1, tag 8, present only once assigned or parsed.
		/// </summary>
		public bool IdFlag_ = false;
		private int id_;
		public int Id
		{
			get { return id_; }
			set { id_ = value; IdFlag_ = true; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (IdFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(Id);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (IdFlag_) {
				// For a small non-negative Id such as 5 this is 1 + 1 = 2 bytes.
				size += 1 + CodedOutputStream.ComputeInt32Size(Id);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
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
				}
			}
		}
	}
	// === 兑换物品协议返回 ===
	public sealed class AckRedemptionGoods : IMessage
	{

		private static readonly MessageParser<AckRedemptionGoods> _parser = new MessageParser<AckRedemptionGoods>(() => new AckRedemptionGoods());

		public static MessageParser<AckRedemptionGoods> Parser { get { return _parser; } }

		/// <summary>
		/// Same layout as the request: one int32 at field 1 under tag 8.
		/// </summary>
		public bool IdFlag_ = false;
		private int id_;
		public int Id
		{
			get { return id_; }
			set { id_ = value; IdFlag_ = true; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (IdFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(Id);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (IdFlag_) {
				size += 1 + CodedOutputStream.ComputeInt32Size(Id);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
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
				}
			}
		}
	}
	// === 兑换物品 ===
	public sealed class PBRedemptionGood : IMessage
	{

		private static readonly MessageParser<PBRedemptionGood> _parser = new MessageParser<PBRedemptionGood>(() => new PBRedemptionGood());

		public static MessageParser<PBRedemptionGood> Parser { get { return _parser; } }

		/// <summary>
		/// Fields 1 to 3 are varints under tags 8, 16 and 24; fields 4 to 7 are nested messages
		/// under tags 34, 42, 50 and 58, each (n &lt;&lt; 3) | 2.
		/// </summary>
		public bool IdFlag_ = false;
		private int id_;
		public int Id
		{
			get { return id_; }
			set { id_ = value; IdFlag_ = true; }
		}

		public bool CategoryFlag_ = false;
		private int category_;
		public int Category
		{
			get { return category_; }
			set { category_ = value; CategoryFlag_ = true; }
		}

		public bool EndTimeFlag_ = false;
		/// <summary>
		/// 64-bit, written with WriteInt64 as a varint under tag 24, field 3.
		/// </summary>
		private long endTime_;
		public long EndTime
		{
			get { return endTime_; }
			set { endTime_ = value; EndTimeFlag_ = true; }
		}

		/// <summary>
		/// Each nested field holds a reference; the setter stores the given object as is and raises
		/// the flag.
		/// </summary>
		public bool PetFlag_ = false;
		private PBPet pet_;
		public PBPet Pet
		{
			get { return pet_; }
			set { pet_ = value; PetFlag_ = true; }
		}

		public bool EquipFlag_ = false;
		private EquipItemInfo equip_;
		public EquipItemInfo Equip
		{
			get { return equip_; }
			set { equip_ = value; EquipFlag_ = true; }
		}

		public bool PropFlag_ = false;
		private PropItemInfo prop_;
		public PropItemInfo Prop
		{
			get { return prop_; }
			set { prop_ = value; PropFlag_ = true; }
		}

		public bool GetBackCostFlag_ = false;
		private KeyValueMap getBackCost_;
		public KeyValueMap GetBackCost
		{
			get { return getBackCost_; }
			set { getBackCost_ = value; GetBackCostFlag_ = true; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (IdFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(Id);
			}
			if (CategoryFlag_) {
				output.WriteRawTag(16);
				output.WriteInt32(Category);
			}
			if (EndTimeFlag_) {
				// Field 3 as a varint: (3 << 3) | 0 = 24.
				output.WriteRawTag(24);
				output.WriteInt64(EndTime);
			}
			if (PetFlag_) {
				// WriteMessage writes the nested message's CalculateSize result as a length prefix
				// before its bytes, so the nested type's size and write logic must agree.
				output.WriteRawTag(34);
				output.WriteMessage(Pet);
			}
			if (EquipFlag_) {
				output.WriteRawTag(42);
				output.WriteMessage(Equip);
			}
			if (PropFlag_) {
				output.WriteRawTag(50);
				output.WriteMessage(Prop);
			}
			if (GetBackCostFlag_) {
				output.WriteRawTag(58);
				output.WriteMessage(GetBackCost);
			}
		}

		/// <summary>
		/// Counts the same flagged fields, in the same order, as WriteTo.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (IdFlag_) {
				size += 1 + CodedOutputStream.ComputeInt32Size(Id);
			}
			if (CategoryFlag_) {
				size += 1 + CodedOutputStream.ComputeInt32Size(Category);
			}
			if (EndTimeFlag_) {
				// Int64 varints run from one byte up to ten, the latter for any negative value.
				size += 1 + CodedOutputStream.ComputeInt64Size(EndTime);
			}
			if (PetFlag_) {
				// ComputeMessageSize counts the length prefix and the nested body; the extra 1 is
				// the tag byte.
				size += 1 + CodedOutputStream.ComputeMessageSize(Pet);
			}
			if (EquipFlag_) {
				size += 1 + CodedOutputStream.ComputeMessageSize(Equip);
			}
			if (PropFlag_) {
				size += 1 + CodedOutputStream.ComputeMessageSize(Prop);
			}
			if (GetBackCostFlag_) {
				size += 1 + CodedOutputStream.ComputeMessageSize(GetBackCost);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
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
						Category = input.ReadInt32();
						CategoryFlag_ = true;
						break;
					}
				case 24: {
						EndTime = input.ReadInt64();
						EndTimeFlag_ = true;
						break;
					}
				case 34: {
						// An existing nested instance is reused, so a second tag 34 merges into it
						// instead of replacing it, following protobuf's merge rule for embedded
						// messages.
						if (pet_ == null) {
							pet_ = new PBPet();
						}
						// ReadMessage reads the length prefix and confines the nested parse to
						// that many bytes, so the outer loop resumes right after it.
						input.ReadMessage(pet_);
						PetFlag_ = true;
						break;
					}
				case 42: {
						if (equip_ == null) {
							equip_ = new EquipItemInfo();
						}
						input.ReadMessage(equip_);
						EquipFlag_ = true;
						break;
					}
				case 50: {
						if (prop_ == null) {
							prop_ = new PropItemInfo();
						}
						input.ReadMessage(prop_);
						PropFlag_ = true;
						break;
					}
				case 58: {
						// Same reuse rule for field 7 as for the other nested fields.
						if (getBackCost_ == null) {
							getBackCost_ = new KeyValueMap();
						}
						input.ReadMessage(getBackCost_);
						GetBackCostFlag_ = true;
						break;
					}
				}
			}
		}
	}
	// === 集印兑换一键刷新 ===
	public sealed class ReqRefreshCollectionPropInfo : IMessage
	{

		private static readonly MessageParser<ReqRefreshCollectionPropInfo> _parser = new MessageParser<ReqRefreshCollectionPropInfo>(() => new ReqRefreshCollectionPropInfo());

		public static MessageParser<ReqRefreshCollectionPropInfo> Parser { get { return _parser; } }

		/// <summary>
		/// Same field numbers as ReqCollectionRecovery: ConfigId at field 1, Uid at field 2.
		/// </summary>
		public bool ConfigIdFlag_ = false;
		private int configId_;
		public int ConfigId
		{
			get { return configId_; }
			set { configId_ = value; ConfigIdFlag_ = true; }
		}

		public bool UidFlag_ = false;
		private int uid_;
		public int Uid
		{
			get { return uid_; }
			set { uid_ = value; UidFlag_ = true; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (ConfigIdFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(ConfigId);
			}
			if (UidFlag_) {
				output.WriteRawTag(16);
				output.WriteInt32(Uid);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (ConfigIdFlag_) {
				size += 1 + CodedOutputStream.ComputeInt32Size(ConfigId);
			}
			if (UidFlag_) {
				// Each flagged field adds one tag byte plus its varint length.
				size += 1 + CodedOutputStream.ComputeInt32Size(Uid);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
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
						ConfigId = input.ReadInt32();
						ConfigIdFlag_ = true;
						break;
					}
				case 16: {
						Uid = input.ReadInt32();
						UidFlag_ = true;
						break;
					}
				}
			}
		}
	}
	// === 集印兑换一键刷新返回 ===
	public sealed class AckCollectionPropInfo : IMessage
	{

		private static readonly MessageParser<AckCollectionPropInfo> _parser = new MessageParser<AckCollectionPropInfo>(() => new AckCollectionPropInfo());

		public static MessageParser<AckCollectionPropInfo> Parser { get { return _parser; } }

		/// <summary>
		/// Holds a single PBCollectionPropChangeInfo at field 1, unlike AckCollectionIntegralPage,
		/// which holds a list of the same type under the same tag 10; one element is encoded with
		/// the same bytes in both.
		/// </summary>
		public bool PropInfoFlag_ = false;
		private PBCollectionPropChangeInfo propInfo_;
		public PBCollectionPropChangeInfo PropInfo
		{
			get { return propInfo_; }
			set { propInfo_ = value; PropInfoFlag_ = true; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (PropInfoFlag_) {
				// Tag 10 is field 1, length-delimited; WriteMessage then adds the length prefix
				// and body.
				output.WriteRawTag(10);
				output.WriteMessage(PropInfo);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (PropInfoFlag_) {
				size += 1 + CodedOutputStream.ComputeMessageSize(PropInfo);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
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
						// Created on first sight of tag 10 and reused after that, so later
						// occurrences merge into the same object.
						if (propInfo_ == null) {
							propInfo_ = new PBCollectionPropChangeInfo();
						}
						input.ReadMessage(propInfo_);
						PropInfoFlag_ = true;
						break;
					}
				}
			}
		}
	}
	// === 限时折扣商店请求 ===
	public sealed class ReqBuyLimitDiscount : IMessage
	{

		private static readonly MessageParser<ReqBuyLimitDiscount> _parser = new MessageParser<ReqBuyLimitDiscount>(() => new ReqBuyLimitDiscount());

		public static MessageParser<ReqBuyLimitDiscount> Parser { get { return _parser; } }

		/// <summary>
		/// Here ShopType is field 1 and ConfigId is field 2, the reverse of where ConfigId sits in
		/// ReqCollectionRecovery.
		/// </summary>
		public bool ShopTypeFlag_ = false;
		private int shopType_;
		public int ShopType
		{
			get { return shopType_; }
			set { shopType_ = value; ShopTypeFlag_ = true; }
		}

		public bool ConfigIdFlag_ = false;
		private int configId_;
		public int ConfigId
		{
			get { return configId_; }
			set { configId_ = value; ConfigIdFlag_ = true; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (ShopTypeFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(ShopType);
			}
			if (ConfigIdFlag_) {
				output.WriteRawTag(16);
				output.WriteInt32(ConfigId);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (ShopTypeFlag_) {
				size += 1 + CodedOutputStream.ComputeInt32Size(ShopType);
			}
			if (ConfigIdFlag_) {
				// Each flagged field adds one tag byte plus its varint length.
				size += 1 + CodedOutputStream.ComputeInt32Size(ConfigId);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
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
						ShopType = input.ReadInt32();
						ShopTypeFlag_ = true;
						break;
					}
				case 16: {
						ConfigId = input.ReadInt32();
						ConfigIdFlag_ = true;
						break;
					}
				}
			}
		}
	}
	// === 限时折扣商店返回 ===
	public sealed class AckBuyLimitDiscount : IMessage
	{

		private static readonly MessageParser<AckBuyLimitDiscount> _parser = new MessageParser<AckBuyLimitDiscount>(() => new AckBuyLimitDiscount());

		public static MessageParser<AckBuyLimitDiscount> Parser { get { return _parser; } }

		/// <summary>
		/// Present only once assigned or parsed; a 0 with the flag set is still written as tag 8
		/// followed by 0.
		/// </summary>
		public bool CodeFlag_ = false;
		private int code_;
		public int Code
		{
			get { return code_; }
			set { code_ = value; CodeFlag_ = true; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (CodeFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(Code);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (CodeFlag_) {
				size += 1 + CodedOutputStream.ComputeInt32Size(Code);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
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
						Code = input.ReadInt32();
						CodeFlag_ = true;
						break;
					}
				}
			}
		}
	}
	// === 神秘商店入口通知 ===
	public sealed class AckMysteriousShopNotice : IMessage
	{

		private static readonly MessageParser<AckMysteriousShopNotice> _parser = new MessageParser<AckMysteriousShopNotice>(() => new AckMysteriousShopNotice());

		public static MessageParser<AckMysteriousShopNotice> Parser { get { return _parser; } }

		public bool OpenFlag_ = false;
		/// <summary>
		/// Written with WriteBool as a single varint byte, 0 or 1, and written even when false if
		/// its flag is set.
		/// </summary>
		private bool open_;
		public bool Open
		{
			get { return open_; }
			set { open_ = value; OpenFlag_ = true; }
		}

		public bool MapIdFlag_ = false;
		private int mapId_;
		public int MapId
		{
			get { return mapId_; }
			set { mapId_ = value; MapIdFlag_ = true; }
		}

		public bool XFlag_ = false;
		private int x_;
		public int X
		{
			get { return x_; }
			set { x_ = value; XFlag_ = true; }
		}

		public bool YFlag_ = false;
		private int y_;
		public int Y
		{
			get { return y_; }
			set { y_ = value; YFlag_ = true; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (OpenFlag_) {
				output.WriteRawTag(8);
				// Tag 8 is field 1 as a varint.
				output.WriteBool(Open);
			}
			if (MapIdFlag_) {
				output.WriteRawTag(16);
				output.WriteInt32(MapId);
			}
			if (XFlag_) {
				output.WriteRawTag(24);
				output.WriteInt32(X);
			}
			if (YFlag_) {
				// Tag 32 is field 4 as a varint: (4 << 3) | 0.
				output.WriteRawTag(32);
				output.WriteInt32(Y);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (OpenFlag_) {
				// A bool always takes one varint byte, so its size is fixed at the tag byte plus
				// one.
				size += 1 + 1;
			}
			if (MapIdFlag_) {
				size += 1 + CodedOutputStream.ComputeInt32Size(MapId);
			}
			if (XFlag_) {
				size += 1 + CodedOutputStream.ComputeInt32Size(X);
			}
			if (YFlag_) {
				size += 1 + CodedOutputStream.ComputeInt32Size(Y);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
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
						// ReadBool treats any nonzero varint as true.
						Open = input.ReadBool();
						OpenFlag_ = true;
						break;
					}
				case 16: {
						MapId = input.ReadInt32();
						MapIdFlag_ = true;
						break;
					}
				case 24: {
						// Field 3 under tag 24; X and Y are read independently, so either may be
						// present without the other.
						X = input.ReadInt32();
						XFlag_ = true;
						break;
					}
				case 32: {
						Y = input.ReadInt32();
						YFlag_ = true;
						break;
					}
				}
			}
		}
	}
	// === 尊享商店请求 ===
	public sealed class ReqPrivilegeShopItemList : IMessage
	{

		private static readonly MessageParser<ReqPrivilegeShopItemList> _parser = new MessageParser<ReqPrivilegeShopItemList>(() => new ReqPrivilegeShopItemList());

		public static MessageParser<ReqPrivilegeShopItemList> Parser { get { return _parser; } }

		/// <summary>
		/// Single int32 at field 1, tag 8.
		/// </summary>
		public bool TypeFlag_ = false;
		private int type_;
		public int Type
		{
			get { return type_; }
			set { type_ = value; TypeFlag_ = true; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (TypeFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(Type);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (TypeFlag_) {
				size += 1 + CodedOutputStream.ComputeInt32Size(Type);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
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
						Type = input.ReadInt32();
						TypeFlag_ = true;
						break;
					}
				}
			}
		}
	}
	// === 尊享商店返回 ===
	public sealed class AckPrivilegeShopItemList : IMessage
	{

		private static readonly MessageParser<AckPrivilegeShopItemList> _parser = new MessageParser<AckPrivilegeShopItemList>(() => new AckPrivilegeShopItemList());

		public static MessageParser<AckPrivilegeShopItemList> Parser { get { return _parser; } }

		public bool ShopTypeFlag_ = false;
		private int shopType_;
		public int ShopType
		{
			get { return shopType_; }
			set { shopType_ = value; ShopTypeFlag_ = true; }
		}

		/// <summary>
		/// Field 2 as length-delimited messages: 18 is (2 &lt;&lt; 3) | 2.
		/// </summary>
		private static readonly FieldCodec<PBPrivilegeShopItem> _repeated_shopItemList_codec
			= FieldCodec.ForMessage(18, PBPrivilegeShopItem.Parser);
		private readonly Google.Protobuf.Collections.RepeatedField<PBPrivilegeShopItem> shopItemList_ = new Google.Protobuf.Collections.RepeatedField<PBPrivilegeShopItem>();
		public bool ShopItemListFlag_ = false;
		public Google.Protobuf.Collections.RepeatedField<PBPrivilegeShopItem> ShopItemList
		{
			// Reading ShopItemList marks it present even if nothing is added; an empty list still
			// writes no bytes.
			get { ShopItemListFlag_ = true; return shopItemList_; }
		}

		public bool ResetTimesFlag_ = false;
		private int resetTimes_;
		public int ResetTimes
		{
			get { return resetTimes_; }
			set { resetTimes_ = value; ResetTimesFlag_ = true; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			// Fields go out in number order 1, 2, 3, with the list's elements between ShopType and
			// ResetTimes.
			if (ShopTypeFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(ShopType);
			}
			if (ShopItemListFlag_) {
				// Writes each item with its own tag 18 and length prefix.
				this.shopItemList_.WriteTo(output, _repeated_shopItemList_codec);
			}
			if (ResetTimesFlag_) {
				output.WriteRawTag(24);
				output.WriteInt32(ResetTimes);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (ShopTypeFlag_) {
				size += 1 + CodedOutputStream.ComputeInt32Size(ShopType);
			}
			if (ShopItemListFlag_) {
				// Counts the tag, length prefix and body of each item.
				size += this.shopItemList_.CalculateSize(_repeated_shopItemList_codec);
			}
			if (ResetTimesFlag_) {
				size += 1 + CodedOutputStream.ComputeInt32Size(ResetTimes);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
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
						ShopType = input.ReadInt32();
						ShopTypeFlag_ = true;
						break;
					}
				case 18: {
						// Runs once per item and appends, so items already in the list are kept.
						this.shopItemList_.AddEntriesFrom(input, _repeated_shopItemList_codec);
						ShopItemListFlag_ = true;
						break;
					}
				case 24: {
						// Tag 24 is field 3 as a varint; if it arrives more than once, the last
						// value wins.
						ResetTimes = input.ReadInt32();
						ResetTimesFlag_ = true;
						break;
					}
				}
			}
		}
	}
}
