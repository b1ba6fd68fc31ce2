/*
 * Protocol Buffers message classes for a shop (goods listing, price change, collecting goods,
 * orders) and an arena home page. Each class writes and reads its own fields through
 * Google.Protobuf's CodedOutputStream and CodedInputStream. Every field has a public bool flag,
 * which its setter (or, for lists, its getter) turns on. WriteTo and CalculateSize emit only
 * flagged fields, so a field set to 0 or "" still goes on the wire while an untouched field is
 * left out. MergeFrom reads tags until the stream returns 0, assigns through the same setters so
 * parsed fields stay flagged for re-sending, and skips tags it does not know. PBRmbGood,
 * PBRmbShopOrder, PBRewardInfo and PBBattleMsg are used as list elements inside other messages.
 */
using System;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace ProtoVO {
  #region Messages
  /// <summary>
  ///[MSG:-30101] 下架竞技场商品
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ReqRmbShopOffShelf : pb::IMessage {
    /// <summary>
    /// The static parser builds a new instance through the lambda for each parse. The class carries
    /// one int32, Id, at field number 1.
    /// </summary>
    private static readonly pb::MessageParser<ReqRmbShopOffShelf> _parser = new pb::MessageParser<ReqRmbShopOffShelf>(() => new ReqRmbShopOffShelf());

    public static pb::MessageParser<ReqRmbShopOffShelf> Parser { get { return _parser; } }

    /// <summary>
    /// The flag starts false, so an Id that was never assigned is not written at all. The flag is
    /// public, so a caller can clear it to drop Id from the output after setting it.
    /// </summary>
    public bool IdFlag_;
    private int id_;
    /// <summary>
    /// 主键id
    /// </summary>
    public int Id {
      get { return id_; }
      set {
        id_ = value;
        IdFlag_ = true;
      }
    }

    /// <summary>
    /// Tag 8 is field 1 with wire type 0 (varint), since (1 &lt;&lt; 3) | 0 = 8. For Id = 5 the
    /// output is the two bytes 08 05.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (IdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Id);
      }
    }

    /// <summary>
    /// Each flagged int32 costs one tag byte plus its varint length. Id = 300 gives 1 + 2 = 3
    /// bytes. A negative Id gives 1 + 10 = 11 bytes, because negative int32 values are
    /// sign-extended to ten bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (IdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
      }
      return size;
    }

    /// <summary>
    /// ReadTag returns 0 at end of input, which ends the loop. Any tag other than 8 is skipped, so
    /// unknown fields are passed over. If tag 8 appears twice, the later value wins, since each
    /// assignment overwrites id_.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Assigning through the Id property rather than id_ also sets IdFlag_, so a parsed
          // message that is written back out still includes the field.
          case 8: {
            Id = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///[MSG:33334] 竞技场商品价格修改
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ReqRmbShopChangePrice : pb::IMessage {
    /// <summary>
    /// Two int32 fields, Id at number 1 and Price at number 2. Each is written only when its own
    /// flag is set, so a request can carry Id without Price or Price without Id.
    /// </summary>
    private static readonly pb::MessageParser<ReqRmbShopChangePrice> _parser = new pb::MessageParser<ReqRmbShopChangePrice>(() => new ReqRmbShopChangePrice());

    public static pb::MessageParser<ReqRmbShopChangePrice> Parser { get { return _parser; } }

    public bool IdFlag_;
    private int id_;
    /// <summary>
    /// 主键id
    /// </summary>
    public int Id {
      get { return id_; }
      set {
        id_ = value;
        IdFlag_ = true;
      }
    }

    public bool PriceFlag_;
    private int price_;
    /// <summary>
    /// 单价
    /// </summary>
    public int Price {
      get { return price_; }
      set {
        price_ = value;
        PriceFlag_ = true;
      }
    }

    /// <summary>
    /// Fields go out in field-number order: tag 8 (field 1, varint), then tag 16 (field 2, varint).
    /// Id = 7 and Price = 100 give the bytes 08 07 10 64.
    /// </summary>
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
    /// This must add exactly what WriteTo writes; for the example above that is 2 + 2 = 4 bytes.
    /// Adding a field to only one of the two methods makes the computed size disagree with the
    /// output.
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

    /// <summary>
    /// Tags may arrive in any order: case 8 always maps to Id and case 16 to Price, whatever the
    /// sequence.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Id = input.ReadInt32();
            break;
          }
          case 16: {
            Price = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///[MSG:30102] 我上架的商品
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AckMySaleGoodInfo : pb::IMessage {
    /// <summary>
    /// Holds one repeated embedded-message field, number 1, whose elements are PBRmbGood.
    /// </summary>
    private static readonly pb::MessageParser<AckMySaleGoodInfo> _parser = new pb::MessageParser<AckMySaleGoodInfo>(() => new AckMySaleGoodInfo());

    public static pb::MessageParser<AckMySaleGoodInfo> Parser { get { return _parser; } }

    /// <summary>
    /// ForMessage(10, ...) ties the list to tag 10, which is field 1 with wire type 2
    /// (length-delimited). Each element is written as its own tag, length and body.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PBRmbGood> _repeated_goods_codec
        = pb::FieldCodec.ForMessage(10, global::ProtoVO.PBRmbGood.Parser);
    private readonly pbc::RepeatedField<global::ProtoVO.PBRmbGood> goods_ = new pbc::RepeatedField<global::ProtoVO.PBRmbGood>();
    public bool GoodsFlag_;
    /// <summary>
    /// The list has no setter and is filled through the returned reference, so the getter raises
    /// GoodsFlag_ on any access, including a plain read. The returned list is the readonly instance
    /// created with the object.
    /// </summary>
    public pbc::RepeatedField<global::ProtoVO.PBRmbGood> Goods {
      get {
        GoodsFlag_ = true;
        return goods_;
      }
    }

    /// <summary>
    /// When the list is empty nothing is written even if GoodsFlag_ is set, because the repeated
    /// field emits one record per element. For example, three goods produce three tag-10 records.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (GoodsFlag_) {
        goods_.WriteTo(output, _repeated_goods_codec);
      }
    }

    /// <summary>
    /// Sums, for each element, one tag byte, the length varint and the element's own size, matching
    /// what WriteTo emits.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (GoodsFlag_) {
        size += goods_.CalculateSize(_repeated_goods_codec);
      }
      return size;
    }

    /// <summary>
    /// AddEntriesFrom appends one element per tag-10 record. Merging into an instance that already
    /// holds goods therefore keeps the old entries and adds the new ones after them.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // The list is reached through goods_ directly, bypassing the getter, so the flag is
            // raised by hand on the next line.
            goods_.AddEntriesFrom(input, _repeated_goods_codec);
            GoodsFlag_ = true;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///[MSG:-30102] 我上架的商品
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ReqMySaleGoodInfo : pb::IMessage {
    /// <summary>
    /// Has no fields: WriteTo emits zero bytes and CalculateSize returns 0, so the body is always
    /// empty.
    /// </summary>
    private static readonly pb::MessageParser<ReqMySaleGoodInfo> _parser = new pb::MessageParser<ReqMySaleGoodInfo>(() => new ReqMySaleGoodInfo());

    public static pb::MessageParser<ReqMySaleGoodInfo> Parser { get { return _parser; } }

    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    /// <summary>
    /// Every tag falls to the default case and is skipped, so any payload parses into an empty
    /// instance.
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

  /// <summary>
  ///[MSG:30103] 我关注的商品
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AckMyCollectGoodInfo : pb::IMessage {
    /// <summary>
    /// Same layout as AckMySaleGoodInfo: a PBRmbGood list at field 1, tag 10. The flag is raised on
    /// every getter access and on each parsed record.
    /// </summary>
    private static readonly pb::MessageParser<AckMyCollectGoodInfo> _parser = new pb::MessageParser<AckMyCollectGoodInfo>(() => new AckMyCollectGoodInfo());

    public static pb::MessageParser<AckMyCollectGoodInfo> Parser { get { return _parser; } }

    private static readonly pb::FieldCodec<global::ProtoVO.PBRmbGood> _repeated_goods_codec
        = pb::FieldCodec.ForMessage(10, global::ProtoVO.PBRmbGood.Parser);
    private readonly pbc::RepeatedField<global::ProtoVO.PBRmbGood> goods_ = new pbc::RepeatedField<global::ProtoVO.PBRmbGood>();
    public bool GoodsFlag_;
    public pbc::RepeatedField<global::ProtoVO.PBRmbGood> Goods {
      get {
        GoodsFlag_ = true;
        return goods_;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (GoodsFlag_) {
        goods_.WriteTo(output, _repeated_goods_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (GoodsFlag_) {
        size += goods_.CalculateSize(_repeated_goods_codec);
      }
      return size;
    }

    /// <summary>
    /// Each tag-10 record appends to goods_, so repeated merges accumulate rather than replace.
    /// </summary>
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
        }
      }
    }

  }

  /// <summary>
  ///[MSG:-30103] 我关注的商品
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ReqMyCollectGoodInfo : pb::IMessage {
    /// <summary>
    /// Has no fields: zero bytes on the wire, and MergeFrom skips whatever arrives.
    /// </summary>
    private static readonly pb::MessageParser<ReqMyCollectGoodInfo> _parser = new pb::MessageParser<ReqMyCollectGoodInfo>(() => new ReqMyCollectGoodInfo());

    public static pb::MessageParser<ReqMyCollectGoodInfo> Parser { get { return _parser; } }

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
            input.SkipLastField();
            break;
        }
      }
    }

  }

  /// <summary>
  ///[MSG:-33332] 申请我关注的 填0   取消关注的填1    查询的不用填
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ReqCollectRmbGood : pb::IMessage {
    /// <summary>
    /// Three int32 fields numbered 1 to 3, each with its own flag. Flags, not values, decide what
    /// is sent, so leaving Op unassigned omits tag 24 entirely, which differs on the wire from Op =
    /// 0. Setting Op = 0 writes the two bytes 18 00.
    /// </summary>
    private static readonly pb::MessageParser<ReqCollectRmbGood> _parser = new pb::MessageParser<ReqCollectRmbGood>(() => new ReqCollectRmbGood());

    public static pb::MessageParser<ReqCollectRmbGood> Parser { get { return _parser; } }

    public bool GoodsType2Flag_;
    private int goodsType2_;
    public int GoodsType2 {
      get { return goodsType2_; }
      set {
        goodsType2_ = value;
        GoodsType2Flag_ = true;
      }
    }

    public bool IdFlag_;
    private int id_;
    public int Id {
      get { return id_; }
      set {
        id_ = value;
        IdFlag_ = true;
      }
    }

    public bool OpFlag_;
    private int op_;
    public int Op {
      get { return op_; }
      set {
        op_ = value;
        OpFlag_ = true;
      }
    }

    /// <summary>
    /// Tags 8, 16 and 24 are fields 1, 2 and 3 with varint wire type. GoodsType2 = 2, Id = 9 and Op
    /// = 1 give 08 02 10 09 18 01, six bytes in total.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (GoodsType2Flag_) {
        output.WriteRawTag(8);
        output.WriteInt32(GoodsType2);
      }
      if (IdFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Id);
      }
      if (OpFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(Op);
      }
    }

    /// <summary>
    /// For that example each field costs 1 tag byte plus 1 value byte, so the total is 6.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (GoodsType2Flag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GoodsType2);
      }
      if (IdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
      }
      if (OpFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Op);
      }
      return size;
    }

    /// <summary>
    /// Each case assigns through its property so the matching flag turns on. A tag other than 8, 16
    /// or 24 is skipped.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            GoodsType2 = input.ReadInt32();
            break;
          }
          case 16: {
            Id = input.ReadInt32();
            break;
          }
          case 24: {
            Op = input.ReadInt32();
            break;
          }
        }
      }
    }

  }


  /// <summary>
  ///[MSG:-30700] 取消自己的订单
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ReqCancelRmbShopOrder : pb::IMessage {
    /// <summary>
    /// One string field, OrderId, at number 1. Its backing field starts as "", but while
    /// OrderIdFlag_ is false it is not written until the setter runs.
    /// </summary>
    private static readonly pb::MessageParser<ReqCancelRmbShopOrder> _parser = new pb::MessageParser<ReqCancelRmbShopOrder>(() => new ReqCancelRmbShopOrder());

    public static pb::MessageParser<ReqCancelRmbShopOrder> Parser { get { return _parser; } }

    private string orderId_ = "";
    public bool OrderIdFlag_;
    /// <summary>
    /// 订单ID
    /// </summary>
    public string OrderId {
      get { return orderId_; }
      set {
        // CheckNotNull throws ArgumentNullException for null, so orderId_ never holds null. An
        // empty string is accepted and, once flagged, is still sent.
        orderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        OrderIdFlag_ = true;
      }
    }

    /// <summary>
    /// Tag 10 is field 1 with wire type 2, so the string is written as a length prefix followed by
    /// its UTF-8 bytes. OrderId = "abc" writes 0A 03 61 62 63.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (OrderIdFlag_) {
        output.WriteRawTag(10);
        output.WriteString(OrderId);
      }
    }

    /// <summary>
    /// ComputeStringSize counts the length varint plus the UTF-8 byte length, so "abc" costs 1 + (1
    /// + 3) = 5 bytes. Non-ASCII characters take more than one byte each.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (OrderIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(OrderId);
      }
      return size;
    }

    /// <summary>
    /// ReadString decodes the length-prefixed UTF-8 bytes, and assigning through OrderId flags the
    /// field.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            OrderId = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///[MSG:-32728] 我的订单列表
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ReqRmbShopMyOrderInfo : pb::IMessage {
    /// <summary>
    /// Has no fields; its body is always empty on the wire.
    /// </summary>
    private static readonly pb::MessageParser<ReqRmbShopMyOrderInfo> _parser = new pb::MessageParser<ReqRmbShopMyOrderInfo>(() => new ReqRmbShopMyOrderInfo());

    public static pb::MessageParser<ReqRmbShopMyOrderInfo> Parser { get { return _parser; } }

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
            input.SkipLastField();
            break;
        }
      }
    }

  }

  /// <summary>
  ///[MSG:32728] 我的订单列表
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AckRmbShopMyOrderInfo : pb::IMessage {
    /// <summary>
    /// A repeated PBRmbShopOrder list at field 1, tag 10, written only when OrdersFlag_ is set.
    /// </summary>
    private static readonly pb::MessageParser<AckRmbShopMyOrderInfo> _parser = new pb::MessageParser<AckRmbShopMyOrderInfo>(() => new AckRmbShopMyOrderInfo());

    public static pb::MessageParser<AckRmbShopMyOrderInfo> Parser { get { return _parser; } }

    public bool OrdersFlag_;
    private static readonly pb::FieldCodec<global::ProtoVO.PBRmbShopOrder> _repeated_orders_codec
        = pb::FieldCodec.ForMessage(10, global::ProtoVO.PBRmbShopOrder.Parser);
    private readonly pbc::RepeatedField<global::ProtoVO.PBRmbShopOrder> orders_ = new pbc::RepeatedField<global::ProtoVO.PBRmbShopOrder>();
    /// <summary>
    /// Any access to the getter raises OrdersFlag_, but an empty list still writes nothing.
    /// </summary>
    public pbc::RepeatedField<global::ProtoVO.PBRmbShopOrder> Orders {
      get {
        OrdersFlag_ = true;
        return orders_;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (OrdersFlag_) {
        orders_.WriteTo(output, _repeated_orders_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (OrdersFlag_) {
        size += orders_.CalculateSize(_repeated_orders_codec);
      }
      return size;
    }

    /// <summary>
    /// Each tag-10 record appends one order; earlier contents are kept.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // orders_ is used directly here, so the flag has to be set by hand.
            orders_.AddEntriesFrom(input, _repeated_orders_codec);
            OrdersFlag_ = true;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///[MSG:-30300] 请求玩家竞技场首页
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ReqArenaHomePage : pb::IMessage {
    /// <summary>
    /// Two int32 fields, Type at number 1 and ArenaType at number 2, each sent only when it has
    /// been assigned.
    /// </summary>
    private static readonly pb::MessageParser<ReqArenaHomePage> _parser = new pb::MessageParser<ReqArenaHomePage>(() => new ReqArenaHomePage());

    public static pb::MessageParser<ReqArenaHomePage> Parser { get { return _parser; } }

    public bool TypeFlag_;
    private int type_;
    /// <summary>
    /// 1位置展示战报
    /// </summary>
    public int Type {
      get { return type_; }
      set {
        type_ = value;
        TypeFlag_ = true;
      }
    }

    public bool ArenaTypeFlag_;
    private int arenaType_;
    /// <summary>
    /// 类型
    /// </summary>
    public int ArenaType {
      get { return arenaType_; }
      set {
        arenaType_ = value;
        ArenaTypeFlag_ = true;
      }
    }

    /// <summary>
    /// Type = 1 and ArenaType = 3 write 08 01 10 03.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (TypeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Type);
      }
      if (ArenaTypeFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(ArenaType);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (TypeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      if (ArenaTypeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ArenaType);
      }
      return size;
    }

    /// <summary>
    /// Only tags 8 and 16 are recognised; every other tag is skipped.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Type = input.ReadInt32();
            break;
          }
          case 16: {
            ArenaType = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Element type for AckArenaHomePage.RewardInfo, with two int32 fields: ConfigId at 1 and State
  /// at 2. Each instance is framed inside the parent's length-delimited tag-10 record.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PBRewardInfo : pb::IMessage {
    private static readonly pb::MessageParser<PBRewardInfo> _parser = new pb::MessageParser<PBRewardInfo>(() => new PBRewardInfo());

    public static pb::MessageParser<PBRewardInfo> Parser { get { return _parser; } }

    public bool ConfigIdFlag_;
    private int configId_;
    public int ConfigId {
      get { return configId_; }
      set {
        configId_ = value;
        ConfigIdFlag_ = true;
      }
    }

    public bool StateFlag_;
    private int state_;
    /// <summary>
    /// 0：还未领取 1：已领取
    /// </summary>
    public int State {
      get { return state_; }
      set {
        state_ = value;
        StateFlag_ = true;
      }
    }

    /// <summary>
    /// ConfigId = 1001 and State = 1 give tag 08, the varint E9 07, then tag 10 and 01: five bytes.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (ConfigIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(ConfigId);
      }
      if (StateFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(State);
      }
    }

    /// <summary>
    /// For the example, (1 + 2) + (1 + 1) = 5 bytes, matching WriteTo.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (ConfigIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
      }
      if (StateFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(State);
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
            ConfigId = input.ReadInt32();
            break;
          }
          case 16: {
            State = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///[MSG:30300] 玩家竞技场首页
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AckArenaHomePage : pb::IMessage {
    /// <summary>
    /// Has nine fields, numbered 1 to 9: three repeated embedded-message lists, five int32 scalars
    /// and one int64 scalar. WriteTo, CalculateSize and MergeFrom each handle all nine in
    /// field-number order. All three methods must be changed together when a field is added.
    /// </summary>
    private static readonly pb::MessageParser<AckArenaHomePage> _parser = new pb::MessageParser<AckArenaHomePage>(() => new AckArenaHomePage());

    public static pb::MessageParser<AckArenaHomePage> Parser { get { return _parser; } }

    /// <summary>
    /// RewardInfo is field 1, and its tag 10 = (1 &lt;&lt; 3) | 2 marks a length-delimited record.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PBRewardInfo> _repeated_rewardInfo_codec
        = pb::FieldCodec.ForMessage(10, global::ProtoVO.PBRewardInfo.Parser);
    private readonly pbc::RepeatedField<global::ProtoVO.PBRewardInfo> rewardInfo_ = new pbc::RepeatedField<global::ProtoVO.PBRewardInfo>();
    public bool RewardInfoFlag_;
    /// <summary>
    /// 奖励信息
    /// </summary>
    public pbc::RepeatedField<global::ProtoVO.PBRewardInfo> RewardInfo {
      get {
        RewardInfoFlag_ = true;
        return rewardInfo_;
      }
    }

    public bool RemainTimeFlag_;
    /// <summary>
    /// Stored as int64 and written with WriteInt64 under tag 16, so values beyond the int32 range
    /// survive the round trip.
    /// </summary>
    private long remainTime_;
    /// <summary>
    /// 活动剩余时间
    /// </summary>
    public long RemainTime {
      get { return remainTime_; }
      set {
        remainTime_ = value;
        RemainTimeFlag_ = true;
      }
    }

    public bool RankConfigIdFlag_;
    private int rankConfigId_;
    /// <summary>
    /// 活动名次奖励
    /// </summary>
    public int RankConfigId {
      get { return rankConfigId_; }
      set {
        rankConfigId_ = value;
        RankConfigIdFlag_ = true;
      }
    }

    public bool RemainTimesFlag_;
    private int remainTimes_;
    /// <summary>
    /// 剩余挑战次数
    /// </summary>
    public int RemainTimes {
      get { return remainTimes_; }
      set {
        remainTimes_ = value;
        RemainTimesFlag_ = true;
      }
    }

    /// <summary>
    /// BattleMsg is field 5, and its tag 42 = (5 &lt;&lt; 3) | 2.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PBBattleMsg> _repeated_battleMsg_codec
        = pb::FieldCodec.ForMessage(42, global::ProtoVO.PBBattleMsg.Parser);
    private readonly pbc::RepeatedField<global::ProtoVO.PBBattleMsg> battleMsg_ = new pbc::RepeatedField<global::ProtoVO.PBBattleMsg>();
    public bool BattleMsgFlag_;
    /// <summary>
    /// 全服战报
    /// </summary>
    public pbc::RepeatedField<global::ProtoVO.PBBattleMsg> BattleMsg {
      get {
        BattleMsgFlag_ = true;
        return battleMsg_;
      }
    }

    public bool RankRatioFlag_;
    private int rankRatio_;
    /// <summary>
    /// 全服排名%  50：50%
    /// </summary>
    public int RankRatio {
      get { return rankRatio_; }
      set {
        rankRatio_ = value;
        RankRatioFlag_ = true;
      }
    }

    public bool CrossTypeFlag_;
    private int crossType_;
    /// <summary>
    /// 是否开启跨服匹配  0：否  1：是
    /// </summary>
    public int CrossType {
      get { return crossType_; }
      set {
        crossType_ = value;
        CrossTypeFlag_ = true;
      }
    }

    public bool TypeFlag_;
    private int type_;
    /// <summary>
    /// 1位置展示战报
    /// </summary>
    public int Type {
      get { return type_; }
      set {
        type_ = value;
        TypeFlag_ = true;
      }
    }

    /// <summary>
    /// The same PBBattleMsg parser is reused for field 9, whose tag is 74 = (9 &lt;&lt; 3) | 2. The
    /// two battle-message lists differ only by tag, so a record's tag alone decides which list it
    /// lands in.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PBBattleMsg> _repeated_myBattleMsg_codec
        = pb::FieldCodec.ForMessage(74, global::ProtoVO.PBBattleMsg.Parser);
    private readonly pbc::RepeatedField<global::ProtoVO.PBBattleMsg> myBattleMsg_ = new pbc::RepeatedField<global::ProtoVO.PBBattleMsg>();
    public bool MyBattleMsgFlag_;
    /// <summary>
    /// 个人战报
    /// </summary>
    public pbc::RepeatedField<global::ProtoVO.PBBattleMsg> MyBattleMsg {
      get {
        MyBattleMsgFlag_ = true;
        return myBattleMsg_;
      }
    }

    /// <summary>
    /// Scalars use tags 16, 24, 32, 48, 56 and 64, which are fields 2, 3, 4, 6, 7 and 8 with varint
    /// wire type; lists go out under their codec's tag. Only flagged members are written, so a
    /// message with just RemainTimes = 3 is the two bytes 20 03.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (RewardInfoFlag_) {
        rewardInfo_.WriteTo(output, _repeated_rewardInfo_codec);
      }
      if (RemainTimeFlag_) {
        output.WriteRawTag(16);
        output.WriteInt64(RemainTime);
      }
      if (RankConfigIdFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(RankConfigId);
      }
      if (RemainTimesFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(RemainTimes);
      }
      if (BattleMsgFlag_) {
        battleMsg_.WriteTo(output, _repeated_battleMsg_codec);
      }
      if (RankRatioFlag_) {
        output.WriteRawTag(48);
        output.WriteInt32(RankRatio);
      }
      if (CrossTypeFlag_) {
        output.WriteRawTag(56);
        output.WriteInt32(CrossType);
      }
      if (TypeFlag_) {
        output.WriteRawTag(64);
        output.WriteInt32(Type);
      }
      if (MyBattleMsgFlag_) {
        myBattleMsg_.WriteTo(output, _repeated_myBattleMsg_codec);
      }
    }

    /// <summary>
    /// Every scalar here has a one-byte tag because all field numbers stay below 16. For example,
    /// RemainTime = 86400 costs 1 + 3 = 4 bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (RewardInfoFlag_) {
        size += rewardInfo_.CalculateSize(_repeated_rewardInfo_codec);
      }
      if (RemainTimeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RemainTime);
      }
      if (RankConfigIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RankConfigId);
      }
      if (RemainTimesFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RemainTimes);
      }
      if (BattleMsgFlag_) {
        size += battleMsg_.CalculateSize(_repeated_battleMsg_codec);
      }
      if (RankRatioFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RankRatio);
      }
      if (CrossTypeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CrossType);
      }
      if (TypeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      if (MyBattleMsgFlag_) {
        size += myBattleMsg_.CalculateSize(_repeated_myBattleMsg_codec);
      }
      return size;
    }

    /// <summary>
    /// Only the exact tag values listed match. The same field number arriving with another wire
    /// type falls to the default case and is skipped. List records append to their list and set the
    /// flag by hand, while scalars go through their setters.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            rewardInfo_.AddEntriesFrom(input, _repeated_rewardInfo_codec);
            RewardInfoFlag_ = true;
            break;
          }
          case 16: {
            RemainTime = input.ReadInt64();
            break;
          }
          case 24: {
            RankConfigId = input.ReadInt32();
            break;
          }
          case 32: {
            RemainTimes = input.ReadInt32();
            break;
          }
          case 42: {
            // Appends to the global battle-message list, keeping any entries already present.
            battleMsg_.AddEntriesFrom(input, _repeated_battleMsg_codec);
            BattleMsgFlag_ = true;
            break;
          }
          case 48: {
            RankRatio = input.ReadInt32();
            break;
          }
          case 56: {
            CrossType = input.ReadInt32();
            break;
          }
          case 64: {
            Type = input.ReadInt32();
            break;
          }
          case 74: {
            // Appends to the personal battle-message list. The list is separate from field 5 even
            // though the element type is the same.
            myBattleMsg_.AddEntriesFrom(input, _repeated_myBattleMsg_codec);
            MyBattleMsgFlag_ = true;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///[MSG:-30301] 战报信息
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PBBattleMsg : pb::IMessage {
    /// <summary>
    /// Element type for both battle-message lists in AckArenaHomePage, with two string fields: Win
    /// at number 1 and Lose at number 2.
    /// </summary>
    private static readonly pb::MessageParser<PBBattleMsg> _parser = new pb::MessageParser<PBBattleMsg>(() => new PBBattleMsg());

    public static pb::MessageParser<PBBattleMsg> Parser { get { return _parser; } }

    private string win_ = "";
    public bool WinFlag_;
    /// <summary>
    /// 胜利者
    /// </summary>
    public string Win {
      get { return win_; }
      set {
        // Null throws ArgumentNullException, while "" is accepted and sent once flagged; Lose
        // follows the same rule.
        win_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        WinFlag_ = true;
      }
    }

    private string lose_ = "";
    public bool LoseFlag_;
    /// <summary>
    /// 失败者
    /// </summary>
    public string Lose {
      get { return lose_; }
      set {
        lose_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        LoseFlag_ = true;
      }
    }

    /// <summary>
    /// Tags 10 and 18 are fields 1 and 2 with length-delimited wire type. Win = "a" and Lose = "b"
    /// write 0A 01 61 12 01 62.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (WinFlag_) {
        output.WriteRawTag(10);
        output.WriteString(Win);
      }
      if (LoseFlag_) {
        output.WriteRawTag(18);
        output.WriteString(Lose);
      }
    }

    /// <summary>
    /// That example sizes to (1 + 1 + 1) * 2 = 6 bytes, matching WriteTo.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (WinFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Win);
      }
      if (LoseFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Lose);
      }
      return size;
    }

    /// <summary>
    /// Each string is read as length-prefixed UTF-8 and assigned through its setter, which sets the
    /// matching flag.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            Win = input.ReadString();
            break;
          }
          case 18: {
            Lose = input.ReadString();
            break;
          }
        }
      }
    }

  }
  #endregion

}
