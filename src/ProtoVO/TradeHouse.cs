/*
 * Defines hand-written protobuf messages for trade-house requests and replies and for tribe role
 * lookups, each working directly against Google.Protobuf's coded streams. Every field pairs with a
 * public bool presence flag, and these flags, not the field values, decide what gets serialized.
 * Scalar and nested-message setters raise the flag, and repeated-field getters raise it on any
 * access. WriteTo and CalculateSize walk the same flagged fields in the same order, so the two
 * must change together. MergeFrom reads tags until ReadTag returns 0, sets values and flags, and
 * skips any tag it does not recognise.
 */
namespace ProtoVO {

  /// <summary>拍卖总货架</summary>
  public sealed class ReqTradeHouseCollect : Google.Protobuf.IMessage {
    /// <summary>
    /// Presence flag for UniqueId, raised by the setter and by MergeFrom. A flagged 0 is still
    /// written. Because the flag is public, clearing it drops field 1 from the output while the
    /// value stays in place.
    /// </summary>
    public bool UniqueIdFlag_;
    private int uniqueId_;
    public int UniqueId {
      get { return uniqueId_; }
      set {
        uniqueId_ = value;
        UniqueIdFlag_ = true;
      }
    }

    public bool ServerIdFlag_;
    private int serverId_;
    public int ServerId {
      get { return serverId_; }
      set {
        serverId_ = value;
        ServerIdFlag_ = true;
      }
    }
    /// <summary>
    /// The shared static parser's factory builds a new ReqTradeHouseCollect for each parse, so
    /// parsed messages never share field state.
    /// </summary>
    public static Google.Protobuf.MessageParser<ReqTradeHouseCollect> Parser { get { return _parser; } }

    /// <summary>
    /// Tag 8 is field 1 with varint wire type ((1 &lt;&lt; 3) | 0), and 16 is field 2. These
    /// numbers must match the case labels in MergeFrom and the field order in CalculateSize.
    /// </summary>
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (UniqueIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(UniqueId);
      }
      if (ServerIdFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(ServerId);
      }
    }

    /// <summary>
    /// Each flagged field costs one tag byte, since field numbers below 16 fit in one byte, plus
    /// its varint. Example: UniqueId = 300 needs 2 varint bytes, so 3 in all, and ServerId = 5
    /// needs 1, so 2, giving a total of 5. A negative int32 is sign-extended and always takes 10
    /// varint bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (UniqueIdFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(UniqueId);
      }
      if (ServerIdFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ServerId);
      }
      return size;
    }

    /// <summary>
    /// A later occurrence of a field overwrites an earlier one. Fields absent from the input keep
    /// their current value and flag, so merging into a reused instance leaves old data in place.
    /// </summary>
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unknown field numbers, and known numbers arriving with another wire type, fall here
          // and are discarded. They do not survive a parse followed by a write.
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
    static readonly Google.Protobuf.MessageParser<ReqTradeHouseCollect> _parser = new Google.Protobuf.MessageParser<ReqTradeHouseCollect>(() => new ReqTradeHouseCollect());
  }

  /// <summary>更新一条交易信息</summary>
  public sealed class AckTradeHouseCollect : Google.Protobuf.IMessage {
    /// <summary>
    /// Raised by the GoodInfo setter even when null is assigned.
    /// </summary>
    public bool GoodInfoFlag_;
    private PBTradeHouseGoodInfo goodInfo_;
    public PBTradeHouseGoodInfo GoodInfo {
      get { return goodInfo_; }
      set {
        goodInfo_ = value;
        GoodInfoFlag_ = true;
      }
    }
    public static Google.Protobuf.MessageParser<AckTradeHouseCollect> Parser { get { return _parser; } }

    /// <summary>
    /// Tag 10 is field 1 with length-delimited wire type. WriteMessage emits the nested message's
    /// byte length as a varint, then its bytes.
    /// </summary>
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (GoodInfoFlag_) {
        output.WriteRawTag(10);
        output.WriteMessage(GoodInfo);
      }
    }

    /// <summary>
    /// ComputeMessageSize counts the nested body plus its length prefix. Example: a 20-byte
    /// PBTradeHouseGoodInfo gives 1 + 20 = 21, plus the tag byte, for 22.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (GoodInfoFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(GoodInfo);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // An existing goodInfo_ is reused rather than replaced, so incoming fields merge into
            // it. Anything the bytes omit survives, and an object assigned earlier through
            // GoodInfo is mutated in place.
            if (goodInfo_ == null) {
              goodInfo_ = new PBTradeHouseGoodInfo();
            }
            input.ReadMessage(goodInfo_);
            GoodInfoFlag_ = true;
            break;
          }
        }
      }
    }
    static readonly Google.Protobuf.MessageParser<AckTradeHouseCollect> _parser = new Google.Protobuf.MessageParser<AckTradeHouseCollect>(() => new AckTradeHouseCollect());
  }

  /// <summary>拍卖购买，这边直接操作，不用走审核 </summary>
  public sealed class ReqTradeHouseBuy : Google.Protobuf.IMessage {
    /// <summary>
    /// Presence flag for UniqueId (field 1, tag 8).
    /// </summary>
    public bool UniqueIdFlag_;
    private int uniqueId_;
    public int UniqueId {
      get { return uniqueId_; }
      set {
        uniqueId_ = value;
        UniqueIdFlag_ = true;
      }
    }

    /// <summary>
    /// Presence flag for Count (field 2, tag 16). Count travels as a plain int32 varint with no
    /// range check here.
    /// </summary>
    public bool CountFlag_;
    private int count_;
    public int Count {
      get { return count_; }
      set {
        count_ = value;
        CountFlag_ = true;
      }
    }

    public bool ServerIdFlag_;
    private int serverId_;
    public int ServerId {
      get { return serverId_; }
      set {
        serverId_ = value;
        ServerIdFlag_ = true;
      }
    }
    public static Google.Protobuf.MessageParser<ReqTradeHouseBuy> Parser { get { return _parser; } }

    /// <summary>
    /// Fields 1, 2 and 3 use varint tags 8, 16 and 24, written in that order.
    /// </summary>
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (UniqueIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(UniqueId);
      }
      if (CountFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Count);
      }
      if (ServerIdFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(ServerId);
      }
    }

    /// <summary>
    /// Example: UniqueId = 7, Count = 1 and ServerId = 2 each take 1 tag byte + 1 varint byte, for
    /// 6 bytes in total. A Count of 200 would add one more byte.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (UniqueIdFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(UniqueId);
      }
      if (CountFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Count);
      }
      if (ServerIdFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ServerId);
      }
      return size;
    }

    /// <summary>
    /// Each case assigns through the property setter, which also raises that field's flag.
    /// </summary>
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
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
            Count = input.ReadInt32();
            CountFlag_ = true;
            break;
          }
          case 24: {
            ServerId = input.ReadInt32();
            ServerIdFlag_ = true;
            break;
          }
        }
      }
    }
    static readonly Google.Protobuf.MessageParser<ReqTradeHouseBuy> _parser = new Google.Protobuf.MessageParser<ReqTradeHouseBuy>(() => new ReqTradeHouseBuy());
  }

  /// <summary>一条交易信息</summary>
  public sealed class AckTradeHouseBuy : Google.Protobuf.IMessage {
    /// <summary>
    /// Same single nested field 1 layout as AckTradeHouseCollect, so the bytes of one parse as the
    /// other.
    /// </summary>
    public bool GoodInfoFlag_;
    private PBTradeHouseGoodInfo goodInfo_;
    public PBTradeHouseGoodInfo GoodInfo {
      get { return goodInfo_; }
      set {
        goodInfo_ = value;
        GoodInfoFlag_ = true;
      }
    }
    public static Google.Protobuf.MessageParser<AckTradeHouseBuy> Parser { get { return _parser; } }

    /// <summary>
    /// Writes nothing when GoodInfoFlag_ is false, leaving an empty 0-byte message.
    /// </summary>
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (GoodInfoFlag_) {
        output.WriteRawTag(10);
        output.WriteMessage(GoodInfo);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (GoodInfoFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(GoodInfo);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // Reuses an existing goodInfo_, so a second field 1 in the stream merges into the
            // first rather than replacing it.
            if (goodInfo_ == null) {
              goodInfo_ = new PBTradeHouseGoodInfo();
            }
            input.ReadMessage(goodInfo_);
            GoodInfoFlag_ = true;
            break;
          }
        }
      }
    }
    static readonly Google.Protobuf.MessageParser<AckTradeHouseBuy> _parser = new Google.Protobuf.MessageParser<AckTradeHouseBuy>(() => new AckTradeHouseBuy());
  }

  /// <summary>交易记录</summary>
  public sealed class ReqTradeHouseRecord : Google.Protobuf.IMessage {
    /// <summary>
    /// ReqTradeHouseRecord has no fields. It always serializes to 0 bytes, and only its type
    /// identifies the request.
    /// </summary>
    public static Google.Protobuf.MessageParser<ReqTradeHouseRecord> Parser { get { return _parser; } }

    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    /// <summary>
    /// Every tag is skipped, so any well-formed input parses to the same empty message.
    /// </summary>
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
        }
      }
    }
    static readonly Google.Protobuf.MessageParser<ReqTradeHouseRecord> _parser = new Google.Protobuf.MessageParser<ReqTradeHouseRecord>(() => new ReqTradeHouseRecord());
  }

  /// <summary>
  /// Reply holding two repeated lists of records: buy records as field 1 (tag 10) and sale records
  /// as field 2 (tag 18).
  /// </summary>
  public sealed class AckTradeHouseRecord : Google.Protobuf.IMessage {
    /// <summary>
    /// Raised by any access to BuyRecord, even a read of Count. An empty list writes no bytes
    /// anyway, so the flag only affects output once the list has entries.
    /// </summary>
    public bool BuyRecordFlag_;
    private readonly Google.Protobuf.Collections.RepeatedField<PBTradeHouseBuyRecord> buyRecord_ = new Google.Protobuf.Collections.RepeatedField<PBTradeHouseBuyRecord>();
    /// <summary>
    /// There is no setter, because the list instance is readonly. Callers fill it through Add or
    /// AddRange on the returned list.
    /// </summary>
    public Google.Protobuf.Collections.RepeatedField<PBTradeHouseBuyRecord> BuyRecord {
      get {BuyRecordFlag_ = true; return buyRecord_;}
    }

    public bool SaleRecordFlag_;
    private readonly Google.Protobuf.Collections.RepeatedField<PBTradeHouseSaleRecord> saleRecord_ = new Google.Protobuf.Collections.RepeatedField<PBTradeHouseSaleRecord>();
    public Google.Protobuf.Collections.RepeatedField<PBTradeHouseSaleRecord> SaleRecord {
      get {SaleRecordFlag_ = true; return saleRecord_;}
    }
    public static Google.Protobuf.MessageParser<AckTradeHouseRecord> Parser { get { return _parser; } }

    /// <summary>
    /// Each element is written as its own tag 10, length prefix and body through the codec. All buy
    /// records come before all sale records.
    /// </summary>
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (BuyRecordFlag_) {
        buyRecord_.WriteTo(output, _repeated_buyRecord_codec);
      }
      if (SaleRecordFlag_) {
        saleRecord_.WriteTo(output, _repeated_saleRecord_codec);
      }
    }

    /// <summary>
    /// RepeatedField sums tag, length prefix and body for each element. Example: 3 buy records of
    /// 12 bytes each give 3 × (1 + 1 + 12) = 42.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (BuyRecordFlag_) {
        size += buyRecord_.CalculateSize(_repeated_buyRecord_codec);
      }
      if (SaleRecordFlag_) {
        size += saleRecord_.CalculateSize(_repeated_saleRecord_codec);
      }
      return size;
    }

    /// <summary>
    /// AddEntriesFrom appends one element per tag occurrence and never clears the list, so merging
    /// the same bytes twice doubles the entries.
    /// </summary>
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            buyRecord_.AddEntriesFrom(input, _repeated_buyRecord_codec);
            BuyRecordFlag_ = true;
            break;
          }
          case 18: {
            saleRecord_.AddEntriesFrom(input, _repeated_saleRecord_codec);
            SaleRecordFlag_ = true;
            break;
          }
        }
      }
    }
    static readonly Google.Protobuf.MessageParser<AckTradeHouseRecord> _parser = new Google.Protobuf.MessageParser<AckTradeHouseRecord>(() => new AckTradeHouseRecord());
    /// <summary>
    /// The codec's tag must equal both the case label in MergeFrom and the tag used on write. Its
    /// parser builds each element.
    /// </summary>
    static readonly Google.Protobuf.FieldCodec<PBTradeHouseBuyRecord> _repeated_buyRecord_codec = Google.Protobuf.FieldCodec.ForMessage(10, PBTradeHouseBuyRecord.Parser);
    static readonly Google.Protobuf.FieldCodec<PBTradeHouseSaleRecord> _repeated_saleRecord_codec = Google.Protobuf.FieldCodec.ForMessage(18, PBTradeHouseSaleRecord.Parser);
  }

  /// <summary>增加摊位</summary>
  public sealed class ReqAddTradeHouseBooth : Google.Protobuf.IMessage {
    /// <summary>
    /// No fields, so it always serializes to 0 bytes.
    /// </summary>
    public static Google.Protobuf.MessageParser<ReqAddTradeHouseBooth> Parser { get { return _parser; } }

    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    /// <summary>
    /// Every tag is skipped, so any well-formed input parses to the same empty message.
    /// </summary>
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
        }
      }
    }
    static readonly Google.Protobuf.MessageParser<ReqAddTradeHouseBooth> _parser = new Google.Protobuf.MessageParser<ReqAddTradeHouseBooth>(() => new ReqAddTradeHouseBooth());
  }

  /// <summary>
  /// Reply carrying a single int32 BoothCount as field 1.
  /// </summary>
  public sealed class AckTradeHouseBooth : Google.Protobuf.IMessage {
    public bool BoothCountFlag_;
    private int boothCount_;
    public int BoothCount {
      get { return boothCount_; }
      set {
        boothCount_ = value;
        BoothCountFlag_ = true;
      }
    }
    public static Google.Protobuf.MessageParser<AckTradeHouseBooth> Parser { get { return _parser; } }

    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (BoothCountFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(BoothCount);
      }
    }

    /// <summary>
    /// Example: a flagged BoothCount of 0 still costs 2 bytes (tag 8 + varint 0), while an
    /// unflagged one costs 0.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (BoothCountFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(BoothCount);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            BoothCount = input.ReadInt32();
            BoothCountFlag_ = true;
            break;
          }
        }
      }
    }
    static readonly Google.Protobuf.MessageParser<AckTradeHouseBooth> _parser = new Google.Protobuf.MessageParser<AckTradeHouseBooth>(() => new AckTradeHouseBooth());
  }

  /// <summary>取消挂单</summary>
  public sealed class ReqTradeHouseCancelOrder : Google.Protobuf.IMessage {
    /// <summary>
    /// Uses the same field 1 and field 2 int32 layout as ReqTradeHouseCollect, so the two are
    /// byte-for-byte interchangeable on the wire.
    /// </summary>
    public bool UniqueIdFlag_;
    private int uniqueId_;
    public int UniqueId {
      get { return uniqueId_; }
      set {
        uniqueId_ = value;
        UniqueIdFlag_ = true;
      }
    }

    public bool ServerIdFlag_;
    private int serverId_;
    public int ServerId {
      get { return serverId_; }
      set {
        serverId_ = value;
        ServerIdFlag_ = true;
      }
    }
    public static Google.Protobuf.MessageParser<ReqTradeHouseCancelOrder> Parser { get { return _parser; } }

    /// <summary>
    /// UniqueId is written first with tag 8, then ServerId with tag 16, each only when its flag is
    /// raised.
    /// </summary>
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (UniqueIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(UniqueId);
      }
      if (ServerIdFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(ServerId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (UniqueIdFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(UniqueId);
      }
      if (ServerIdFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ServerId);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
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
    static readonly Google.Protobuf.MessageParser<ReqTradeHouseCancelOrder> _parser = new Google.Protobuf.MessageParser<ReqTradeHouseCancelOrder>(() => new ReqTradeHouseCancelOrder());
  }

  /// <summary>
  /// Reply with a single nested PBTradeHouseGoodInfo as field 1, laid out the same as the collect
  /// and buy replies.
  /// </summary>
  public sealed class AckTradeHouseCancelOrder : Google.Protobuf.IMessage {
    public bool GoodInfoFlag_;
    private PBTradeHouseGoodInfo goodInfo_;
    public PBTradeHouseGoodInfo GoodInfo {
      get { return goodInfo_; }
      set {
        goodInfo_ = value;
        GoodInfoFlag_ = true;
      }
    }
    public static Google.Protobuf.MessageParser<AckTradeHouseCancelOrder> Parser { get { return _parser; } }

    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (GoodInfoFlag_) {
        output.WriteRawTag(10);
        output.WriteMessage(GoodInfo);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (GoodInfoFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(GoodInfo);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // Merges into an existing goodInfo_ instead of allocating a new one.
            if (goodInfo_ == null) {
              goodInfo_ = new PBTradeHouseGoodInfo();
            }
            input.ReadMessage(goodInfo_);
            GoodInfoFlag_ = true;
            break;
          }
        }
      }
    }
    static readonly Google.Protobuf.MessageParser<AckTradeHouseCancelOrder> _parser = new Google.Protobuf.MessageParser<AckTradeHouseCancelOrder>(() => new AckTradeHouseCancelOrder());
  }

  /// <summary>阅览挂单</summary>
  public sealed class ReqTradeHouseAuditList : Google.Protobuf.IMessage {
    /// <summary>
    /// No fields, so it always serializes to 0 bytes.
    /// </summary>
    public static Google.Protobuf.MessageParser<ReqTradeHouseAuditList> Parser { get { return _parser; } }

    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    /// <summary>
    /// Every tag is skipped, so any well-formed input parses to the same empty message.
    /// </summary>
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
        }
      }
    }
    static readonly Google.Protobuf.MessageParser<ReqTradeHouseAuditList> _parser = new Google.Protobuf.MessageParser<ReqTradeHouseAuditList>(() => new ReqTradeHouseAuditList());
  }

  /// <summary>
  /// Both lists hold PBTradeHouseGoodInfo. Only the field number tells them apart: sale goods are
  /// field 1 (tag 10) and buy goods field 2 (tag 18).
  /// </summary>
  public sealed class AckTradeHouseAuditList : Google.Protobuf.IMessage {
    public bool SaleGoodsFlag_;
    private readonly Google.Protobuf.Collections.RepeatedField<PBTradeHouseGoodInfo> saleGoods_ = new Google.Protobuf.Collections.RepeatedField<PBTradeHouseGoodInfo>();
    public Google.Protobuf.Collections.RepeatedField<PBTradeHouseGoodInfo> SaleGoods {
      // Any access raises the flag, even a read. An empty list still contributes no bytes.
      get {SaleGoodsFlag_ = true; return saleGoods_;}
    }

    public bool BuyGoodsFlag_;
    private readonly Google.Protobuf.Collections.RepeatedField<PBTradeHouseGoodInfo> buyGoods_ = new Google.Protobuf.Collections.RepeatedField<PBTradeHouseGoodInfo>();
    public Google.Protobuf.Collections.RepeatedField<PBTradeHouseGoodInfo> BuyGoods {
      get {BuyGoodsFlag_ = true; return buyGoods_;}
    }
    public static Google.Protobuf.MessageParser<AckTradeHouseAuditList> Parser { get { return _parser; } }

    /// <summary>
    /// All sale entries are written before all buy entries, and each element carries its own tag
    /// and length prefix.
    /// </summary>
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (SaleGoodsFlag_) {
        saleGoods_.WriteTo(output, _repeated_saleGoods_codec);
      }
      if (BuyGoodsFlag_) {
        buyGoods_.WriteTo(output, _repeated_buyGoods_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (SaleGoodsFlag_) {
        size += saleGoods_.CalculateSize(_repeated_saleGoods_codec);
      }
      if (BuyGoodsFlag_) {
        size += buyGoods_.CalculateSize(_repeated_buyGoods_codec);
      }
      return size;
    }

    /// <summary>
    /// Entries are appended to the existing lists. Call Clear first to replace earlier contents.
    /// </summary>
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            saleGoods_.AddEntriesFrom(input, _repeated_saleGoods_codec);
            SaleGoodsFlag_ = true;
            break;
          }
          case 18: {
            buyGoods_.AddEntriesFrom(input, _repeated_buyGoods_codec);
            BuyGoodsFlag_ = true;
            break;
          }
        }
      }
    }
    static readonly Google.Protobuf.MessageParser<AckTradeHouseAuditList> _parser = new Google.Protobuf.MessageParser<AckTradeHouseAuditList>(() => new AckTradeHouseAuditList());
    /// <summary>
    /// The tags 10 and 18 in these codecs must match the MergeFrom case labels. Swapping them would
    /// exchange the two lists on the wire.
    /// </summary>
    static readonly Google.Protobuf.FieldCodec<PBTradeHouseGoodInfo> _repeated_saleGoods_codec = Google.Protobuf.FieldCodec.ForMessage(10, PBTradeHouseGoodInfo.Parser);
    static readonly Google.Protobuf.FieldCodec<PBTradeHouseGoodInfo> _repeated_buyGoods_codec = Google.Protobuf.FieldCodec.ForMessage(18, PBTradeHouseGoodInfo.Parser);
  }

  /// <summary>查看其他玩家的角色信息</summary>
  public sealed class ReqTradeHouseOtherPlayerInfo : Google.Protobuf.IMessage {
    /// <summary>
    /// Presence flag for ServerId (field 1, tag 8).
    /// </summary>
    public bool ServerIdFlag_;
    private int serverId_;
    public int ServerId {
      get { return serverId_; }
      set {
        serverId_ = value;
        ServerIdFlag_ = true;
      }
    }

    public bool KeyFlag_;
    /// <summary>
    /// Defaults to "" so the getter never returns null. The setter passes the value through
    /// CheckNotNull, which throws ArgumentNullException on null.
    /// </summary>
    private string key_ = "";
    public string Key {
      get { return key_; }
      set {
        key_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
        KeyFlag_ = true;
      }
    }
    public static Google.Protobuf.MessageParser<ReqTradeHouseOtherPlayerInfo> Parser { get { return _parser; } }

    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (ServerIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(ServerId);
      }
      if (KeyFlag_) {
        // Tag 18 is field 2, length-delimited. WriteString emits the UTF-8 byte length, then the
        // bytes.
        output.WriteRawTag(18);
        output.WriteString(Key);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ServerIdFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ServerId);
      }
      if (KeyFlag_) {
        // ComputeStringSize counts the length prefix plus the UTF-8 bytes. Example: "abc" gives 1
        // + 3 = 4, plus the tag, for 5. An explicitly set "" still costs 2 bytes, while an unset
        // Key costs 0.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Key);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            ServerId = input.ReadInt32();
            ServerIdFlag_ = true;
            break;
          }
          case 18: {
            // ReadString decodes UTF-8 and assigns through the setter, which raises KeyFlag_.
            Key = input.ReadString();
            KeyFlag_ = true;
            break;
          }
        }
      }
    }
    static readonly Google.Protobuf.MessageParser<ReqTradeHouseOtherPlayerInfo> _parser = new Google.Protobuf.MessageParser<ReqTradeHouseOtherPlayerInfo>(() => new ReqTradeHouseOtherPlayerInfo());
  }

  /// <summary>
  /// Reply carrying one nested PBSimplePlayerInfo as field 1.
  /// </summary>
  public sealed class AckTradeHouseOtherPlayerInfo : Google.Protobuf.IMessage {
    public bool PlayerFlag_;
    private PBSimplePlayerInfo player_;
    public PBSimplePlayerInfo Player {
      get { return player_; }
      set {
        player_ = value;
        PlayerFlag_ = true;
      }
    }
    public static Google.Protobuf.MessageParser<AckTradeHouseOtherPlayerInfo> Parser { get { return _parser; } }

    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (PlayerFlag_) {
        output.WriteRawTag(10);
        output.WriteMessage(Player);
      }
    }

    /// <summary>
    /// Costs one tag byte plus the nested message size and its length prefix, or 0 when Player is
    /// not flagged.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (PlayerFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(Player);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // Merges into an existing player_ when one is present, so a previously assigned object
            // is updated in place.
            if (player_ == null) {
              player_ = new PBSimplePlayerInfo();
            }
            input.ReadMessage(player_);
            PlayerFlag_ = true;
            break;
          }
        }
      }
    }
    static readonly Google.Protobuf.MessageParser<AckTradeHouseOtherPlayerInfo> _parser = new Google.Protobuf.MessageParser<AckTradeHouseOtherPlayerInfo>(() => new AckTradeHouseOtherPlayerInfo());
  }

  /// <summary>
  /// Holds a nested PBSimplePlayerInfo as field 1 (tag 10) and three int32 fields: Point as field 2
  /// (tag 16), Flag as field 3 (tag 24) and WinCount as field 4 (tag 32).
  /// </summary>
  public sealed class PBTribeRoleInfo : Google.Protobuf.IMessage {
    public bool RoleFlag_;
    private PBSimplePlayerInfo role_;
    public PBSimplePlayerInfo Role {
      get { return role_; }
      set {
        role_ = value;
        RoleFlag_ = true;
      }
    }

    public bool PointFlag_;
    private int point_;
    public int Point {
      get { return point_; }
      set {
        point_ = value;
        PointFlag_ = true;
      }
    }

    /// <summary>
    /// Presence flag for Flag. It is raised by the setter and by MergeFrom, like the others.
    /// </summary>
    public bool FlagFlag_;
    private int flag_;
    public int Flag {
      get { return flag_; }
      set {
        flag_ = value;
        FlagFlag_ = true;
      }
    }

    public bool WinCountFlag_;
    private int winCount_;
    public int WinCount {
      get { return winCount_; }
      set {
        winCount_ = value;
        WinCountFlag_ = true;
      }
    }
    public static Google.Protobuf.MessageParser<PBTribeRoleInfo> Parser { get { return _parser; } }

    /// <summary>
    /// Fields are written in field-number order, 1 to 4, each only if its flag is raised.
    /// </summary>
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (RoleFlag_) {
        output.WriteRawTag(10);
        output.WriteMessage(Role);
      }
      if (PointFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Point);
      }
      if (FlagFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(Flag);
      }
      if (WinCountFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(WinCount);
      }
    }

    /// <summary>
    /// Example: a 10-byte Role gives 1 + 1 + 10 = 12. Point = 150 adds 1 + 2 = 3, Flag = 1 adds 2
    /// and WinCount = 0 (flagged) adds 2, for 19 in all.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (RoleFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(Role);
      }
      if (PointFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Point);
      }
      if (FlagFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Flag);
      }
      if (WinCountFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(WinCount);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // Reuses an existing role_, so the nested fields merge rather than replace.
            if (role_ == null) {
              role_ = new PBSimplePlayerInfo();
            }
            input.ReadMessage(role_);
            RoleFlag_ = true;
            break;
          }
          case 16: {
            Point = input.ReadInt32();
            PointFlag_ = true;
            break;
          }
          case 24: {
            Flag = input.ReadInt32();
            FlagFlag_ = true;
            break;
          }
          case 32: {
            WinCount = input.ReadInt32();
            WinCountFlag_ = true;
            break;
          }
        }
      }
    }
    static readonly Google.Protobuf.MessageParser<PBTribeRoleInfo> _parser = new Google.Protobuf.MessageParser<PBTribeRoleInfo>(() => new PBTribeRoleInfo());
  }

  /// <summary>查看图腾里的角色信息</summary>
  public sealed class ReqTribeRoleInfo : Google.Protobuf.IMessage {
    /// <summary>
    /// Presence flag for PlayerId (field 1, tag 8).
    /// </summary>
    public bool PlayerIdFlag_;
    private int playerId_;
    public int PlayerId {
      get { return playerId_; }
      set {
        playerId_ = value;
        PlayerIdFlag_ = true;
      }
    }

    public bool ServerIdFlag_;
    private int serverId_;
    public int ServerId {
      get { return serverId_; }
      set {
        serverId_ = value;
        ServerIdFlag_ = true;
      }
    }
    public static Google.Protobuf.MessageParser<ReqTribeRoleInfo> Parser { get { return _parser; } }

    /// <summary>
    /// This has the same two-int32 layout as the trade-house requests, but a different class and no
    /// type information on the wire. The receiver must know from context which message it holds.
    /// </summary>
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (PlayerIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(PlayerId);
      }
      if (ServerIdFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(ServerId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (PlayerIdFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(PlayerId);
      }
      if (ServerIdFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ServerId);
      }
      return size;
    }

    /// <summary>
    /// Unknown tags are skipped, and later duplicates of tag 8 or 16 overwrite earlier values.
    /// </summary>
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            PlayerId = input.ReadInt32();
            PlayerIdFlag_ = true;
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
    static readonly Google.Protobuf.MessageParser<ReqTribeRoleInfo> _parser = new Google.Protobuf.MessageParser<ReqTribeRoleInfo>(() => new ReqTribeRoleInfo());
  }
}
