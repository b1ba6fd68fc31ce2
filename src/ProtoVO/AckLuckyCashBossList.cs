/*
 * Defines the messages for a boss list: per-boss details with a map position and two timing
 * values, a record pairing a name with a prop name, a request with no fields, and a reply carrying
 * a list of each. Every scalar and string field has a public presence flag that its setter sets.
 * WriteTo and CalculateSize include a field only when its flag is true, so zero or empty values
 * are still sent once assigned. The reply writes its two lists as repeated length-delimited
 * sub-messages under tags 10 and 18, and reading either list property marks it present. In each
 * type, MergeFrom loops over tags until the input ends and skips tags it does not know.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

  /// <summary>
  ///协议 1520
  ///幸运领取返回
  /// </summary>
  public sealed class PBLuckyCashBossInfo : pb::IMessage {
/// <summary>
/// Presence flag for monsterId_. Since 0 is a valid stored value, this flag is the only way to tell
/// a sent 0 from an unsent field.
/// </summary>
public bool MonsterIdFlag_;
    private int monsterId_;
    /// <summary>
    ///boss Id
    /// </summary>
public bool StatusFlag_;
    private int status_;
    /// <summary>
    ///状态
    /// </summary>
public bool MapIdFlag_;
    private int mapId_;
    /// <summary>
    ///所在地图
    /// </summary>
public bool XFlag_;
    private int x_;
    /// <summary>
    ///所在坐标
    /// </summary>
public bool YFlag_;
    private int y_;
public bool LastTimeFlag_;
    private int lastTime_;
public bool TotalTimeFlag_;
    private int totalTime_;
    /// <summary>
    /// The factory gives each parse a new instance with all flags false before MergeFrom fills it.
    /// </summary>
    private static readonly pb::MessageParser<PBLuckyCashBossInfo> _parser = new pb::MessageParser<PBLuckyCashBossInfo>(() => new PBLuckyCashBossInfo());
    public static pb::MessageParser<PBLuckyCashBossInfo> Parser { get { return _parser; } }

    public int MonsterId {
      get { return monsterId_; }
      set {
        monsterId_ = value;
        MonsterIdFlag_ = true;
      }
    }

    public int Status {
      get { return status_; }
      set {
        status_ = value;
        StatusFlag_ = true;
      }
    }

    public int MapId {
      get { return mapId_; }
      set {
        mapId_ = value;
        MapIdFlag_ = true;
      }
    }

    /// <summary>
    /// X and Y are separate fields 4 and 5, so setting only one sends only that coordinate. The
    /// getter returns 0 for an unsent coordinate; check XFlag_ and YFlag_ to tell the cases apart.
    /// </summary>
    public int X {
      get { return x_; }
      set {
        x_ = value;
        XFlag_ = true;
      }
    }

    public int Y {
      get { return y_; }
      set {
        y_ = value;
        YFlag_ = true;
      }
    }
    /// <summary>
    ///下个领取时间
    /// </summary>
    public int LastTime {
      get { return lastTime_; }
      set {
        lastTime_ = value;
        LastTimeFlag_ = true;
      }
    }
    /// <summary>
    ///总刷新时间
    /// </summary>
    public int TotalTime {
      get { return totalTime_; }
      set {
        totalTime_ = value;
        TotalTimeFlag_ = true;
      }
    }

    /// <summary>
    /// Tags 8 through 56 step by 8, covering fields 1 to 7 with wire type 0.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (MonsterIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(MonsterId);
      }
      if (StatusFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Status);
      }
      if (MapIdFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(MapId);
      }
      if (XFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(X);
      }
      if (YFlag_) {
        output.WriteRawTag(40);
        output.WriteInt32(Y);
      }
      if (LastTimeFlag_) {
        output.WriteRawTag(48);
        output.WriteInt32(LastTime);
      }
      if (TotalTimeFlag_) {
        output.WriteRawTag(56);
        output.WriteInt32(TotalTime);
      }
    }

    /// <summary>
    /// With all seven fields set to non-negative values below 128, the size is 7 × (1 + 1) = 14
    /// bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (MonsterIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MonsterId);
      }
      if (StatusFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Status);
      }
      if (MapIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MapId);
      }
      if (XFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(X);
      }
      if (YFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Y);
      }
      if (LastTimeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LastTime);
      }
      if (TotalTimeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TotalTime);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // An empty input returns tag 0 at once, leaving every field at 0 and every flag false.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            MonsterId = input.ReadInt32();
            MonsterIdFlag_ = true;
            break;
          }
          case 16: {
            Status = input.ReadInt32();
            StatusFlag_ = true;
            break;
          }
          case 24: {
            MapId = input.ReadInt32();
            MapIdFlag_ = true;
            break;
          }
          case 32: {
            X = input.ReadInt32();
            XFlag_ = true;
            break;
          }
          case 40: {
            Y = input.ReadInt32();
            YFlag_ = true;
            break;
          }
          case 48: {
            // Fields 6 and 7 arrive as tags 48 (6 × 8) and 56 (7 × 8).
            LastTime = input.ReadInt32();
            LastTimeFlag_ = true;
            break;
          }
          case 56: {
            TotalTime = input.ReadInt32();
            TotalTimeFlag_ = true;
            break;
          }
        }
      }
    }
  }

  /// <summary>
  ///玩家领取奖励记录
  /// </summary>
  public sealed class PBLuckyCashPlayerRecord : pb::IMessage {
public bool NameFlag_;
    /// <summary>
    /// Starts as empty rather than null, so Name can be read before anything is assigned.
    /// </summary>
    private string name_ = "";
public bool PropNameFlag_;
    private string propName_ = "";
    private static readonly pb::MessageParser<PBLuckyCashPlayerRecord> _parser = new pb::MessageParser<PBLuckyCashPlayerRecord>(() => new PBLuckyCashPlayerRecord());
    public static pb::MessageParser<PBLuckyCashPlayerRecord> Parser { get { return _parser; } }

    public string Name {
      get { return name_; }
      set {
        // CheckNotNull throws on null, so Name can be set to empty but never to null.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        NameFlag_ = true;
      }
    }

    /// <summary>
    ///道具名
    /// </summary>
    public string PropName {
      get { return propName_; }
      set {
        propName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        PropNameFlag_ = true;
      }
    }

    /// <summary>
    /// Tags 10 and 18 are fields 1 and 2 with wire type 2: a length prefix followed by UTF-8 bytes.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (NameFlag_) {
        output.WriteRawTag(10);
        output.WriteString(Name);
      }
      if (PropNameFlag_) {
        output.WriteRawTag(18);
        output.WriteString(PropName);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (NameFlag_) {
        // For example, a 3-byte name costs 1 + 1 + 3 = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (PropNameFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(PropName);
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
            // The value goes through the checked setter, and ReadString returns a string for every
            // well-formed field.
            Name = input.ReadString();
            NameFlag_ = true;
            break;
          }
          case 18: {
            PropName = input.ReadString();
            PropNameFlag_ = true;
            break;
          }
        }
      }
    }
  }

  /// <summary>
  ///请求boss List
  /// </summary>
  public sealed class ReqLuckyCashBossList : pb::IMessage {
    /// <summary>
    /// Request with no fields: it serializes to zero bytes, and its MergeFrom skips every tag it
    /// reads.
    /// </summary>
    private static readonly pb::MessageParser<ReqLuckyCashBossList> _parser = new pb::MessageParser<ReqLuckyCashBossList>(() => new ReqLuckyCashBossList());
    public static pb::MessageParser<ReqLuckyCashBossList> Parser { get { return _parser; } }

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
  ///返回
  /// </summary>
  public sealed class AckLuckyCashBossList : pb::IMessage {
    /// <summary>
    /// Field 1 codec: each boss entry gets its own tag 10 and length prefix, and is decoded by
    /// PBLuckyCashBossInfo.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PBLuckyCashBossInfo> _repeated_bossList_codec
        = pb::FieldCodec.ForMessage(10, global::ProtoVO.PBLuckyCashBossInfo.Parser);
    private readonly pbc::RepeatedField<global::ProtoVO.PBLuckyCashBossInfo> bossList_ = new pbc::RepeatedField<global::ProtoVO.PBLuckyCashBossInfo>();
public bool BossListFlag_;
    /// <summary>
    ///boss 列表
    /// </summary>
    public pbc::RepeatedField<global::ProtoVO.PBLuckyCashBossInfo> BossList {
      // Reading the property sets the flag, but an empty list still contributes no bytes to
      // WriteTo or CalculateSize.
      get {
        BossListFlag_ = true;
        return bossList_;
      }
    }

    /// <summary>
    /// Field 2 codec, with tag 18 per record, decoded by PBLuckyCashPlayerRecord.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PBLuckyCashPlayerRecord> _repeated_recordlList_codec
        = pb::FieldCodec.ForMessage(18, global::ProtoVO.PBLuckyCashPlayerRecord.Parser);
    private readonly pbc::RepeatedField<global::ProtoVO.PBLuckyCashPlayerRecord> recordlList_ = new pbc::RepeatedField<global::ProtoVO.PBLuckyCashPlayerRecord>();
public bool RecordlListFlag_;
    /// <summary>
    ///记录
    /// </summary>
    public pbc::RepeatedField<global::ProtoVO.PBLuckyCashPlayerRecord> RecordlList {
      get {
        RecordlListFlag_ = true;
        return recordlList_;
      }
    }

    private static readonly pb::MessageParser<AckLuckyCashBossList> _parser = new pb::MessageParser<AckLuckyCashBossList>(() => new AckLuckyCashBossList());
    public static pb::MessageParser<AckLuckyCashBossList> Parser { get { return _parser; } }

    public void WriteTo(pb::CodedOutputStream output) {
      if (BossListFlag_) {
        bossList_.WriteTo(output, _repeated_bossList_codec);
      }
      if (RecordlListFlag_) {
        recordlList_.WriteTo(output, _repeated_recordlList_codec);
      }
    }

    /// <summary>
    /// Each list's size is the sum, over its elements, of a tag byte, a length varint and the
    /// element's CalculateSize. For example, two boss entries of 14 bytes each give 2 × (1 + 1 +
    /// 14) = 32.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (BossListFlag_) {
        size += bossList_.CalculateSize(_repeated_bossList_codec);
      }
      if (RecordlListFlag_) {
        size += recordlList_.CalculateSize(_repeated_recordlList_codec);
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
            // Each tag 10 appends one entry, so a merge adds to any bosses already in the list.
            bossList_.AddEntriesFrom(input, _repeated_bossList_codec);
            BossListFlag_ = true;
            break;
          }
          case 18: {
            // Each tag 18 appends one record, and entries keep the order they had on the wire.
            recordlList_.AddEntriesFrom(input, _repeated_recordlList_codec);
            RecordlListFlag_ = true;
            break;
          }
        }
      }
    }
  }

}
