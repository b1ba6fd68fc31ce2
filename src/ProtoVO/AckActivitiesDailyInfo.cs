/*
 * Defines the wire messages for daily activity counts: per-activity rows, a reply that holds a
 * list of those rows with daily totals and claimed box ids, and a request that names one box. Each
 * field has a public flag next to it, and its setter turns that flag on. WriteTo and CalculateSize
 * include a field only when its flag is set, so a field set to zero is still sent while an
 * untouched field is left out. MergeFrom reads tags until the input returns 0, switches on the
 * combined field-number and wire-type tag, and skips any tag it does not know. CalculateSize must
 * match WriteTo byte for byte, because the length prefix of a nested message comes from it.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

  /// <summary>
  ///协议56 玩家次数信息
  ///趣味活动信息
  /// </summary>
  public sealed class PBActivitiesDailyInfo : pb::IMessage {
/// <summary>
/// Presence flag for id_. It is public and writable, so setting it back to false drops Id from the
/// next WriteTo without changing the stored value.
/// </summary>
public bool IdFlag_;
    private int id_;
    /// <summary>
    ///活动id
    /// </summary>
public bool StateFlag_;
    /// <summary>
    ///活动状态 1未开放 2报名中 3战斗中 4休息中 5已结束
    /// </summary>
    private int state_;
public bool CountFlag_;
    /// <summary>
    ///当天可完成次数
    /// </summary>
    private int count_;
public bool DegreeFlag_;
    /// <summary>
    ///当天完成次数
    /// </summary>
    private int degree_;
public bool FightTypeFlag_;
    /// <summary>
    ///所属战场类型
    /// </summary>
    private int fightType_;
public bool CrossTypeFlag_;
    /// <summary>
    ///预留字段
    /// </summary>
    private int crossType_;
public bool TotalCountFlag_;
    /// <summary>
    ///当天可以完成的总次数,用于界面显示，次数在count-degree
    /// </summary>
    private int totalCount_;
    /// <summary>
    /// Shared parser. Each parse starts from a new instance built by this factory, with every flag
    /// false, and then runs MergeFrom on it.
    /// </summary>
    private static readonly pb::MessageParser<PBActivitiesDailyInfo> _parser = new pb::MessageParser<PBActivitiesDailyInfo>(() => new PBActivitiesDailyInfo());
    public static pb::MessageParser<PBActivitiesDailyInfo> Parser { get { return _parser; } }

    /// <summary>
    /// Setting any value, including 0, marks the field present, and the property offers no way to
    /// unset it.
    /// </summary>
    public int Id {
      get { return id_; }
      set {
        id_ = value;
        IdFlag_ = true;
      }
    }

    public int State {
      get { return state_; }
      set {
        state_ = value;
        StateFlag_ = true;
      }
    }

    public int Count {
      get { return count_; }
      set {
        count_ = value;
        CountFlag_ = true;
      }
    }

    public int Degree {
      get { return degree_; }
      set {
        degree_ = value;
        DegreeFlag_ = true;
      }
    }

    public int FightType {
      get { return fightType_; }
      set {
        fightType_ = value;
        FightTypeFlag_ = true;
      }
    }

    public int CrossType {
      get { return crossType_; }
      set {
        crossType_ = value;
        CrossTypeFlag_ = true;
      }
    }

    public int TotalCount {
      get { return totalCount_; }
      set {
        totalCount_ = value;
        TotalCountFlag_ = true;
      }
    }

    /// <summary>
    /// Fields are written in field-number order. Each tag is the field number times 8 plus wire
    /// type 0 for varints, so 80 is field 10 and 96 is field 12, and numbers 5 through 9 are not
    /// used in this message.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (IdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Id);
      }
      if (StateFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(State);
      }
      if (CountFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(Count);
      }
      if (DegreeFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(Degree);
      }
      if (FightTypeFlag_) {
        output.WriteRawTag(80);
        output.WriteInt32(FightType);
      }
      if (CrossTypeFlag_) {
        output.WriteRawTag(88);
        output.WriteInt32(CrossType);
      }
      if (TotalCountFlag_) {
        output.WriteRawTag(96);
        output.WriteInt32(TotalCount);
      }
    }

    /// <summary>
    /// Each present field costs one tag byte, because every field number is below 16, plus its
    /// varint length. For example, Id = 300 needs 2 value bytes for 3 in total, and any negative
    /// int32 needs 10, for 11.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (IdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
      }
      if (StateFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(State);
      }
      if (CountFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Count);
      }
      if (DegreeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Degree);
      }
      if (FightTypeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FightType);
      }
      if (CrossTypeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CrossType);
      }
      if (TotalCountFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TotalCount);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. An input with no known
      // fields leaves every flag false.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped and not kept, so they are absent if this object is written
            // out again.
            input.SkipLastField();
            break;
          case 8: {
            // If the same tag appears twice, the later value overwrites the earlier one.
            Id = input.ReadInt32();
            IdFlag_ = true;
            break;
          }
          case 16: {
            State = input.ReadInt32();
            StateFlag_ = true;
            break;
          }
          case 24: {
            Count = input.ReadInt32();
            CountFlag_ = true;
            break;
          }
          case 32: {
            Degree = input.ReadInt32();
            DegreeFlag_ = true;
            break;
          }
          case 80: {
            FightType = input.ReadInt32();
            FightTypeFlag_ = true;
            break;
          }
          case 88: {
            CrossType = input.ReadInt32();
            CrossTypeFlag_ = true;
            break;
          }
          case 96: {
            TotalCount = input.ReadInt32();
            TotalCountFlag_ = true;
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Reply holding per-activity rows in Datas, the day's total in TotalDegree, claimed box ids in
  /// RewardedBox, and the IsSendAll flag.
  /// </summary>
  public sealed class AckActivitiesDailyInfo : pb::IMessage {
    /// <summary>
    /// Field 1 with wire type 2: each element is written with its own tag 10, a length prefix, and
    /// the nested PBActivitiesDailyInfo bytes.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PBActivitiesDailyInfo> _repeated_datas_codec
        = pb::FieldCodec.ForMessage(10, global::ProtoVO.PBActivitiesDailyInfo.Parser);
    private readonly pbc::RepeatedField<global::ProtoVO.PBActivitiesDailyInfo> datas_ = new pbc::RepeatedField<global::ProtoVO.PBActivitiesDailyInfo>();
public bool DatasFlag_;
    /// <summary>
    /// Reading this property marks the list present even if nothing is added, but an empty list
    /// still writes no bytes.
    /// </summary>
    public pbc::RepeatedField<global::ProtoVO.PBActivitiesDailyInfo> Datas {
      get {
        DatasFlag_ = true;
        return datas_;
      }
    }

public bool TotalDegreeFlag_;
    private int totalDegree_;
    /// <summary>
    ///当天总计完成次数
    /// </summary>
    public int TotalDegree {
      get { return totalDegree_; }
      set {
        totalDegree_ = value;
        TotalDegreeFlag_ = true;
      }
    }

    /// <summary>
    /// Tag 26 is field 3 with wire type 2, so the ids are written packed: one tag, one total
    /// length, then the varints back to back.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_rewardedBox_codec
        = pb::FieldCodec.ForInt32(26);
    private readonly pbc::RepeatedField<int> rewardedBox_ = new pbc::RepeatedField<int>();
public bool RewardedBoxFlag_;
    /// <summary>
    ///已领取的宝箱id
    /// </summary>
    public pbc::RepeatedField<int> RewardedBox {
      get {
        RewardedBoxFlag_ = true;
        return rewardedBox_;
      }
    }

public bool IsSendAllFlag_;
    private bool isSendAll_;
    /// <summary>
    ///是否一键领取过
    /// </summary>
    public bool IsSendAll {
      get { return isSendAll_; }
      set {
        isSendAll_ = value;
        IsSendAllFlag_ = true;
      }
    }

    private static readonly pb::MessageParser<AckActivitiesDailyInfo> _parser = new pb::MessageParser<AckActivitiesDailyInfo>(() => new AckActivitiesDailyInfo());
    public static pb::MessageParser<AckActivitiesDailyInfo> Parser { get { return _parser; } }

    public void WriteTo(pb::CodedOutputStream output) {
      if (DatasFlag_) {
        datas_.WriteTo(output, _repeated_datas_codec);
      }
      if (TotalDegreeFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(TotalDegree);
      }
      if (RewardedBoxFlag_) {
        rewardedBox_.WriteTo(output, _repeated_rewardedBox_codec);
      }
      if (IsSendAllFlag_) {
        output.WriteRawTag(32);
        output.WriteBool(IsSendAll);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (DatasFlag_) {
        size += datas_.CalculateSize(_repeated_datas_codec);
      }
      if (TotalDegreeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TotalDegree);
      }
      if (RewardedBoxFlag_) {
        size += rewardedBox_.CalculateSize(_repeated_rewardedBox_codec);
      }
      if (IsSendAllFlag_) {
        // A bool always costs one tag byte plus one value byte, whatever its value.
        size += 1 + 1;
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
            // AddEntriesFrom appends, so calling MergeFrom twice adds to the list instead of
            // replacing it.
            datas_.AddEntriesFrom(input, _repeated_datas_codec);
            DatasFlag_ = true;
            break;
          }
          case 16: {
            TotalDegree = input.ReadInt32();
            TotalDegreeFlag_ = true;
            break;
          }
          // Field 3 is accepted in both encodings: 26 for a packed block and 24 for a single
          // unpacked varint. Both append to rewardedBox_.
          case 26:
          case 24: {
            rewardedBox_.AddEntriesFrom(input, _repeated_rewardedBox_codec);
            RewardedBoxFlag_ = true;
            break;
          }
          case 32: {
            IsSendAll = input.ReadBool();
            IsSendAllFlag_ = true;
            break;
          }
        }
      }
    }
  }

  /// <summary>
  ///趣味活动每日奖励领取请求
  /// </summary>
  public sealed class ReqActivitiesDailyReward : pb::IMessage {
/// <summary>
/// This is the only field, so while its flag is unset the request serializes to zero bytes.
/// </summary>
public bool BoxIdFlag_;
    private int boxId_;
    /// <summary>
    ///宝箱id，该id是累积完成的总次数
    /// </summary>
    private static readonly pb::MessageParser<ReqActivitiesDailyReward> _parser = new pb::MessageParser<ReqActivitiesDailyReward>(() => new ReqActivitiesDailyReward());
    public static pb::MessageParser<ReqActivitiesDailyReward> Parser { get { return _parser; } }

    public int BoxId {
      get { return boxId_; }
      set {
        boxId_ = value;
        BoxIdFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (BoxIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(BoxId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (BoxIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BoxId);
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
            // As with the other scalar fields, the last BoxId on the wire wins.
            BoxId = input.ReadInt32();
            BoxIdFlag_ = true;
            break;
          }
        }
      }
    }
  }

}
