/*
 * Holds one listing record and converts it to and from the protobuf wire format. Its content is
 * scalar ids, counts and times, three strings, three optional nested messages and three repeated
 * KeyValueMap lists. Each setter stores a value and raises the field's public flag. WriteTo and
 * CalculateSize emit only flagged fields and use matching tags and tag widths, so the computed
 * size equals the bytes written. MergeFrom reads tags until input ends, sending scalars and
 * strings through setters, nested messages into instances it creates when needed, and list entries
 * through the three codecs declared at the end.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

	///拍品发布，存储时id，价格是主键，要存储type，数量是索引取最大值主要是为了传给客户端确定格子大小

	public sealed class PBTradeHouseGoodInfo : pb::IMessage {

		/// <summary>
		/// A single shared parser; its factory returns an instance with every flag false, which the
		/// parser then fills through MergeFrom.
		/// </summary>
		private static readonly pb::MessageParser<PBTradeHouseGoodInfo> _parser = new pb::MessageParser<PBTradeHouseGoodInfo>(() => new PBTradeHouseGoodInfo());
		public static pb::MessageParser<PBTradeHouseGoodInfo> Parser { get { return _parser; } }
		/// <summary>唯一id</summary>
		public bool UniqueIdFlag_;
		/// <summary>
		/// Every value is paired with the public flag just above it. A field is written only while
		/// its flag is true, so a zero or empty value is still sent if it was set. Clearing a flag
		/// drops the field from output but keeps the stored value.
		/// </summary>
		private int uniqueId_;

		/// <summary>索引号</summary>
		public bool IndexFlag_; private int index_;

		/// <summary>玩家id</summary>
		public bool PlayerIdFlag_;
		private int playerId_;

		/// <summary>物品宠物装备需要查找的表格Id</summary>
		public bool IdFlag_;
		private int id_;

		///在宠物表格或者物品表格中的Id

		public bool ConfigIdFlag_;
		private int configId_;

		/// <summary>物品类型</summary>
		public bool TypeFlag_;
		private int type_;

		/// <summary>数量</summary>
		public bool CountFlag_;
		private int count_;

		/// <summary>单价</summary>
		public bool PriceFlag_;
		private int price_;

		///宠物给属性

		public bool PetInfoFlag_;
		/// <summary>
		/// The nested messages stay null until they are assigned or until MergeFrom reads their
		/// tag. Nothing here makes pet, item and equipment details exclusive, so any mix of them
		/// can be flagged at once.
		/// </summary>
		private PBPet petInfo_;

		///道具列信息

		public bool ItemInfoFlag_;
		private PropItemInfo itemInfo_;

		///装备列信息

		public bool EqupInfoFlag_;
		private EquipItemInfo equpInfo_;

		///当前物品交易状态

		public bool StatusFlag_;
		private int status_;

		///当前物品过期时间，时间戳

		public bool EndTimeFlag_;
		private int endTime_;

		///物品被购买的时间只有状态为已购买的时候成立，时间戳

		public bool BuyTimeFlag_;
		private int buyTime_;

		///该物品当前的竞价信息

		public bool OrdersFlag_;
		/// <summary>
		/// Orders, Deposit and Commission are readonly lists created once. Their getters raise the
		/// flag, and MergeFrom appends to them.
		/// </summary>
		private readonly pbc::RepeatedField<global::ProtoVO.KeyValueMap> orders_ = new pbc::RepeatedField<global::ProtoVO.KeyValueMap>();

		///　当前最高出价者
		public bool BuyerFlag_;
		private int buyer_;

		///竞拍人员昵称
		public bool BuyerNameFlag_;
		private string buyerName_ = "";

		///请求物品上架的玩家自己的信息

		public bool OtherPlayerFlag_;
		private PBSimplePlayerInfo otherPlayer_;

		///物品当前抵押的金额
		public bool DepositFlag_;
		private readonly pbc::RepeatedField<global::ProtoVO.KeyValueMap> deposit_ = new pbc::RepeatedField<global::ProtoVO.KeyValueMap>();

		///玩家点击购买指定物品预付的佣金
		public bool CommissionFlag_;
		private readonly pbc::RepeatedField<global::ProtoVO.KeyValueMap> commission_ = new pbc::RepeatedField<global::ProtoVO.KeyValueMap>();

		///审核时间

		public bool AuditEndTimeFlag_;
		private int auditEndTime_;

		///　货物指定购买人的ID
		public bool AppointPlayerIdFlag_;
		private int appointPlayerId_;

		///指定玩家昵称
		public bool AppointPlayerNameFlag_;
		private string appointPlayerName_ = "";

		///上架者服务器ID

		public bool ServerIdFlag_;
		private int serverId_;

		/// <summary>唯一id</summary>
		public int UniqueId {
			get { return uniqueId_; }
			set {
				uniqueId_ = value;
				UniqueIdFlag_ = true;
			}
		}

		/// <summary>索引号</summary>
		public int Index {
			get { return index_; }
			set {
				index_ = value;
				IndexFlag_ = true;
			}
		}

		/// <summary>玩家id</summary>
		public int PlayerId {
			get { return playerId_; }
			set {
				playerId_ = value;
				PlayerIdFlag_ = true;
			}
		}

		/// <summary>物品宠物装备需要查找的表格Id</summary>
		public int Id {
			get { return id_; }
			set {
				id_ = value;
				IdFlag_ = true;
			}
		}

		///在宠物表格或者物品表格中的Id
		public int ConfigId {
			get { return configId_; }
			set {
				configId_ = value;
				ConfigIdFlag_ = true;
			}
		}

		/// <summary>物品类型</summary>
		public int Type {
			get { return type_; }
			set {
				type_ = value;
				TypeFlag_ = true;
			}
		}

		/// <summary>数量</summary>
		public int Count {
			get { return count_; }
			set {
				count_ = value;
				CountFlag_ = true;
			}
		}

		/// <summary>单价</summary>
		public int Price {
			get { return price_; }
			set {
				price_ = value;
				PriceFlag_ = true;
			}
		}

		///宠物给属性
		public PBPet PetInfo {
			get { return petInfo_; }
			set {
				petInfo_ = value;
				PetInfoFlag_ = true;
			}
		}

		///道具列信息
		public PropItemInfo ItemInfo {
			get { return itemInfo_; }
			set {
				itemInfo_ = value;
				ItemInfoFlag_ = true;
			}
		}

		///装备列信息
		public EquipItemInfo EqupInfo {
			get { return equpInfo_; }
			set {
				equpInfo_ = value;
				EqupInfoFlag_ = true;
			}
		}

		///当前物品交易状态
		public int Status {
			get { return status_; }
			set {
				status_ = value;
				StatusFlag_ = true;
			}
		}

		///当前物品过期时间，时间戳
		public int EndTime {
			get { return endTime_; }
			set {
				endTime_ = value;
				EndTimeFlag_ = true;
			}
		}

		///物品被购买的时间只有状态为已购买的时候成立，时间戳
		public int BuyTime {
			get { return buyTime_; }
			set {
				buyTime_ = value;
				BuyTimeFlag_ = true;
			}
		}

		///该物品当前的竞价信息
		public pbc::RepeatedField<global::ProtoVO.KeyValueMap> Orders {
			// Just reading Orders marks the field present. That is harmless when the list is
			// empty, since no entry means no bytes.
			get {
				OrdersFlag_ = true;
				return orders_;
			}
		}

		///　当前最高出价者
		public int Buyer {
			get { return buyer_; }
			set {
				buyer_ = value;
				BuyerFlag_ = true;
			}
		}

		///竞拍人员昵称
		public string BuyerName {
			get { return buyerName_; }
			set {
				// CheckNotNull throws ArgumentNullException on null, so BuyerName and
				// AppointPlayerName never hold null.
				buyerName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
				BuyerNameFlag_ = true;
			}
		}

		///请求物品上架的玩家自己的信息
		public PBSimplePlayerInfo OtherPlayer {
			get { return otherPlayer_; }
			set {
				otherPlayer_ = value;
				OtherPlayerFlag_ = true;
			}
		}

		///物品当前抵押的金额
		public pbc::RepeatedField<global::ProtoVO.KeyValueMap> Deposit {
			get {
				DepositFlag_ = true;
				return deposit_;
			}
		}

		///玩家点击购买指定物品预付的佣金
		public pbc::RepeatedField<global::ProtoVO.KeyValueMap> Commission {
			get {
				CommissionFlag_ = true;
				return commission_;
			}
		}

		///审核时间
		public int AuditEndTime {
			get { return auditEndTime_; }
			set {
				auditEndTime_ = value;
				AuditEndTimeFlag_ = true;
			}
		}

		///　货物指定购买人的ID
		public int AppointPlayerId {
			get { return appointPlayerId_; }
			set {
				appointPlayerId_ = value;
				AppointPlayerIdFlag_ = true;
			}
		}

		///指定玩家昵称
		public string AppointPlayerName {
			get { return appointPlayerName_; }
			set {
				appointPlayerName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
				AppointPlayerNameFlag_ = true;
			}
		}

		///上架者服务器ID
		public int ServerId {
			get { return serverId_; }
			set {
				serverId_ = value;
				ServerIdFlag_ = true;
			}
		}

		/// <summary>
		/// Writes flagged fields in field-number order, 1 through 24. A tag is the field number
		/// times 8 plus the wire type, so fields 1 to 15 take a one-byte tag and fields 16 and up
		/// take two.
		/// </summary>
		public void WriteTo(pb::CodedOutputStream output) {
			if (UniqueIdFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(UniqueId);
			}
			if (IndexFlag_) {
				output.WriteRawTag(16);
				output.WriteInt32(Index);
			}
			if (PlayerIdFlag_) {
				output.WriteRawTag(24);
				output.WriteInt32(PlayerId);
			}
			if (IdFlag_) {
				output.WriteRawTag(32);
				output.WriteInt32(Id);
			}
			if (ConfigIdFlag_) {
				output.WriteRawTag(40);
				output.WriteInt32(ConfigId);
			}
			if (TypeFlag_) {
				output.WriteRawTag(48);
				output.WriteInt32(Type);
			}
			if (CountFlag_) {
				output.WriteRawTag(56);
				output.WriteInt32(Count);
			}
			if (PriceFlag_) {
				output.WriteRawTag(64);
				output.WriteInt32(Price);
			}
			if (PetInfoFlag_) {
				// Tag 74 is field 9 with wire type 2. WriteMessage puts the nested message's
				// length before its bytes, so a reader can skip it as a whole.
				output.WriteRawTag(74);
				output.WriteMessage(PetInfo);
			}
			if (ItemInfoFlag_) {
				output.WriteRawTag(82);
				output.WriteMessage(ItemInfo);
			}
			if (EqupInfoFlag_) {
				output.WriteRawTag(90);
				output.WriteMessage(EqupInfo);
			}
			if (StatusFlag_) {
				output.WriteRawTag(96);
				output.WriteInt32(Status);
			}
			if (EndTimeFlag_) {
				output.WriteRawTag(104);
				output.WriteInt32(EndTime);
			}
			if (BuyTimeFlag_) {
				output.WriteRawTag(112);
				output.WriteInt32(BuyTime);
			}
			if (OrdersFlag_) {
				// The codec writes tag 122 (field 15, wire type 2) before each entry; an empty
				// list writes nothing.
				orders_.WriteTo(output, _repeated_orders_codec);
			}
			if (BuyerFlag_) {
				// Field 16 as a varint gives tag 16*8 = 128. That value does not fit in 7 bits, so
				// it is encoded as the bytes 128 and 1, and CalculateSize counts 2 bytes for it.
				output.WriteRawTag(128, 1);
				output.WriteInt32(Buyer);
			}
			if (BuyerNameFlag_) {
				output.WriteRawTag(138, 1);
				output.WriteString(BuyerName);
			}
			if (OtherPlayerFlag_) {
				output.WriteRawTag(146, 1);
				output.WriteMessage(OtherPlayer);
			}
			if (DepositFlag_) {
				// Deposit uses tag 154 (field 19) and Commission uses tag 162 (field 20). Both are
				// framed per entry by their codecs, like Orders.
				deposit_.WriteTo(output, _repeated_deposit_codec);
			}
			if (CommissionFlag_) {
				commission_.WriteTo(output, _repeated_commission_codec);
			}
			if (AuditEndTimeFlag_) {
				output.WriteRawTag(168, 1);
				output.WriteInt32(AuditEndTime);
			}
			if (AppointPlayerIdFlag_) {
				output.WriteRawTag(176, 1);
				output.WriteInt32(AppointPlayerId);
			}
			if (AppointPlayerNameFlag_) {
				output.WriteRawTag(186, 1);
				output.WriteString(AppointPlayerName);
			}
			if (ServerIdFlag_) {
				output.WriteRawTag(192, 1);
				output.WriteInt32(ServerId);
			}
		}

		/// <summary>
		/// Must stay in step with WriteTo. Each flagged field adds its tag width plus its value
		/// size. For example, Price 100 adds 1 + 1 = 2 bytes, while Buyer 100 adds 2 + 1 = 3,
		/// because its tag takes two bytes.
		/// </summary>
		public int CalculateSize() {
			int size = 0;
			if (UniqueIdFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(UniqueId);
			}
			if (IndexFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Index);
			}
			if (PlayerIdFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(PlayerId);
			}
			if (IdFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
			}
			if (ConfigIdFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
			}
			if (TypeFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
			}
			if (CountFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Count);
			}
			if (PriceFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Price);
			}
			if (PetInfoFlag_) {
				// ComputeMessageSize covers both the nested message's bytes and its length prefix;
				// the 1 counts tag 74.
				size += 1 + pb::CodedOutputStream.ComputeMessageSize(PetInfo);
			}
			if (ItemInfoFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeMessageSize(ItemInfo);
			}
			if (EqupInfoFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeMessageSize(EqupInfo);
			}
			if (StatusFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Status);
			}
			if (EndTimeFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(EndTime);
			}
			if (BuyTimeFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(BuyTime);
			}
			if (OrdersFlag_) {
				size += orders_.CalculateSize(_repeated_orders_codec);
			}
			if (BuyerFlag_) {
				// From here on each tag costs 2 bytes, matching the two-byte tags written in
				// WriteTo.
				size += 2 + pb::CodedOutputStream.ComputeInt32Size(Buyer);
			}
			if (BuyerNameFlag_) {
				size += 2 + pb::CodedOutputStream.ComputeStringSize(BuyerName);
			}
			if (OtherPlayerFlag_) {
				size += 2 + pb::CodedOutputStream.ComputeMessageSize(OtherPlayer);
			}
			if (DepositFlag_) {
				size += deposit_.CalculateSize(_repeated_deposit_codec);
			}
			if (CommissionFlag_) {
				size += commission_.CalculateSize(_repeated_commission_codec);
			}
			if (AuditEndTimeFlag_) {
				size += 2 + pb::CodedOutputStream.ComputeInt32Size(AuditEndTime);
			}
			if (AppointPlayerIdFlag_) {
				size += 2 + pb::CodedOutputStream.ComputeInt32Size(AppointPlayerId);
			}
			if (AppointPlayerNameFlag_) {
				size += 2 + pb::CodedOutputStream.ComputeStringSize(AppointPlayerName);
			}
			if (ServerIdFlag_) {
				size += 2 + pb::CodedOutputStream.ComputeInt32Size(ServerId);
			}
			return size;
		}

		/// <summary>
		/// ReadTag returns 0 when input ends. Scalars and strings are overwritten, so the last
		/// occurrence wins; list entries accumulate; nested messages are merged field by field.
		/// </summary>
		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						// Tags outside this list are skipped whole, so input carrying extra fields
						// still parses.
						input.SkipLastField();
						break;
					case 8: {
						UniqueId = input.ReadInt32();
						UniqueIdFlag_ = true;
						break;
					}
					case 16: {
						Index = input.ReadInt32();
						IndexFlag_ = true;
						break;
					}
					case 24: {
						PlayerId = input.ReadInt32();
						PlayerIdFlag_ = true;
						break;
					}
					case 32: {
						Id = input.ReadInt32();
						IdFlag_ = true;
						break;
					}
					case 40: {
						ConfigId = input.ReadInt32();
						ConfigIdFlag_ = true;
						break;
					}
					case 48: {
						Type = input.ReadInt32();
						TypeFlag_ = true;
						break;
					}
					case 56: {
						Count = input.ReadInt32();
						CountFlag_ = true;
						break;
					}
					case 64: {
						Price = input.ReadInt32();
						PriceFlag_ = true;
						break;
					}
					case 74: {
						// The instance is created only when it is missing. When it already exists,
						// ReadMessage merges into it, so fields present in it but absent from the
						// input are kept.
						if (petInfo_ == null) {
							petInfo_ = new global::ProtoVO.PBPet();
						}
						input.ReadMessage(petInfo_);
						PetInfoFlag_ = true;
						break;
					}
					case 82: {
						if (itemInfo_ == null) {
							itemInfo_ = new global::ProtoVO.PropItemInfo();
						}
						input.ReadMessage(itemInfo_);
						ItemInfoFlag_ = true;
						break;
					}
					case 90: {
						if (equpInfo_ == null) {
							equpInfo_ = new global::ProtoVO.EquipItemInfo();
						}
						input.ReadMessage(equpInfo_);
						EqupInfoFlag_ = true;
						break;
					}
					case 96: {
						Status = input.ReadInt32();
						StatusFlag_ = true;
						break;
					}
					case 104: {
						EndTime = input.ReadInt32();
						EndTimeFlag_ = true;
						break;
					}
					case 112: {
						BuyTime = input.ReadInt32();
						BuyTimeFlag_ = true;
						break;
					}
					case 122: {
						// AddEntriesFrom appends, so merging twice doubles the entries instead of
						// replacing them.
						orders_.AddEntriesFrom(input, _repeated_orders_codec);
						OrdersFlag_ = true;
						break;
					}
					// The switch compares the decoded tag value. The two bytes 128 and 1 written
					// by WriteTo decode to 128 here.
					case 128: {
						Buyer = input.ReadInt32();
						BuyerFlag_ = true;
						break;
					}
					case 138: {
						BuyerName = input.ReadString();
						BuyerNameFlag_ = true;
						break;
					}
					case 146: {
						if (otherPlayer_ == null) {
							otherPlayer_ = new global::ProtoVO.PBSimplePlayerInfo();
						}
						input.ReadMessage(otherPlayer_);
						OtherPlayerFlag_ = true;
						break;
					}
					case 154: {
						deposit_.AddEntriesFrom(input, _repeated_deposit_codec);
						DepositFlag_ = true;
						break;
					}
					case 162: {
						commission_.AddEntriesFrom(input, _repeated_commission_codec);
						CommissionFlag_ = true;
						break;
					}
					case 168: {
						AuditEndTime = input.ReadInt32();
						AuditEndTimeFlag_ = true;
						break;
					}
					case 176: {
						AppointPlayerId = input.ReadInt32();
						AppointPlayerIdFlag_ = true;
						break;
					}
					case 186: {
						AppointPlayerName = input.ReadString();
						AppointPlayerNameFlag_ = true;
						break;
					}
					case 192: {
						ServerId = input.ReadInt32();
						ServerIdFlag_ = true;
						break;
					}
				}
			}
		}

		/// <summary>
		/// A new instance has every flag false, so it writes zero bytes until a field is set.
		/// </summary>
		public PBTradeHouseGoodInfo() {
		}

		/// <summary>
		/// These three codecs hold the list tags 122, 154 and 162. WriteTo, CalculateSize and
		/// MergeFrom all share them, so each list is framed the same way in all three.
		/// </summary>
		private static readonly pb::FieldCodec<global::ProtoVO.KeyValueMap> _repeated_orders_codec
			= pb::FieldCodec.ForMessage(122, global::ProtoVO.KeyValueMap.Parser);
		private static readonly pb::FieldCodec<global::ProtoVO.KeyValueMap> _repeated_deposit_codec
			= pb::FieldCodec.ForMessage(154, global::ProtoVO.KeyValueMap.Parser);
		private static readonly pb::FieldCodec<global::ProtoVO.KeyValueMap> _repeated_commission_codec
			= pb::FieldCodec.ForMessage(162, global::ProtoVO.KeyValueMap.Parser);
	}
}
