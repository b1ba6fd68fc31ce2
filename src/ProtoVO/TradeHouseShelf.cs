/*
 * Encodes and decodes the trade house's protobuf messages: a sale record, plus request and
 * acknowledgement pairs for fetching house info, putting goods on and off the shelf, and
 * pre-ordering a listing. Every field has a public boolean flag beside it. A property setter
 * raises that flag, and so does merely reading a list property; WriteTo and CalculateSize emit
 * only flagged fields, so an explicitly assigned zero is still sent. MergeFrom reads tags until
 * the stream yields 0, dispatches on the raw tag value, stores each value through its property and
 * skips unknown tags. WriteTo and CalculateSize must agree byte for byte, because a parent
 * message's length prefix is taken from CalculateSize.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace ProtoVO {
  /// <summary>
  /// Holds one sale record in thirteen protobuf fields, numbered 1 to 13 in declaration order.
  /// Deposit, Commission and BoothCost are lists of KeyValueMap entries, BuyerName is a string,
  /// Time is a 64-bit integer and the rest are int32 values.
  /// </summary>
  public sealed class PBTradeHouseSaleRecord : pb::IMessage {
    /// <summary>
    /// Presence flag for UniqueId, true once the setter or MergeFrom has assigned a value. Nothing
    /// in this class sets it back to false, so a record that once carried an ID keeps writing it,
    /// even after being set to 0.
    /// </summary>
    public bool UniqueIdFlag_;

    private int uniqueId_;
    /// <summary>
    /// 唯一ID
    /// </summary>
    public int UniqueId {
      get { return uniqueId_; }
      // Any assignment, 0 included, marks the field present; this is what makes a zero value
      // travel on the wire.
      set {
        uniqueId_ = value;
        UniqueIdFlag_ = true;
      }
    }

    public bool IndexFlag_;

    private int index_;
    /// <summary>
    /// 索引编号
    /// </summary>
    public int Index {
      get { return index_; }
      set {
        index_ = value;
        IndexFlag_ = true;
      }
    }

    public bool TypeFlag_;

    private int type_;
    /// <summary>
    /// 物品类型
    /// </summary>
    public int Type {
      get { return type_; }
      set {
        type_ = value;
        TypeFlag_ = true;
      }
    }

    public bool ConfigIdFlag_;

    private int configId_;
    /// <summary>
    /// 物品配置ID
    /// </summary>
    public int ConfigId {
      get { return configId_; }
      set {
        configId_ = value;
        ConfigIdFlag_ = true;
      }
    }

    public bool CountFlag_;

    private int count_;
    /// <summary>
    /// 物品数量
    /// </summary>
    public int Count {
      get { return count_; }
      set {
        count_ = value;
        CountFlag_ = true;
      }
    }

    public bool StatusFlag_;

    private int status_;
    /// <summary>
    /// 物品状态
    /// </summary>
    public int Status {
      get { return status_; }
      set {
        status_ = value;
        StatusFlag_ = true;
      }
    }

    public bool BuyerFlag_;

    private int buyer_;
    /// <summary>
    /// 买家ID
    /// </summary>
    public int Buyer {
      get { return buyer_; }
      set {
        buyer_ = value;
        BuyerFlag_ = true;
      }
    }

    public bool BuyerNameFlag_;

    /// <summary>
    /// Starts as the empty string so the getter returns a string even before any assignment or
    /// parse.
    /// </summary>
    private string buyerName_ = "";
    /// <summary>
    /// 买家名
    /// </summary>
    public string BuyerName {
      get { return buyerName_; }
      set {
        // CheckNotNull throws ArgumentNullException for null, so buyerName_ always holds a string.
        // An empty name still raises the flag and is written as tag 66 followed by a zero length
        // byte, 2 bytes in all.
        buyerName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        BuyerNameFlag_ = true;
      }
    }

    public bool DepositFlag_;

    /// <summary>
    /// The list instance is fixed for the message's lifetime. Callers fill it through Deposit, and
    /// MergeFrom appends to it instead of replacing it.
    /// </summary>
    private readonly pbc::RepeatedField<global::ProtoVO.KeyValueMap> deposit_ = new pbc::RepeatedField<global::ProtoVO.KeyValueMap>();
    /// <summary>
    /// 保证金
    /// </summary>
    public pbc::RepeatedField<global::ProtoVO.KeyValueMap> Deposit {
      get { 
        // Reading the property, even just to inspect it, marks the list present. An empty list
        // still adds no bytes, because RepeatedField writes nothing and sizes to 0 when it has no
        // entries.
        DepositFlag_ = true;
        return deposit_; 
      }
    }

    public bool CommissionFlag_;

    private readonly pbc::RepeatedField<global::ProtoVO.KeyValueMap> commission_ = new pbc::RepeatedField<global::ProtoVO.KeyValueMap>();
    /// <summary>
    /// 佣金
    /// </summary>
    public pbc::RepeatedField<global::ProtoVO.KeyValueMap> Commission {
      get { 
        CommissionFlag_ = true;
        return commission_; 
      }
    }

    public bool PriceFlag_;

    /// <summary>
    /// Price is a single int32 at field 11 (tag 88), which sits between the Commission and
    /// BoothCost lists in wire order.
    /// </summary>
    private int price_;
    /// <summary>
    /// 标价
    /// </summary>
    public int Price {
      get { return price_; }
      set {
        price_ = value;
        PriceFlag_ = true;
      }
    }

    public bool BoothCostFlag_;

    private readonly pbc::RepeatedField<global::ProtoVO.KeyValueMap> boothCost_ = new pbc::RepeatedField<global::ProtoVO.KeyValueMap>();
    /// <summary>
    /// 摊位费
    /// </summary>
    public pbc::RepeatedField<global::ProtoVO.KeyValueMap> BoothCost {
      get { 
        BoothCostFlag_ = true;
        return boothCost_; 
      }
    }

    public bool TimeFlag_;

    /// <summary>
    /// Time is the one 64-bit field in the record; it is encoded as an int64 varint at tag 104
    /// (field 13).
    /// </summary>
    private long time_;
    /// <summary>
    /// 时间
    /// </summary>
    public long Time {
      get { return time_; }
      set {
        time_ = value;
        TimeFlag_ = true;
      }
    }

    public static pb::MessageParser<PBTradeHouseSaleRecord> Parser { get { return _parser; } }
    /// <summary>
    /// The parser builds a fresh record through this factory and then fills it via MergeFrom, so
    /// each parse starts from default values with every flag false.
    /// </summary>
    private static readonly pb::MessageParser<PBTradeHouseSaleRecord> _parser = new pb::MessageParser<PBTradeHouseSaleRecord>(() => {
      return new PBTradeHouseSaleRecord();
    });

    /// <summary>
    /// Each codec carries its list's precomputed tag: 74 is field 9, 82 is field 10 and 98 is field
    /// 12, each with wire type 2 (length-delimited). Every KeyValueMap entry is therefore written
    /// as its own tag, length and body.
    /// </summary>
    private static readonly pb::FieldCodec<ProtoVO.KeyValueMap> _repeated_deposit_codec = pb::FieldCodec.ForMessage(74, ProtoVO.KeyValueMap.Parser);
    private static readonly pb::FieldCodec<ProtoVO.KeyValueMap> _repeated_commission_codec = pb::FieldCodec.ForMessage(82, ProtoVO.KeyValueMap.Parser);
    private static readonly pb::FieldCodec<ProtoVO.KeyValueMap> _repeated_boothCost_codec = pb::FieldCodec.ForMessage(98, ProtoVO.KeyValueMap.Parser);
    /// <summary>
    /// Writes the flagged fields in ascending field-number order. Each raw tag is (field number
    /// &lt;&lt; 3) | wire type; for example, 8 is field 1 as a varint and 66 is field 8
    /// length-delimited. A tag changed here needs the matching case in MergeFrom and the matching
    /// term in CalculateSize.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if(UniqueIdFlag_){
        output.WriteRawTag(8);
        output.WriteInt32(UniqueId);
      }
      if(IndexFlag_){
        // Varint tags step by 8 per field number, so 16 is field 2 and 56 is field 7.
        output.WriteRawTag(16);
        output.WriteInt32(Index);
      }
      if(TypeFlag_){
        output.WriteRawTag(24);
        output.WriteInt32(Type);
      }
      if(ConfigIdFlag_){
        output.WriteRawTag(32);
        output.WriteInt32(ConfigId);
      }
      if(CountFlag_){
        output.WriteRawTag(40);
        output.WriteInt32(Count);
      }
      if(StatusFlag_){
        output.WriteRawTag(48);
        output.WriteInt32(Status);
      }
      if(BuyerFlag_){
        output.WriteRawTag(56);
        output.WriteInt32(Buyer);
      }
      if(BuyerNameFlag_){
        output.WriteRawTag(66);
        output.WriteString(BuyerName);
      }
      if(DepositFlag_) {
        // The codec writes one tag per entry; the list's flag only decides whether the list is
        // considered at all.
        deposit_.WriteTo(output, _repeated_deposit_codec);
      }
      if(CommissionFlag_) {
        commission_.WriteTo(output, _repeated_commission_codec);
      }
      if(PriceFlag_){
        output.WriteRawTag(88);
        output.WriteInt32(Price);
      }
      if(BoothCostFlag_) {
        boothCost_.WriteTo(output, _repeated_boothCost_codec);
      }
      if(TimeFlag_){
        output.WriteRawTag(104);
        output.WriteInt64(Time);
      }
    }

    /// <summary>
    /// Mirrors WriteTo term by term. Each scalar costs one tag byte, since every field number here
    /// is below 16, plus its varint length. For example, UniqueId = 300 costs 1 + 2 = 3 bytes,
    /// while a negative int32 such as Count = -1 is sign-extended to 10 varint bytes and costs 11.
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
      if (BuyerFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Buyer);
      }
      if (BuyerNameFlag_) {
        // ComputeStringSize counts the length prefix plus the UTF-8 bytes. A three-letter ASCII
        // name costs 1 + 1 + 3 = 5 bytes, and each CJK character adds 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(BuyerName);
      }
      if(DepositFlag_) {
        // The codec's size already includes a tag and a length prefix for every entry, so no
        // separate 1 is added for the list.
        size += deposit_.CalculateSize(_repeated_deposit_codec);
      }
      if(CommissionFlag_) {
        size += commission_.CalculateSize(_repeated_commission_codec);
      }
      if (PriceFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Price);
      }
      if(BoothCostFlag_) {
        size += boothCost_.CalculateSize(_repeated_boothCost_codec);
      }
      if (TimeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Time);
      }
      return size;
    }

    /// <summary>
    /// Merges rather than replaces: a scalar takes the last occurrence on the wire, and lists
    /// append to whatever they already hold. The loop ends when ReadTag returns 0, at the end of
    /// the input or of an enclosing length limit.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unknown tags are skipped and not kept, including a known field number that arrives
          // with a different wire type, so re-serializing this object drops them.
          default:
            input.SkipLastField();
            break;
          case 8: {
            // Values go through the properties, so parsed fields follow the same flag rules as
            // values set by callers.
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
            Buyer = input.ReadInt32();
            BuyerFlag_ = true;
            break;
          }
          case 66: {
            BuyerName = input.ReadString();
            BuyerNameFlag_ = true;
            break;
          }
          case 74: {
            // Each occurrence of tag 74 carries one KeyValueMap. AddEntriesFrom parses it and
            // appends it, so N deposit entries on the wire become N list items in wire order.
            deposit_.AddEntriesFrom(input, _repeated_deposit_codec);
            DepositFlag_ = true;
            break;
          }
          case 82: {
            commission_.AddEntriesFrom(input, _repeated_commission_codec);
            CommissionFlag_ = true;
            break;
          }
          case 88: {
            Price = input.ReadInt32();
            PriceFlag_ = true;
            break;
          }
          case 98: {
            boothCost_.AddEntriesFrom(input, _repeated_boothCost_codec);
            BoothCostFlag_ = true;
            break;
          }
          case 104: {
            // Read as a 64-bit varint to match WriteInt64; reading it as int32 would truncate
            // large values.
            Time = input.ReadInt64();
            TimeFlag_ = true;
            break;
          }
        }
      }
    }
  }
}

namespace ProtoVO {
  /// <summary>
  /// Request with no fields. It serializes to zero bytes, and its MergeFrom consumes any input
  /// while storing nothing.
  /// </summary>
  public sealed class ReqTradeHouseInfo : pb::IMessage {
    public static pb::MessageParser<ReqTradeHouseInfo> Parser { get { return _parser; } }
    private static readonly pb::MessageParser<ReqTradeHouseInfo> _parser = new pb::MessageParser<ReqTradeHouseInfo>(() => {
      return new ReqTradeHouseInfo();
    });

    /// <summary>
    /// An empty body is a valid message, so there is nothing to write.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Every tag reaches SkipLastField, so input that carries fields is accepted and
            // ignored.
            input.SkipLastField();
            break;
        }
      }
    }
  }
  /// <summary>
  /// Reply carrying the goods on sale (field 1), the collected unique IDs (field 2) and four int32
  /// counters in fields 3 to 6.
  /// </summary>
  public sealed class AckTradeHouseInfo : pb::IMessage {
    public bool GoodsFlag_;

    private readonly pbc::RepeatedField<global::ProtoVO.PBTradeHouseGoodInfo> goods_ = new pbc::RepeatedField<global::ProtoVO.PBTradeHouseGoodInfo>();
    /// <summary>
    /// 在售物品列表
    /// </summary>
    public pbc::RepeatedField<global::ProtoVO.PBTradeHouseGoodInfo> Goods {
      get { 
        // As with the sale record, any read of Goods marks the list present.
        GoodsFlag_ = true;
        return goods_; 
      }
    }

    public bool CollectUniqueIdsFlag_;

    private readonly pbc::RepeatedField<int> collectUniqueIds_ = new pbc::RepeatedField<int>();
    /// <summary>
    /// 收藏的唯一ID列表
    /// </summary>
    public pbc::RepeatedField<int> CollectUniqueIds {
      get { 
        CollectUniqueIdsFlag_ = true;
        return collectUniqueIds_; 
      }
    }

    public bool BoothCountFlag_;

    private int boothCount_;
    /// <summary>
    /// 摊位数量
    /// </summary>
    public int BoothCount {
      get { return boothCount_; }
      set {
        boothCount_ = value;
        BoothCountFlag_ = true;
      }
    }

    public bool AppointCountFlag_;

    private int appointCount_;
    /// <summary>
    /// 预订物品数量
    /// </summary>
    public int AppointCount {
      get { return appointCount_; }
      set {
        appointCount_ = value;
        AppointCountFlag_ = true;
      }
    }

    public bool BeAppointCountFlag_;

    private int beAppointCount_;
    /// <summary>
    /// 被预约数量
    /// </summary>
    public int BeAppointCount {
      get { return beAppointCount_; }
      set {
        beAppointCount_ = value;
        BeAppointCountFlag_ = true;
      }
    }

    public bool CrossOpenFlag_;

    private int crossOpen_;
    /// <summary>
    /// 跨服开放
    /// </summary>
    public int CrossOpen {
      get { return crossOpen_; }
      set {
        crossOpen_ = value;
        CrossOpenFlag_ = true;
      }
    }

    public static pb::MessageParser<AckTradeHouseInfo> Parser { get { return _parser; } }
    private static readonly pb::MessageParser<AckTradeHouseInfo> _parser = new pb::MessageParser<AckTradeHouseInfo>(() => {
      return new AckTradeHouseInfo();
    });

    /// <summary>
    /// Goods use tag 10 (field 1, length-delimited), one entry per tag. The ID list uses tag 18
    /// (field 2, wire type 2), so the codec writes it packed: one tag, one length, then all the
    /// varints. For example, IDs {1, 300} are written as 18, 3, 1, 172, 2.
    /// </summary>
    private static readonly pb::FieldCodec<ProtoVO.PBTradeHouseGoodInfo> _repeated_goods_codec = pb::FieldCodec.ForMessage(10, ProtoVO.PBTradeHouseGoodInfo.Parser);
    private static readonly pb::FieldCodec<int> _repeated_collectUniqueIds_codec = pb::FieldCodec.ForInt32(18);
    public void WriteTo(pb::CodedOutputStream output) {
      if(GoodsFlag_) {
        goods_.WriteTo(output, _repeated_goods_codec);
      }
      if(CollectUniqueIdsFlag_) {
        collectUniqueIds_.WriteTo(output, _repeated_collectUniqueIds_codec);
      }
      if(BoothCountFlag_){
        output.WriteRawTag(24);
        output.WriteInt32(BoothCount);
      }
      if(AppointCountFlag_){
        output.WriteRawTag(32);
        output.WriteInt32(AppointCount);
      }
      if(BeAppointCountFlag_){
        output.WriteRawTag(40);
        output.WriteInt32(BeAppointCount);
      }
      if(CrossOpenFlag_){
        output.WriteRawTag(48);
        output.WriteInt32(CrossOpen);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if(GoodsFlag_) {
        size += goods_.CalculateSize(_repeated_goods_codec);
      }
      if(CollectUniqueIdsFlag_) {
        // For the packed list the size is the tag, the length prefix and the varints together; {1,
        // 300} gives 1 + 1 + 3 = 5.
        size += collectUniqueIds_.CalculateSize(_repeated_collectUniqueIds_codec);
      }
      if (BoothCountFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BoothCount);
      }
      if (AppointCountFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(AppointCount);
      }
      if (BeAppointCountFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BeAppointCount);
      }
      if (CrossOpenFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CrossOpen);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            goods_.AddEntriesFrom(input, _repeated_goods_codec);
            GoodsFlag_ = true;
            break;
          }
          // Both encodings of field 2 are accepted. Tag 18 is the packed form this class writes,
          // and tag 16 is one unpacked varint per tag; AddEntriesFrom tells them apart by the tag
          // and appends in either case.
          case 18:
          case 16: {
            collectUniqueIds_.AddEntriesFrom(input, _repeated_collectUniqueIds_codec);
            CollectUniqueIdsFlag_ = true;
            break;
          }
          case 24: {
            BoothCount = input.ReadInt32();
            BoothCountFlag_ = true;
            break;
          }
          case 32: {
            AppointCount = input.ReadInt32();
            AppointCountFlag_ = true;
            break;
          }
          case 40: {
            BeAppointCount = input.ReadInt32();
            BeAppointCountFlag_ = true;
            break;
          }
          case 48: {
            CrossOpen = input.ReadInt32();
            CrossOpenFlag_ = true;
            break;
          }
        }
      }
    }
  }
}

namespace ProtoVO {
  /// <summary>
  /// Request to list goods. It carries a trade type (field 1), the goods as KeyValueMap entries
  /// (field 2), Prices (field 3), a unique ID (field 4) and BeAppointPlayerId (field 5).
  /// </summary>
  public sealed class ReqTradeHouseOnshelf : pb::IMessage {
    public bool TradeTypeFlag_;

    private int tradeType_;
    /// <summary>
    /// 上架类型
    /// </summary>
    public int TradeType {
      get { return tradeType_; }
      set {
        tradeType_ = value;
        TradeTypeFlag_ = true;
      }
    }

    public bool GoodsFlag_;

    private readonly pbc::RepeatedField<global::ProtoVO.KeyValueMap> goods_ = new pbc::RepeatedField<global::ProtoVO.KeyValueMap>();
    /// <summary>
    /// 上架物品
    /// </summary>
    public pbc::RepeatedField<global::ProtoVO.KeyValueMap> Goods {
      get { 
        GoodsFlag_ = true;
        return goods_; 
      }
    }

    public bool PricesFlag_;

    private int prices_;
    /// <summary>
    /// 上架价格
    /// </summary>
    public int Prices {
      get { return prices_; }
      // Prices is a single int32 written at tag 24 (field 3).
      set {
        prices_ = value;
        PricesFlag_ = true;
      }
    }

    public bool UniqueIdFlag_;

    private int uniqueId_;
    /// <summary>
    /// 唯一ID
    /// </summary>
    public int UniqueId {
      get { return uniqueId_; }
      set {
        uniqueId_ = value;
        UniqueIdFlag_ = true;
      }
    }

    public bool BeAppointPlayerIdFlag_;

    private int beAppointPlayerId_;
    /// <summary>
    /// 被预约玩家ID
    /// </summary>
    public int BeAppointPlayerId {
      get { return beAppointPlayerId_; }
      set {
        beAppointPlayerId_ = value;
        BeAppointPlayerIdFlag_ = true;
      }
    }

    public static pb::MessageParser<ReqTradeHouseOnshelf> Parser { get { return _parser; } }
    private static readonly pb::MessageParser<ReqTradeHouseOnshelf> _parser = new pb::MessageParser<ReqTradeHouseOnshelf>(() => {
      return new ReqTradeHouseOnshelf();
    });

    /// <summary>
    /// Tag 18 is field 2, length-delimited; each goods entry gets its own tag and length.
    /// </summary>
    private static readonly pb::FieldCodec<ProtoVO.KeyValueMap> _repeated_goods_codec = pb::FieldCodec.ForMessage(18, ProtoVO.KeyValueMap.Parser);
    public void WriteTo(pb::CodedOutputStream output) {
      if(TradeTypeFlag_){
        output.WriteRawTag(8);
        output.WriteInt32(TradeType);
      }
      if(GoodsFlag_) {
        goods_.WriteTo(output, _repeated_goods_codec);
      }
      if(PricesFlag_){
        output.WriteRawTag(24);
        output.WriteInt32(Prices);
      }
      if(UniqueIdFlag_){
        output.WriteRawTag(32);
        output.WriteInt32(UniqueId);
      }
      if(BeAppointPlayerIdFlag_){
        output.WriteRawTag(40);
        output.WriteInt32(BeAppointPlayerId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (TradeTypeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TradeType);
      }
      if(GoodsFlag_) {
        size += goods_.CalculateSize(_repeated_goods_codec);
      }
      if (PricesFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Prices);
      }
      if (UniqueIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UniqueId);
      }
      if (BeAppointPlayerIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BeAppointPlayerId);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            // A second occurrence of tag 8 overwrites TradeType, while goods entries accumulate
            // across occurrences of tag 18.
            TradeType = input.ReadInt32();
            TradeTypeFlag_ = true;
            break;
          }
          case 18: {
            goods_.AddEntriesFrom(input, _repeated_goods_codec);
            GoodsFlag_ = true;
            break;
          }
          case 24: {
            Prices = input.ReadInt32();
            PricesFlag_ = true;
            break;
          }
          case 32: {
            UniqueId = input.ReadInt32();
            UniqueIdFlag_ = true;
            break;
          }
          case 40: {
            BeAppointPlayerId = input.ReadInt32();
            BeAppointPlayerIdFlag_ = true;
            break;
          }
        }
      }
    }
  }
  /// <summary>
  /// Reply holding one nested PBTradeHouseGoodInfo at field 1 (tag 10).
  /// </summary>
  public sealed class AckTradeHouseOnshelf : pb::IMessage {
    public bool TradeInfoFlag_;

    private global::ProtoVO.PBTradeHouseGoodInfo tradeInfo_;
    /// <summary>
    /// 返回的最新数据
    /// </summary>
    public global::ProtoVO.PBTradeHouseGoodInfo TradeInfo {
      get { return tradeInfo_; }
      set {
        tradeInfo_ = value;
        TradeInfoFlag_ = true;
      }
    }

    public static pb::MessageParser<AckTradeHouseOnshelf> Parser { get { return _parser; } }
    private static readonly pb::MessageParser<AckTradeHouseOnshelf> _parser = new pb::MessageParser<AckTradeHouseOnshelf>(() => {
      return new AckTradeHouseOnshelf();
    });

    public void WriteTo(pb::CodedOutputStream output) {
      if(TradeInfoFlag_){
        // A nested message is written as tag 10, then its length taken from its own CalculateSize,
        // then its bytes. This is why the nested type's size and write logic must agree.
        output.WriteRawTag(10);
        output.WriteMessage(TradeInfo);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (TradeInfoFlag_) {
        // ComputeMessageSize adds the length-prefix varint to the nested size; a 200-byte good
        // info costs 1 + 2 + 200 = 203 bytes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TradeInfo);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // The nested object is created the first time tag 10 appears and reused afterwards. A
            // repeated tag 10 therefore merges into the same PBTradeHouseGoodInfo, as does any
            // instance assigned before parsing.
            if (tradeInfo_ == null) {
              tradeInfo_ = new global::ProtoVO.PBTradeHouseGoodInfo();
            }
            // ReadMessage limits reading to the length prefix, so the nested MergeFrom loop stops
            // at the end of this submessage.
            input.ReadMessage(tradeInfo_);
            TradeInfoFlag_ = true;
            break;
          }
        }
      }
    }
  }
}

namespace ProtoVO {
  /// <summary>
  /// Request that names one listing by its unique ID in field 1.
  /// </summary>
  public sealed class ReqTradeHouseOffshelf : pb::IMessage {
    public bool UniqueIdFlag_;

    private int uniqueId_;
    /// <summary>
    /// 唯一ID
    /// </summary>
    public int UniqueId {
      get { return uniqueId_; }
      set {
        uniqueId_ = value;
        UniqueIdFlag_ = true;
      }
    }

    public static pb::MessageParser<ReqTradeHouseOffshelf> Parser { get { return _parser; } }
    private static readonly pb::MessageParser<ReqTradeHouseOffshelf> _parser = new pb::MessageParser<ReqTradeHouseOffshelf>(() => {
      return new ReqTradeHouseOffshelf();
    });

    public void WriteTo(pb::CodedOutputStream output) {
      if(UniqueIdFlag_){
        output.WriteRawTag(8);
        output.WriteInt32(UniqueId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (UniqueIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UniqueId);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Only tag 8 is recognized. Field 1 arriving with any other wire type reaches the
          // default branch and is skipped.
          case 8: {
            UniqueId = input.ReadInt32();
            UniqueIdFlag_ = true;
            break;
          }
        }
      }
    }
  }
  /// <summary>
  /// Reply with the unique ID (field 1) and RemainTime (field 2), both int32 varints.
  /// </summary>
  public sealed class AckTradeHouseOffshelf : pb::IMessage {
    public bool UniqueIdFlag_;

    private int uniqueId_;
    /// <summary>
    /// 唯一ID
    /// </summary>
    public int UniqueId {
      get { return uniqueId_; }
      set {
        uniqueId_ = value;
        UniqueIdFlag_ = true;
      }
    }

    public bool RemainTimeFlag_;

    private int remainTime_;
    /// <summary>
    /// 剩余时间
    /// </summary>
    public int RemainTime {
      get { return remainTime_; }
      set {
        remainTime_ = value;
        RemainTimeFlag_ = true;
      }
    }

    public static pb::MessageParser<AckTradeHouseOffshelf> Parser { get { return _parser; } }
    private static readonly pb::MessageParser<AckTradeHouseOffshelf> _parser = new pb::MessageParser<AckTradeHouseOffshelf>(() => {
      return new AckTradeHouseOffshelf();
    });

    public void WriteTo(pb::CodedOutputStream output) {
      if(UniqueIdFlag_){
        output.WriteRawTag(8);
        output.WriteInt32(UniqueId);
      }
      // RemainTime is int32, unlike the sale record's int64 Time; a negative value costs 10 varint
      // bytes plus the tag.
      if(RemainTimeFlag_){
        output.WriteRawTag(16);
        output.WriteInt32(RemainTime);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (UniqueIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UniqueId);
      }
      if (RemainTimeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RemainTime);
      }
      return size;
    }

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
            RemainTime = input.ReadInt32();
            RemainTimeFlag_ = true;
            break;
          }
        }
      }
    }
  }
}

namespace ProtoVO {
  /// <summary>
  /// Request with a unique ID (field 1) and a ServerId (field 2).
  /// </summary>
  public sealed class ReqTradeHousePreOrder : pb::IMessage {
    public bool UniqueIdFlag_;

    private int uniqueId_;
    /// <summary>
    /// 唯一ID
    /// </summary>
    public int UniqueId {
      get { return uniqueId_; }
      set {
        uniqueId_ = value;
        UniqueIdFlag_ = true;
      }
    }

    public bool ServerIdFlag_;

    private int serverId_;
    /// <summary>
    /// 跨区物品预订
    /// </summary>
    public int ServerId {
      get { return serverId_; }
      set {
        serverId_ = value;
        ServerIdFlag_ = true;
      }
    }

    public static pb::MessageParser<ReqTradeHousePreOrder> Parser { get { return _parser; } }
    private static readonly pb::MessageParser<ReqTradeHousePreOrder> _parser = new pb::MessageParser<ReqTradeHousePreOrder>(() => {
      return new ReqTradeHousePreOrder();
    });

    public void WriteTo(pb::CodedOutputStream output) {
      if(UniqueIdFlag_){
        output.WriteRawTag(8);
        output.WriteInt32(UniqueId);
      }
      // ServerId is sent only once assigned, and an explicit 0 is still written, as the two bytes
      // 16, 0.
      if(ServerIdFlag_){
        output.WriteRawTag(16);
        output.WriteInt32(ServerId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (UniqueIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UniqueId);
      }
      if (ServerIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ServerId);
      }
      return size;
    }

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
            ServerId = input.ReadInt32();
            ServerIdFlag_ = true;
            break;
          }
        }
      }
    }
  }
  /// <summary>
  /// Has the same shape as AckTradeHouseOnshelf: one nested PBTradeHouseGoodInfo at tag 10, created
  /// lazily and merged into on read.
  /// </summary>
  public sealed class AckTradeHousePreOrder : pb::IMessage {
    public bool GoodInfoFlag_;

    private global::ProtoVO.PBTradeHouseGoodInfo goodInfo_;
    /// <summary>
    /// 返回最新的物品预约信息
    /// </summary>
    public global::ProtoVO.PBTradeHouseGoodInfo GoodInfo {
      get { return goodInfo_; }
      set {
        goodInfo_ = value;
        GoodInfoFlag_ = true;
      }
    }

    public static pb::MessageParser<AckTradeHousePreOrder> Parser { get { return _parser; } }
    private static readonly pb::MessageParser<AckTradeHousePreOrder> _parser = new pb::MessageParser<AckTradeHousePreOrder>(() => {
      return new AckTradeHousePreOrder();
    });

    public void WriteTo(pb::CodedOutputStream output) {
      if(GoodInfoFlag_){
        output.WriteRawTag(10);
        output.WriteMessage(GoodInfo);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (GoodInfoFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GoodInfo);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // Reuses an existing goodInfo_, so repeated occurrences or a preset value are merged
            // into rather than replaced.
            if (goodInfo_ == null) {
              goodInfo_ = new global::ProtoVO.PBTradeHouseGoodInfo();
            }
            input.ReadMessage(goodInfo_);
            GoodInfoFlag_ = true;
            break;
          }
        }
      }
    }
  }
}
