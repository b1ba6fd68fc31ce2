/*
 * Holds one purchase record and converts it to and from the protobuf wire format. Each setter
 * stores a value and raises that field's public flag. WriteTo and CalculateSize both check the
 * same flags with the same tags, so the computed size matches the bytes written. MergeFrom reads
 * tags until the input ends and sends each value through its setter, or through the shared cost
 * codec for the repeated list. Parser builds an empty instance for MergeFrom to fill.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

	/// <summary>
	///购买记录，在取回拍品时候有用

	/// </summary>
	public sealed class PBTradeHouseBuyRecord : pb::IMessage {

		/// <summary>
		/// A single parser is shared by all callers; its factory yields a record with every flag
		/// false, which the parser then fills through MergeFrom.
		/// </summary>
		private static readonly pb::MessageParser<PBTradeHouseBuyRecord> _parser = new pb::MessageParser<PBTradeHouseBuyRecord>(() => new PBTradeHouseBuyRecord());
		public static pb::MessageParser<PBTradeHouseBuyRecord> Parser { get { return _parser; } }
		/// <summary>拍品唯一id</summary>
		public bool UniqueIdFlag_;
		/// <summary>
		/// Each value here is paired with the public flag just above it. A field is written only
		/// when its flag is true, so a value set to 0 is still sent. Setting a flag back to false
		/// drops the field from output but leaves the stored value as it is.
		/// </summary>
		private int uniqueId_;

		/// <summary>拍品索引Id，一般为笼子里的位置id</summary>
		public bool IndexFlag_; private int index_;

		///类型

		public bool TypeFlag_;
		private int type_;

		///在宠物表格或者物品表格中的Id

		public bool ConfigIdFlag_;
		private int configId_;

		/// <summary>数量</summary>
		public bool CountFlag_;
		private int count_;

		///当前物品交易状态

		public bool StatusFlag_;
		private int status_;

		/// <summary>出售者ID</summary>
		public bool SellerFlag_;
		private int seller_;

		///出售者昵称
		public bool SellerNameFlag_;
		private string sellerName_ = "";

		/// <summary>物品当前花费</summary>
		public bool CostFlag_;
		/// <summary>
		/// The list is created once and never replaced; callers change its entries through Cost,
		/// and MergeFrom appends to it.
		/// </summary>
		private readonly pbc::RepeatedField<global::ProtoVO.KeyValueMap> cost_ = new pbc::RepeatedField<global::ProtoVO.KeyValueMap>();

		/// <summary>时间</summary>
		public bool TimeFlag_;
		private long time_;

		/// <summary>拍品唯一id</summary>
		public int UniqueId {
			get { return uniqueId_; }
			set {
				uniqueId_ = value;
				UniqueIdFlag_ = true;
			}
		}

		/// <summary>拍品索引Id，一般为笼子里的位置id</summary>
		public int Index {
			get { return index_; }
			set {
				index_ = value;
				IndexFlag_ = true;
			}
		}

		///类型
		public int Type {
			get { return type_; }
			set {
				type_ = value;
				TypeFlag_ = true;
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

		/// <summary>数量</summary>
		public int Count {
			get { return count_; }
			set {
				count_ = value;
				CountFlag_ = true;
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

		/// <summary>出售者ID</summary>
		public int Seller {
			get { return seller_; }
			set {
				seller_ = value;
				SellerFlag_ = true;
			}
		}

		///出售者昵称
		public string SellerName {
			get { return sellerName_; }
			set {
				// CheckNotNull throws ArgumentNullException on null, so this field never holds
				// null.
				sellerName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
				SellerNameFlag_ = true;
			}
		}

		/// <summary>物品当前花费</summary>
		public pbc::RepeatedField<global::ProtoVO.KeyValueMap> Cost {
			// Merely reading Cost marks the field present. An empty list still adds no bytes,
			// because each entry carries its own tag.
			get {
				CostFlag_ = true;
				return cost_;
			}
		}

		/// <summary>时间</summary>
		public long Time {
			get { return time_; }
			set {
				time_ = value;
				TimeFlag_ = true;
			}
		}

		/// <summary>
		/// Writes flagged fields in field-number order as a tag and then a value. A tag is the
		/// field number times 8 plus the wire type, so 8 is field 1 as a varint and 66 (8*8+2) is
		/// field 8 as a length-prefixed string.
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
			if (TypeFlag_) {
				output.WriteRawTag(24);
				output.WriteInt32(Type);
			}
			if (ConfigIdFlag_) {
				output.WriteRawTag(32);
				output.WriteInt32(ConfigId);
			}
			if (CountFlag_) {
				output.WriteRawTag(40);
				output.WriteInt32(Count);
			}
			if (StatusFlag_) {
				output.WriteRawTag(48);
				output.WriteInt32(Status);
			}
			if (SellerFlag_) {
				output.WriteRawTag(56);
				output.WriteInt32(Seller);
			}
			if (SellerNameFlag_) {
				output.WriteRawTag(66);
				output.WriteString(SellerName);
			}
			if (CostFlag_) {
				// The codec writes tag 74 before every entry, so each KeyValueMap is framed on its
				// own.
				cost_.WriteTo(output, _repeated_cost_codec);
			}
			if (TimeFlag_) {
				output.WriteRawTag(80);
				output.WriteInt64(Time);
			}
		}

		/// <summary>
		/// Adds one tag byte plus the varint size of the value for each flagged field. For example,
		/// UniqueId 300 needs 2 value bytes, so it adds 3 in all; any negative int32 takes 10 value
		/// bytes.
		/// </summary>
		public int CalculateSize() {
			int size = 0;
			if (UniqueIdFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(UniqueId);
			}
			if (IndexFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Index);
			}
			if (TypeFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
			}
			if (ConfigIdFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
			}
			if (CountFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Count);
			}
			if (StatusFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Status);
			}
			if (SellerFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Seller);
			}
			if (SellerNameFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeStringSize(SellerName);
			}
			if (CostFlag_) {
				size += cost_.CalculateSize(_repeated_cost_codec);
			}
			if (TimeFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(Time);
			}
			return size;
		}

		/// <summary>
		/// ReadTag returns 0 at the end of input, which stops the loop. Scalars are overwritten, so
		/// the last occurrence of a tag wins, while Cost entries accumulate across calls.
		/// </summary>
		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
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
						Type = input.ReadInt32();
						TypeFlag_ = true;
						break;
					}
					case 32: {
						ConfigId = input.ReadInt32();
						ConfigIdFlag_ = true;
						break;
					}
					case 40: {
						Count = input.ReadInt32();
						CountFlag_ = true;
						break;
					}
					case 48: {
						Status = input.ReadInt32();
						StatusFlag_ = true;
						break;
					}
					case 56: {
						Seller = input.ReadInt32();
						SellerFlag_ = true;
						break;
					}
					case 66: {
						SellerName = input.ReadString();
						SellerNameFlag_ = true;
						break;
					}
					case 74: {
						// AddEntriesFrom appends, so merging into a record that already has
						// entries adds to them instead of replacing them.
						cost_.AddEntriesFrom(input, _repeated_cost_codec);
						CostFlag_ = true;
						break;
					}
					case 80: {
						Time = input.ReadInt64();
						TimeFlag_ = true;
						break;
					}
				}
			}
		}

		public PBTradeHouseBuyRecord() {
		}

		/// <summary>
		/// Tag 74 is field 9 with wire type 2. WriteTo, CalculateSize and MergeFrom all use this
		/// one codec, so changing it affects all three together.
		/// </summary>
		private static readonly pb::FieldCodec<global::ProtoVO.KeyValueMap> _repeated_cost_codec
			= pb::FieldCodec.ForMessage(74, global::ProtoVO.KeyValueMap.Parser);
	}
}
