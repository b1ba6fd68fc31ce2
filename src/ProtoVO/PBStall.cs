/*
 * Defines the protobuf wire-format messages for a player stall: a sale record, a listed good, a
 * stall's full details, a reply that bundles the details with sale records and turnover, and the
 * requests to query, list, delist, reprice, open and pack up a stall. Each field has a public bool
 * flag that its setter raises. WriteTo and CalculateSize handle only flagged fields, in ascending
 * field-number order, so a field set to zero or to an empty string is still sent, while a field
 * never set is left out. MergeFrom reads tags until the input ends, fills the matching fields,
 * raises their flags and skips unknown tags. Nested and repeated messages go through the same
 * three methods of the contained type.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

  #region Messages

  /// <summary>
  ///摆摊出售的单条记录
  /// </summary>
  public sealed class PBStallBill : pb::IMessage {
    /// <summary>
    /// The factory makes a new empty instance for each parse, so a parsed message starts with every
    /// flag false and only fields found in the input become flagged.
    /// </summary>
    private static readonly pb::MessageParser<PBStallBill> _parser = new pb::MessageParser<PBStallBill>(() => new PBStallBill());
    public static pb::MessageParser<PBStallBill> Parser { get { return _parser; } }

    /// <summary>
    /// Presence flag for BuyerId. The setter and MergeFrom raise it, and while it is false the
    /// field is left out of WriteTo and CalculateSize whatever buyerId_ holds. Because it is
    /// public, clearing it drops the field from output without changing the stored value.
    /// </summary>
    public bool BuyerIdFlag_;

    private int buyerId_;
    public int BuyerId {
      get { return buyerId_; }
      set {
        buyerId_ = value;
        BuyerIdFlag_ = true;
      }
    }

    public bool BuyerNameFlag_;

    /// <summary>
    /// Starts as an empty string, and the setter's CheckNotNull throws ArgumentNullException on
    /// null, so BuyerName never returns null.
    /// </summary>
    private string buyerName_ = "";
    public string BuyerName {
      get { return buyerName_; }
      set {
        buyerName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        BuyerNameFlag_ = true;
      }
    }

    public bool TypeFlag_;

    private int type_;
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
    /// 配置索引
    /// </summary>
    public int ConfigId {
      get { return configId_; }
      set {
        configId_ = value;
        ConfigIdFlag_ = true;
      }
    }

    public bool PriceFlag_;

    private int price_;
    public int Price {
      get { return price_; }
      set {
        price_ = value;
        PriceFlag_ = true;
      }
    }

    public bool TimeFlag_;

    /// <summary>
    /// Unlike the other numeric fields here, this one is a 64-bit value, so it uses WriteInt64,
    /// ComputeInt64Size and ReadInt64 under tag 48 (field 6, varint).
    /// </summary>
    private long time_;
    public long Time {
      get { return time_; }
      set {
        time_ = value;
        TimeFlag_ = true;
      }
    }

    public bool NumFlag_;

    private int num_;
    public int Num {
      get { return num_; }
      set {
        num_ = value;
        NumFlag_ = true;
      }
    }

    /// <summary>
    /// Writes each flagged field as a one-byte tag followed by its value. A tag is the field number
    /// shifted left three bits, ORed with the wire type: 8 is field 1 varint, 18 is field 2
    /// length-delimited, and 56 is field 7 varint. These tags and this order must match
    /// CalculateSize and the cases in MergeFrom.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (BuyerIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(BuyerId);
      }
      if (BuyerNameFlag_) {
        output.WriteRawTag(18);
        output.WriteString(BuyerName);
      }
      if (TypeFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(Type);
      }
      if (ConfigIdFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(ConfigId);
      }
      if (PriceFlag_) {
        output.WriteRawTag(40);
        output.WriteInt32(Price);
      }
      if (TimeFlag_) {
        output.WriteRawTag(48);
        output.WriteInt64(Time);
      }
      if (NumFlag_) {
        output.WriteRawTag(56);
        output.WriteInt32(Num);
      }
    }

    /// <summary>
    /// Each flagged field costs one tag byte, since every field number here is below 16, plus its
    /// encoded value. For example, BuyerId 300 takes 1 + 2 = 3 bytes and BuyerName "abc" takes 1 +
    /// 1 length byte + 3 = 5 bytes. A negative int32 such as -1 is sign-extended and takes 10 value
    /// bytes. The total must equal what WriteTo emits, because an enclosing message writes it as
    /// this message's length prefix.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (BuyerIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BuyerId);
      }
      if (BuyerNameFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(BuyerName);
      }
      if (TypeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      if (ConfigIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
      }
      if (PriceFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Price);
      }
      if (TimeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Time);
      }
      if (NumFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Num);
      }
      return size;
    }

    /// <summary>
    /// ReadTag returns 0 at the end of the input, or at the end of the length limit when this
    /// message is nested, and that ends the loop. If a field appears twice, the last value wins.
    /// Fields already flagged before the call but absent from the input keep their values and
    /// flags, because this merges rather than resets.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // An unknown tag is skipped according to its wire type, so input with extra fields
            // still parses.
            input.SkipLastField();
            break;
          case 8: {
            BuyerId = input.ReadInt32();
            BuyerIdFlag_ = true;
            break;
          }
          case 18: {
            // ReadString decodes a length-prefixed UTF-8 string. Assigning it through the property
            // also applies the null check.
            BuyerName = input.ReadString();
            BuyerNameFlag_ = true;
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
            Price = input.ReadInt32();
            PriceFlag_ = true;
            break;
          }
          case 48: {
            Time = input.ReadInt64();
            TimeFlag_ = true;
            break;
          }
          case 56: {
            Num = input.ReadInt32();
            NumFlag_ = true;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// One good on a stall: scalar id, type, price and count, plus three optional nested detail
  /// messages (pet, equipment, item), each with its own flag. Nothing here limits how many of the
  /// three are set, and WriteTo emits every one that is flagged.
  /// </summary>
  public sealed class PBStallGood : pb::IMessage {
    private static readonly pb::MessageParser<PBStallGood> _parser = new pb::MessageParser<PBStallGood>(() => new PBStallGood());
    public static pb::MessageParser<PBStallGood> Parser { get { return _parser; } }

    public bool IdFlag_;

    private int id_;
    public int Id {
      get { return id_; }
      set {
        id_ = value;
        IdFlag_ = true;
      }
    }

    public bool TypeFlag_;

    private int type_;
    public int Type {
      get { return type_; }
      set {
        type_ = value;
        TypeFlag_ = true;
      }
    }

    public bool PriceFlag_;

    private int price_;
    public int Price {
      get { return price_; }
      set {
        price_ = value;
        PriceFlag_ = true;
      }
    }

    public bool NumFlag_;

    private int num_;
    public int Num {
      get { return num_; }
      set {
        num_ = value;
        NumFlag_ = true;
      }
    }

    public bool PetInfoFlag_;

    /// <summary>
    /// The setter accepts any reference and raises the flag for it, including null.
    /// </summary>
    private PBPet petInfo_;
    public PBPet PetInfo {
      get { return petInfo_; }
      set {
        petInfo_ = value;
        PetInfoFlag_ = true;
      }
    }

    public bool EqupInfoFlag_;

    private EquipItemInfo equpInfo_;
    public EquipItemInfo EqupInfo {
      get { return equpInfo_; }
      set {
        equpInfo_ = value;
        EqupInfoFlag_ = true;
      }
    }

    public bool ItemInfoFlag_;

    private PropItemInfo itemInfo_;
    public PropItemInfo ItemInfo {
      get { return itemInfo_; }
      set {
        itemInfo_ = value;
        ItemInfoFlag_ = true;
      }
    }

    /// <summary>
    /// The nested messages use tags 42, 50 and 58, which are fields 5, 6 and 7 with the
    /// length-delimited wire type. WriteMessage writes the nested message's CalculateSize as a
    /// varint length, then its bytes.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (IdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Id);
      }
      if (TypeFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Type);
      }
      if (PriceFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(Price);
      }
      if (NumFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(Num);
      }
      if (PetInfoFlag_) {
        output.WriteRawTag(42);
        output.WriteMessage(PetInfo);
      }
      if (EqupInfoFlag_) {
        output.WriteRawTag(50);
        output.WriteMessage(EqupInfo);
      }
      if (ItemInfoFlag_) {
        output.WriteRawTag(58);
        output.WriteMessage(ItemInfo);
      }
    }

    /// <summary>
    /// ComputeMessageSize counts the length prefix plus the nested size. A 20-byte pet, for
    /// example, adds 1 tag + 1 length + 20 = 22 bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (IdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
      }
      if (TypeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      if (PriceFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Price);
      }
      if (NumFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Num);
      }
      if (PetInfoFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(PetInfo);
      }
      if (EqupInfoFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(EqupInfo);
      }
      if (ItemInfoFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ItemInfo);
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
            Id = input.ReadInt32();
            IdFlag_ = true;
            break;
          }
          case 16: {
            Type = input.ReadInt32();
            TypeFlag_ = true;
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
          case 42: {
            // Creates the nested instance only if none exists, then merges into it. A repeated
            // occurrence of the field, or a merge into a message that already holds a pet,
            // therefore combines nested fields instead of replacing the object.
            if (petInfo_ == null) {
              petInfo_ = new PBPet();
            }
            input.ReadMessage(petInfo_);
            PetInfoFlag_ = true;
            break;
          }
          case 50: {
            // Same lazy create-then-merge rule as for the pet field.
            if (equpInfo_ == null) {
              equpInfo_ = new EquipItemInfo();
            }
            input.ReadMessage(equpInfo_);
            EqupInfoFlag_ = true;
            break;
          }
          case 58: {
            // Same lazy create-then-merge rule as for the pet field.
            if (itemInfo_ == null) {
              itemInfo_ = new PropItemInfo();
            }
            input.ReadMessage(itemInfo_);
            ItemInfoFlag_ = true;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 发送给客户端的摊位信息, 主界面/他人摆摊
  /// </summary>
  public sealed class PBStallDetailInfo : pb::IMessage {
    /// <summary>
    /// Each parse through this parser starts from an empty instance with every flag false and an
    /// empty goods list.
    /// </summary>
    private static readonly pb::MessageParser<PBStallDetailInfo> _parser = new pb::MessageParser<PBStallDetailInfo>(() => new PBStallDetailInfo());
    public static pb::MessageParser<PBStallDetailInfo> Parser { get { return _parser; } }

    public bool StallNameFlag_;

    private string stallName_ = "";
    public string StallName {
      get { return stallName_; }
      set {
        // CheckNotNull keeps the stall name non-null and throws on a null assignment.
        stallName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        StallNameFlag_ = true;
      }
    }

    public bool RoleIdFlag_;

    private int roleId_;
    public int RoleId {
      get { return roleId_; }
      set {
        roleId_ = value;
        RoleIdFlag_ = true;
      }
    }

    public bool RoleNameFlag_;

    private string roleName_ = "";
    public string RoleName {
      get { return roleName_; }
      set {
        roleName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        RoleNameFlag_ = true;
      }
    }

    public bool StallSizeFlag_;

    private int stallSize_;
    /// <summary>
    /// 格子数量
    /// </summary>
    public int StallSize {
      get { return stallSize_; }
      set {
        stallSize_ = value;
        StallSizeFlag_ = true;
      }
    }

    /// <summary>
    /// Raised by the Stallgoods getter, not by adding items, so merely reading the property marks
    /// the list as present. An empty list still writes no bytes and adds no size, so the flag
    /// changes the output only once the list has entries.
    /// </summary>
    public bool StallgoodsFlag_;

    /// <summary>
    /// The codec for field 5 uses tag 42 (field 5, length-delimited). It writes each element with
    /// its own tag and length prefix and reads elements through PBStallGood.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<PBStallGood> _repeated_stallgoods_codec
        = pb::FieldCodec.ForMessage(42, PBStallGood.Parser);
    /// <summary>
    /// Readonly, so the list object is never replaced. Callers edit it in place through the getter,
    /// and MergeFrom appends to it.
    /// </summary>
    private readonly pbc::RepeatedField<PBStallGood> stallgoods_ = new pbc::RepeatedField<PBStallGood>();
    /// <summary>
    /// 摆上架的商品信息
    /// </summary>
    public pbc::RepeatedField<PBStallGood> Stallgoods {
      get { StallgoodsFlag_ = true;
        return stallgoods_; }
    }

    public bool StatusFlag_;

    private int status_;
    /// <summary>
    /// 责状态 1营业 2歇业中
    /// </summary>
    public int Status {
      get { return status_; }
      set {
        status_ = value;
        StatusFlag_ = true;
      }
    }

    public bool RemainTimeFlag_;

    private int remainTime_;
    /// <summary>
    /// 歇业倒计时
    /// </summary>
    public int RemainTime {
      get { return remainTime_; }
      set {
        remainTime_ = value;
        RemainTimeFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (StallNameFlag_) {
        output.WriteRawTag(10);
        output.WriteString(StallName);
      }
      if (RoleIdFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(RoleId);
      }
      if (RoleNameFlag_) {
        output.WriteRawTag(26);
        output.WriteString(RoleName);
      }
      if (StallSizeFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(StallSize);
      }
      if (StallgoodsFlag_) {
        // Emits one tag, length and body per element, in list order. For example, two goods of 10
        // and 12 bytes give 1+1+10 + 1+1+12 = 26 bytes, and CalculateSize must reach the same
        // total.
        stallgoods_.WriteTo(output, _repeated_stallgoods_codec);
      }
      if (StatusFlag_) {
        output.WriteRawTag(48);
        output.WriteInt32(Status);
      }
      if (RemainTimeFlag_) {
        output.WriteRawTag(56);
        output.WriteInt32(RemainTime);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (StallNameFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(StallName);
      }
      if (RoleIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RoleId);
      }
      if (RoleNameFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RoleName);
      }
      if (StallSizeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(StallSize);
      }
      if (StallgoodsFlag_) {
        // The codec's size already includes each element's tag and length prefix, so there is no
        // extra 1 added here as there is for the scalar fields.
        size += stallgoods_.CalculateSize(_repeated_stallgoods_codec);
      }
      if (StatusFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Status);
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
          case 10: {
            StallName = input.ReadString();
            StallNameFlag_ = true;
            break;
          }
          case 16: {
            RoleId = input.ReadInt32();
            RoleIdFlag_ = true;
            break;
          }
          case 26: {
            RoleName = input.ReadString();
            RoleNameFlag_ = true;
            break;
          }
          case 32: {
            StallSize = input.ReadInt32();
            StallSizeFlag_ = true;
            break;
          }
          case 42: {
            // Appends one parsed good for each occurrence of tag 42 and keeps the existing
            // entries. Merging the same input twice into one instance therefore duplicates the
            // goods.
            stallgoods_.AddEntriesFrom(input, _repeated_stallgoods_codec);
            StallgoodsFlag_ = true;
            break;
          }
          case 48: {
            Status = input.ReadInt32();
            StatusFlag_ = true;
            break;
          }
          case 56: {
            RemainTime = input.ReadInt32();
            RemainTimeFlag_ = true;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Has no fields: WriteTo emits nothing, CalculateSize returns 0, and MergeFrom reads and
  /// discards whatever fields the input holds.
  /// </summary>
  public sealed class ReqMyStallInfo : pb::IMessage {
    private static readonly pb::MessageParser<ReqMyStallInfo> _parser = new pb::MessageParser<ReqMyStallInfo>(() => new ReqMyStallInfo());
    public static pb::MessageParser<ReqMyStallInfo> Parser { get { return _parser; } }

    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Without cases, the loop still consumes the whole input, skipping every field.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
        }
      }
    }

  }

  /// <summary>
  /// Reply that carries the stall's detail message (field 1), a repeated list of sale records
  /// (field 2) and an int turnover (field 3).
  /// </summary>
  public sealed class AckMyStallInfo : pb::IMessage {
    private static readonly pb::MessageParser<AckMyStallInfo> _parser = new pb::MessageParser<AckMyStallInfo>(() => new AckMyStallInfo());
    public static pb::MessageParser<AckMyStallInfo> Parser { get { return _parser; } }

    public bool StallInfoFlag_;

    private PBStallDetailInfo stallInfo_;
    public PBStallDetailInfo StallInfo {
      get { return stallInfo_; }
      set {
        stallInfo_ = value;
        StallInfoFlag_ = true;
      }
    }

    /// <summary>
    /// As with the goods list, the getter raises this flag, and an empty list contributes nothing
    /// to the output.
    /// </summary>
    public bool StallBillsFlag_;

    /// <summary>
    /// Tag 18 is field 2 with the length-delimited wire type. Each record is framed separately with
    /// tag and length.
    /// </summary>
    private static readonly pb::FieldCodec<PBStallBill> _repeated_stallBills_codec
        = pb::FieldCodec.ForMessage(18, PBStallBill.Parser);
    private readonly pbc::RepeatedField<PBStallBill> stallBills_ = new pbc::RepeatedField<PBStallBill>();
    public pbc::RepeatedField<PBStallBill> StallBills {
      get { StallBillsFlag_ = true;
        return stallBills_; }
    }

    public bool TurnoverFlag_;

    private int turnover_;
    /// <summary>
    /// 营业额
    /// </summary>
    public int Turnover {
      get { return turnover_; }
      set {
        turnover_ = value;
        TurnoverFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (StallInfoFlag_) {
        // Tag 10 is field 1, length-delimited. The nested detail message is preceded by its own
        // computed size.
        output.WriteRawTag(10);
        output.WriteMessage(StallInfo);
      }
      if (StallBillsFlag_) {
        stallBills_.WriteTo(output, _repeated_stallBills_codec);
      }
      if (TurnoverFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(Turnover);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (StallInfoFlag_) {
        // Counts the tag, the length prefix and the detail message's own size, which includes its
        // goods list.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(StallInfo);
      }
      if (StallBillsFlag_) {
        size += stallBills_.CalculateSize(_repeated_stallBills_codec);
      }
      if (TurnoverFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Turnover);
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
            // Reuses an existing detail instance, so its goods list gains entries across repeated
            // occurrences instead of being replaced.
            if (stallInfo_ == null) {
              stallInfo_ = new PBStallDetailInfo();
            }
            input.ReadMessage(stallInfo_);
            StallInfoFlag_ = true;
            break;
          }
          case 18: {
            // Appends the records, keeping any already in the list.
            stallBills_.AddEntriesFrom(input, _repeated_stallBills_codec);
            StallBillsFlag_ = true;
            break;
          }
          case 24: {
            Turnover = input.ReadInt32();
            TurnoverFlag_ = true;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Carries the same four scalar fields under the same tags (8, 16, 24, 32) as the first four
  /// fields of PBStallGood, but without the nested detail messages.
  /// </summary>
  public sealed class ReqOnShelf : pb::IMessage {
    private static readonly pb::MessageParser<ReqOnShelf> _parser = new pb::MessageParser<ReqOnShelf>(() => new ReqOnShelf());
    public static pb::MessageParser<ReqOnShelf> Parser { get { return _parser; } }

    public bool IdFlag_;

    private int id_;
    public int Id {
      get { return id_; }
      set {
        id_ = value;
        IdFlag_ = true;
      }
    }

    public bool TypeFlag_;

    private int type_;
    public int Type {
      get { return type_; }
      set {
        type_ = value;
        TypeFlag_ = true;
      }
    }

    public bool PriceFlag_;

    private int price_;
    public int Price {
      get { return price_; }
      set {
        price_ = value;
        PriceFlag_ = true;
      }
    }

    public bool NumFlag_;

    private int num_;
    public int Num {
      get { return num_; }
      set {
        num_ = value;
        NumFlag_ = true;
      }
    }

    /// <summary>
    /// Emits up to four varint fields in field order. A flagged zero is still written, as tag plus
    /// one byte 0.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (IdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Id);
      }
      if (TypeFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Type);
      }
      if (PriceFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(Price);
      }
      if (NumFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(Num);
      }
    }

    /// <summary>
    /// Example: Id 7, Price 1000 and Num 2 flagged, Type unset, gives (1+1) + (1+2) + (1+1) = 7
    /// bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (IdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
      }
      if (TypeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      if (PriceFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Price);
      }
      if (NumFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Num);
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
            Id = input.ReadInt32();
            IdFlag_ = true;
            break;
          }
          case 16: {
            Type = input.ReadInt32();
            TypeFlag_ = true;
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
        }
      }
    }

  }

  /// <summary>
  /// Holds only an id, sent as field 1 (tag 8). With the flag unset, the message encodes to zero
  /// bytes.
  /// </summary>
  public sealed class ReqOffShelf : pb::IMessage {
    private static readonly pb::MessageParser<ReqOffShelf> _parser = new pb::MessageParser<ReqOffShelf>(() => new ReqOffShelf());
    public static pb::MessageParser<ReqOffShelf> Parser { get { return _parser; } }

    public bool IdFlag_;

    private int id_;
    public int Id {
      get { return id_; }
      set {
        id_ = value;
        IdFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (IdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Id);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (IdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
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
            Id = input.ReadInt32();
            IdFlag_ = true;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Pairs an id (field 1, tag 8) with a price (field 2, tag 16). Each is sent only if its flag is
  /// raised, so a price of 0 that was set is still sent.
  /// </summary>
  public sealed class ReqChangePrice : pb::IMessage {
    private static readonly pb::MessageParser<ReqChangePrice> _parser = new pb::MessageParser<ReqChangePrice>(() => new ReqChangePrice());
    public static pb::MessageParser<ReqChangePrice> Parser { get { return _parser; } }

    public bool IdFlag_;

    private int id_;
    public int Id {
      get { return id_; }
      set {
        id_ = value;
        IdFlag_ = true;
      }
    }

    public bool PriceFlag_;

    private int price_;
    public int Price {
      get { return price_; }
      set {
        price_ = value;
        PriceFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (IdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Id);
      }
      if (PriceFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Price);
      }
    }

    /// <summary>
    /// Example: Id 5 and Price 200 give (1+1) + (1+2) = 5 bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (IdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
      }
      if (PriceFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Price);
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

  /// <summary>
  /// Carries a name string (field 1, tag 10), an int32 time (field 2), and X and Y (fields 3 and
  /// 4). This time is 32-bit, unlike the 64-bit time in PBStallBill.
  /// </summary>
  public sealed class ReqOutStall : pb::IMessage {
    private static readonly pb::MessageParser<ReqOutStall> _parser = new pb::MessageParser<ReqOutStall>(() => new ReqOutStall());
    public static pb::MessageParser<ReqOutStall> Parser { get { return _parser; } }

    public bool NameFlag_;

    private string name_ = "";
    public string Name {
      get { return name_; }
      set {
        // CheckNotNull throws on null, so the name stays non-null.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        NameFlag_ = true;
      }
    }

    public bool TimeFlag_;

    private int time_;
    public int Time {
      get { return time_; }
      set {
        time_ = value;
        TimeFlag_ = true;
      }
    }

    public bool XFlag_;

    private int x_;
    public int X {
      get { return x_; }
      set {
        x_ = value;
        XFlag_ = true;
      }
    }

    public bool YFlag_;

    private int y_;
    public int Y {
      get { return y_; }
      set {
        y_ = value;
        YFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (NameFlag_) {
        output.WriteRawTag(10);
        output.WriteString(Name);
      }
      if (TimeFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Time);
      }
      if (XFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(X);
      }
      if (YFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(Y);
      }
    }

    /// <summary>
    /// Example: Name "ab", X 5 and Y 0 flagged, Time unset, gives (1+1+2) + (1+1) + (1+1) = 8
    /// bytes. Y counts because it is flagged, even though its value is zero.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (NameFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (TimeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Time);
      }
      if (XFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(X);
      }
      if (YFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Y);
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
            // The string goes through the property, so the null check applies and the flag is
            // raised.
            Name = input.ReadString();
            NameFlag_ = true;
            break;
          }
          case 16: {
            Time = input.ReadInt32();
            TimeFlag_ = true;
            break;
          }
          case 24: {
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

  /// <summary>
  /// Has no fields. Its encoded form is empty, and parsing it only skips whatever the input
  /// contains.
  /// </summary>
  public sealed class ReqPackupStall : pb::IMessage {
    private static readonly pb::MessageParser<ReqPackupStall> _parser = new pb::MessageParser<ReqPackupStall>(() => new ReqPackupStall());
    public static pb::MessageParser<ReqPackupStall> Parser { get { return _parser; } }

    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    /// <summary>
    /// Consumes input to the end or to the nested limit and keeps none of it.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
        }
      }
    }

  }

  #endregion

}
