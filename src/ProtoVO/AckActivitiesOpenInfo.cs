/*
 * Defines the weekly activity messages: an item made of a language id and its string parameters, a
 * row that groups an id, a time string and a list of items, and a request with no fields. As in
 * the other messages, each field has a public flag that setters and collection getters turn on,
 * and only flagged fields are serialized. Rows nest items as length-delimited sub-messages, so a
 * row's size includes each item's own CalculateSize plus its tag and length prefix.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

  /// <summary>
  ///———————————————趣味活动周奖活动——————————————————————
  ///协议58 玩家次周活动信息
  /// </summary>
  public sealed class PBActivitiesWeekItem : pb::IMessage {
public bool LangIdFlag_;
    /// <summary>
    ///需要替换的配置表数据的语言包id
    /// </summary>
    private int langId_;
    /// <summary>
    ///语言包的参数
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_params_codec
        = pb::FieldCodec.ForString(18);
    /// <summary>
    /// Field 2 strings. Each is written with its own tag 18, a UTF-8 byte length, and the bytes.
    /// Strings have no packed form.
    /// </summary>
    private readonly pbc::RepeatedField<string> params_ = new pbc::RepeatedField<string>();
public bool ParamsFlag_;
    private static readonly pb::MessageParser<PBActivitiesWeekItem> _parser = new pb::MessageParser<PBActivitiesWeekItem>(() => new PBActivitiesWeekItem());
    public static pb::MessageParser<PBActivitiesWeekItem> Parser { get { return _parser; } }

    public int LangId {
      get { return langId_; }
      set {
        langId_ = value;
        LangIdFlag_ = true;
      }
    }

    /// <summary>
    /// Any read of this property marks the list present, including reads that only inspect it.
    /// </summary>
    public pbc::RepeatedField<string> Params {
      get {
        ParamsFlag_ = true;
        return params_;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (LangIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(LangId);
      }
      if (ParamsFlag_) {
        params_.WriteTo(output, _repeated_params_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (LangIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LangId);
      }
      if (ParamsFlag_) {
        size += params_.CalculateSize(_repeated_params_codec);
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
            LangId = input.ReadInt32();
            LangIdFlag_ = true;
            break;
          }
          case 18: {
            // Each tag 18 appends one string, so parameter order follows the order on the wire.
            params_.AddEntriesFrom(input, _repeated_params_codec);
            ParamsFlag_ = true;
            break;
          }
        }
      }
    }
  }

  public sealed class PBActivitiesWeekRow : pb::IMessage {
public bool IdFlag_;
    private int id_;
    /// <summary>
    ///可填可不填，因为表里面有存在@protected 标记的数据
    /// </summary>
public bool TimeFlag_;
    /// <summary>
    /// Starts as empty rather than null. The setter passes values through CheckNotNull, which
    /// throws on null, so Time is never null.
    /// </summary>
    private string time_ = "";
    /// <summary>
    ///开放时间
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PBActivitiesWeekItem> _repeated_items_codec
        = pb::FieldCodec.ForMessage(26, global::ProtoVO.PBActivitiesWeekItem.Parser);
    private readonly pbc::RepeatedField<global::ProtoVO.PBActivitiesWeekItem> items_ = new pbc::RepeatedField<global::ProtoVO.PBActivitiesWeekItem>();
public bool ItemsFlag_;
    private static readonly pb::MessageParser<PBActivitiesWeekRow> _parser = new pb::MessageParser<PBActivitiesWeekRow>(() => new PBActivitiesWeekRow());
    public static pb::MessageParser<PBActivitiesWeekRow> Parser { get { return _parser; } }

    public int Id {
      get { return id_; }
      set {
        id_ = value;
        IdFlag_ = true;
      }
    }

    public string Time {
      get { return time_; }
      set {
        // Null throws here before the flag is touched, so a failed assignment leaves both time_
        // and TimeFlag_ unchanged.
        time_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        TimeFlag_ = true;
      }
    }

    public pbc::RepeatedField<global::ProtoVO.PBActivitiesWeekItem> Items {
      get {
        ItemsFlag_ = true;
        return items_;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (IdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Id);
      }
      if (TimeFlag_) {
        output.WriteRawTag(18);
        output.WriteString(Time);
      }
      if (ItemsFlag_) {
        items_.WriteTo(output, _repeated_items_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (IdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
      }
      if (TimeFlag_) {
        // A string costs one tag byte, a length varint, and its UTF-8 byte count. For example,
        // "10:00" costs 1 + 1 + 5 = 7.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Time);
      }
      if (ItemsFlag_) {
        size += items_.CalculateSize(_repeated_items_codec);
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
          case 18: {
            Time = input.ReadString();
            TimeFlag_ = true;
            break;
          }
          case 26: {
            // Each tag 26 carries one item, parsed by PBActivitiesWeekItem.Parser and appended.
            items_.AddEntriesFrom(input, _repeated_items_codec);
            ItemsFlag_ = true;
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Request with no fields: it serializes to zero bytes, and its MergeFrom skips every tag it
  /// reads.
  /// </summary>
  public sealed class ReqActivitiesWeek : pb::IMessage {
    private static readonly pb::MessageParser<ReqActivitiesWeek> _parser = new pb::MessageParser<ReqActivitiesWeek>(() => new ReqActivitiesWeek());
    public static pb::MessageParser<ReqActivitiesWeek> Parser { get { return _parser; } }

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

}
