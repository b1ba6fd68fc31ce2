/*
 * Defines shop messages in protocol buffer wire format with explicit presence: every setter raises
 * a public flag, and only flagged fields are sized and written. ReqShopItemList and ReqRefreshShop
 * carry a shop type, ReqBuyShopItem adds an item config id and a count, and AckBuyShopItem returns
 * a single Code. AckShopItemList pairs the shop type with a repeated list of PBShopItem entries,
 * encoded through a static codec on field 2, plus reset time, cost and count fields. In every type
 * CalculateSize must agree with WriteTo field for field, and MergeFrom accumulates into the
 * existing instance rather than clearing it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {
  /// <summary>
  /// One item of a shop listing, with five int32 fields numbered 1 to 5, all varints.
  /// </summary>
  public sealed class PBShopItem : pb::IMessage {
    private static readonly pb::MessageParser<PBShopItem> _parser = new pb::MessageParser<PBShopItem>(() => new PBShopItem());
    public static pb::MessageParser<PBShopItem> Parser { get { return _parser; } }

    /// <summary>
    /// The presence flags are public fields, so a caller can reset one to false to omit its field
    /// without touching the value.
    /// </summary>
    public bool ConfigIdFlag_;
    private int configId_;
    public int ConfigId {
      get { return configId_; }
      set {
        configId_ = value;
        ConfigIdFlag_ = true;
      }
    }

    public bool BoughtCountFlag_;
    private int boughtCount_;
    public int BoughtCount {
      get { return boughtCount_; }
      set {
        boughtCount_ = value;
        BoughtCountFlag_ = true;
      }
    }

    public bool DiscountFlag_;
    private int discount_;
    public int Discount {
      get { return discount_; }
      set {
        discount_ = value;
        DiscountFlag_ = true;
      }
    }

    public bool PropIdFlag_;
    private int propId_;
    public int PropId {
      get { return propId_; }
      set {
        propId_ = value;
        PropIdFlag_ = true;
      }
    }

    public bool PropCountFlag_;
    private int propCount_;
    public int PropCount {
      get { return propCount_; }
      set {
        propCount_ = value;
        PropCountFlag_ = true;
      }
    }

    /// <summary>
    /// Tags 8 through 40 step by 8 because each is the field number times 8 plus wire type 0,
    /// keeping the fields in ascending order on the wire.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (ConfigIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(ConfigId);
      }
      if (BoughtCountFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(BoughtCount);
      }
      if (DiscountFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(Discount);
      }
      if (PropIdFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(PropId);
      }
      if (PropCountFlag_) {
        output.WriteRawTag(40);
        output.WriteInt32(PropCount);
      }
    }

    /// <summary>
    /// Each flagged field adds a one-byte tag plus its varint length. BoughtCount 3 and Discount 80
    /// give 2 + 2 = 4 bytes, while a negative Discount would take 11 bytes because int32 varints
    /// sign-extend to ten bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (ConfigIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
      }
      if (BoughtCountFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BoughtCount);
      }
      if (DiscountFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Discount);
      }
      if (PropIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PropId);
      }
      if (PropCountFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PropCount);
      }
      return size;
    }

    /// <summary>
    /// Reads until ReadTag returns 0, which happens at the end of input, or at the end of the
    /// element's length when it is read as an element of AckShopItemList. Known tags overwrite and
    /// all others are skipped.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            ConfigId = input.ReadInt32();
            ConfigIdFlag_ = true;
            break;
          }
          case 16: {
            BoughtCount = input.ReadInt32();
            BoughtCountFlag_ = true;
            break;
          }
          case 24: {
            Discount = input.ReadInt32();
            DiscountFlag_ = true;
            break;
          }
          case 32: {
            PropId = input.ReadInt32();
            PropIdFlag_ = true;
            break;
          }
          case 40: {
            PropCount = input.ReadInt32();
            PropCountFlag_ = true;
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// A request with only ShopType in field 1.
  /// </summary>
  public sealed class ReqShopItemList : pb::IMessage {
    private static readonly pb::MessageParser<ReqShopItemList> _parser = new pb::MessageParser<ReqShopItemList>(() => new ReqShopItemList());
    public static pb::MessageParser<ReqShopItemList> Parser { get { return _parser; } }

    public bool ShopTypeFlag_;
    private int shopType_;
    public int ShopType {
      get { return shopType_; }
      set {
        shopType_ = value;
        ShopTypeFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ShopTypeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(ShopType);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ShopTypeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ShopType);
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
            ShopType = input.ReadInt32();
            ShopTypeFlag_ = true;
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// A reply listing a shop's items together with its reset time, cost and count.
  /// </summary>
  public sealed class AckShopItemList : pb::IMessage {
    private static readonly pb::MessageParser<AckShopItemList> _parser = new pb::MessageParser<AckShopItemList>(() => new AckShopItemList());
    public static pb::MessageParser<AckShopItemList> Parser { get { return _parser; } }

    public bool ShopTypeFlag_;
    private int shopType_;
    public int ShopType {
      get { return shopType_; }
      set {
        shopType_ = value;
        ShopTypeFlag_ = true;
      }
    }

    /// <summary>
    /// Any use of the ShopItemList getter raises this flag, including a plain read, and so does
    /// parsing; an empty list still contributes no bytes.
    /// </summary>
    public bool ShopItemListFlag_;
    /// <summary>
    /// The list is readonly and has no setter, so callers fill it through Add rather than by
    /// assigning a new list.
    /// </summary>
    private readonly pbc::RepeatedField<global::ProtoVO.PBShopItem> shopItemList_ = new pbc::RepeatedField<global::ProtoVO.PBShopItem>();
    public pbc::RepeatedField<global::ProtoVO.PBShopItem> ShopItemList {
      get {
        ShopItemListFlag_ = true;
        return shopItemList_;
      }
    }

    public bool ResetTimeFlag_;
    private long resetTime_;
    public long ResetTime {
      get { return resetTime_; }
      set {
        resetTime_ = value;
        ResetTimeFlag_ = true;
      }
    }

    public bool ResetCostFlag_;
    private int resetCost_;
    public int ResetCost {
      get { return resetCost_; }
      set {
        resetCost_ = value;
        ResetCostFlag_ = true;
      }
    }

    public bool ResetTimesFlag_;
    private int resetTimes_;
    public int ResetTimes {
      get { return resetTimes_; }
      set {
        resetTimes_ = value;
        ResetTimesFlag_ = true;
      }
    }

    /// <summary>
    /// Fields are written in field-number order. The list goes between ShopType and ResetTime
    /// because it is field 2, and the codec gives each element its own tag 18.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (ShopTypeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(ShopType);
      }
      if (ShopItemListFlag_) {
        shopItemList_.WriteTo(output, _repeated_shopItemList_codec);
      }
      if (ResetTimeFlag_) {
        output.WriteRawTag(24);
        output.WriteInt64(ResetTime);
      }
      if (ResetCostFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(ResetCost);
      }
      if (ResetTimesFlag_) {
        output.WriteRawTag(40);
        output.WriteInt32(ResetTimes);
      }
    }

    /// <summary>
    /// Tag 18 is field 2 with wire type 2, one length-delimited PBShopItem per element. It must
    /// match case 18 in MergeFrom, or lists written here would be skipped when read back.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PBShopItem> _repeated_shopItemList_codec
        = pb::FieldCodec.ForMessage(18, global::ProtoVO.PBShopItem.Parser);
    public int CalculateSize() {
      int size = 0;
      if (ShopTypeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ShopType);
      }
      if (ShopItemListFlag_) {
        // Each element is sized as tag, length prefix and body, so two items of 4 bytes each add 2
        // × (1 + 1 + 4) = 12.
        size += shopItemList_.CalculateSize(_repeated_shopItemList_codec);
      }
      if (ResetTimeFlag_) {
        // ResetTime is a 64-bit varint, so ResetTime 1000 takes 1 + 2 = 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ResetTime);
      }
      if (ResetCostFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ResetCost);
      }
      if (ResetTimesFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ResetTimes);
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
            ShopType = input.ReadInt32();
            ShopTypeFlag_ = true;
            break;
          }
          case 18: {
            // AddEntriesFrom appends, so parsing into an instance that already holds items adds to
            // them; replacing the list requires clearing it first.
            shopItemList_.AddEntriesFrom(input, _repeated_shopItemList_codec);
            ShopItemListFlag_ = true;
            break;
          }
          case 24: {
            // ReadInt64 matches the WriteInt64 used for this field, so values beyond the int32
            // range come back whole.
            ResetTime = input.ReadInt64();
            ResetTimeFlag_ = true;
            break;
          }
          case 32: {
            ResetCost = input.ReadInt32();
            ResetCostFlag_ = true;
            break;
          }
          case 40: {
            ResetTimes = input.ReadInt32();
            ResetTimesFlag_ = true;
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// A purchase request with shop type, item config id and count as fields 1 to 3.
  /// </summary>
  public sealed class ReqBuyShopItem : pb::IMessage {
    private static readonly pb::MessageParser<ReqBuyShopItem> _parser = new pb::MessageParser<ReqBuyShopItem>(() => new ReqBuyShopItem());
    public static pb::MessageParser<ReqBuyShopItem> Parser { get { return _parser; } }

    public bool ShopTypeFlag_;
    private int shopType_;
    public int ShopType {
      get { return shopType_; }
      set {
        shopType_ = value;
        ShopTypeFlag_ = true;
      }
    }

    public bool ConfigIdFlag_;
    private int configId_;
    public int ConfigId {
      get { return configId_; }
      set {
        configId_ = value;
        ConfigIdFlag_ = true;
      }
    }

    public bool CountFlag_;
    private int count_;
    public int Count {
      get { return count_; }
      set {
        count_ = value;
        CountFlag_ = true;
      }
    }

    /// <summary>
    /// ShopType 1, ConfigId 1001 and Count 2 serialize to the seven bytes 8 1 16 233 7 24 2, since
    /// 1001 splits into the varint bytes 233 and 7.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (ShopTypeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(ShopType);
      }
      if (ConfigIdFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(ConfigId);
      }
      if (CountFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(Count);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ShopTypeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ShopType);
      }
      if (ConfigIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
      }
      if (CountFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Count);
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
            ShopType = input.ReadInt32();
            ShopTypeFlag_ = true;
            break;
          }
          case 16: {
            ConfigId = input.ReadInt32();
            ConfigIdFlag_ = true;
            break;
          }
          case 24: {
            Count = input.ReadInt32();
            CountFlag_ = true;
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// A reply carrying only an int32 Code in field 1.
  /// </summary>
  public sealed class AckBuyShopItem : pb::IMessage {
    private static readonly pb::MessageParser<AckBuyShopItem> _parser = new pb::MessageParser<AckBuyShopItem>(() => new AckBuyShopItem());
    public static pb::MessageParser<AckBuyShopItem> Parser { get { return _parser; } }

    public bool CodeFlag_;
    private int code_;
    public int Code {
      get { return code_; }
      set {
        code_ = value;
        CodeFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      // A Code of 0 is still written when CodeFlag_ is set, and MergeFrom raises the flag on read,
      // so a reader can tell an explicit zero from an absent field.
      if (CodeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Code);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (CodeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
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
            Code = input.ReadInt32();
            CodeFlag_ = true;
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// A refresh request with ShopType in field 1, encoded the same way as ReqShopItemList.
  /// </summary>
  public sealed class ReqRefreshShop : pb::IMessage {
    private static readonly pb::MessageParser<ReqRefreshShop> _parser = new pb::MessageParser<ReqRefreshShop>(() => new ReqRefreshShop());
    public static pb::MessageParser<ReqRefreshShop> Parser { get { return _parser; } }

    public bool ShopTypeFlag_;
    private int shopType_;
    public int ShopType {
      get { return shopType_; }
      set {
        shopType_ = value;
        ShopTypeFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ShopTypeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(ShopType);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ShopTypeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ShopType);
      }
      return size;
    }

    /// <summary>
    /// Unrecognized tags are discarded through SkipLastField, so extra fields from a sender do not
    /// survive re-serialization.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            ShopType = input.ReadInt32();
            ShopTypeFlag_ = true;
            break;
          }
        }
      }
    }
  }

}

#endregion Designer generated code
