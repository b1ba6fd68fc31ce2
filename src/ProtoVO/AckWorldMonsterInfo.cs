/*
 * Carries three optional int counters (fields 1, 3 and 5), a list of int ids (field 2) and a list
 * of PBLiveWorldMonster messages (field 4), encoded by hand in field-number order. Scalar setters
 * and list getters raise per-field public flags. WriteTo and CalculateSize test the same flags in
 * the same order, which keeps the computed size equal to the bytes written. MergeFrom reads tags
 * until ReadTag returns 0. It overwrites scalars, appends to lists and skips any tag it does not
 * know.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
namespace ProtoVO {

  #region Messages
  public sealed class AckWorldMonsterInfo : pb::IMessage
  {
    public static pb::MessageParser<AckWorldMonsterInfo> Parser { get { return _parser; } }

    /// <summary>
    /// Public presence flag for UerItemCount; raising it by hand also sends the current value,
    /// which is 0 if never assigned.
    /// </summary>
    public bool UerItemCountFlag_;
    private int uerItemCount_;
    public int UerItemCount {
      get { return uerItemCount_; }
      set {
        uerItemCount_ = value;
        UerItemCountFlag_ = true;
      }
    }

    private readonly pbc::RepeatedField<int> killMonsterId_ = new pbc::RepeatedField<int>();
    public bool KillMonsterIdFlag_;
    public pbc::RepeatedField<int> KillMonsterId {
      get { KillMonsterIdFlag_ = true; return killMonsterId_; }
    }

    public bool ItemRewardCountFlag_;
    private int itemRewardCount_;
    public int ItemRewardCount {
      get { return itemRewardCount_; }
      set {
        itemRewardCount_ = value;
        ItemRewardCountFlag_ = true;
      }
    }

    private readonly pbc::RepeatedField<global::ProtoVO.PBLiveWorldMonster> liveMonster_ = new pbc::RepeatedField<global::ProtoVO.PBLiveWorldMonster>();
    public bool LiveMonsterFlag_;
    public pbc::RepeatedField<global::ProtoVO.PBLiveWorldMonster> LiveMonster {
      get { LiveMonsterFlag_ = true; return liveMonster_; }
    }

    public bool DailyRewardCountFlag_;
    private int dailyRewardCount_;
    public int DailyRewardCount {
      get { return dailyRewardCount_; }
      set {
        dailyRewardCount_ = value;
        DailyRewardCountFlag_ = true;
      }
    }

    #region Constructors
    public AckWorldMonsterInfo() {
    }
    #endregion

    private static readonly pb::MessageParser<AckWorldMonsterInfo> _parser = new pb::MessageParser<AckWorldMonsterInfo>(() => new AckWorldMonsterInfo());
    /// <summary>
    /// Packed codec: 18 is field 2 with wire type 2, so the ids go out as one length-prefixed block
    /// of varints.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_killMonsterId_codec
        = pb::FieldCodec.ForInt32(18U);
    private static readonly pb::FieldCodec<global::ProtoVO.PBLiveWorldMonster> _repeated_liveMonster_codec
        = pb::FieldCodec.ForMessage(34, global::ProtoVO.PBLiveWorldMonster.Parser);

    #region Writing/Reading
    public void WriteTo(pb::CodedOutputStream output) {
      if (UerItemCountFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(UerItemCount);
      }
      if (KillMonsterIdFlag_) {
        killMonsterId_.WriteTo(output, _repeated_killMonsterId_codec);
      }
      if (ItemRewardCountFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(ItemRewardCount);
      }
      if (LiveMonsterFlag_) {
        liveMonster_.WriteTo(output, _repeated_liveMonster_codec);
      }
      if (DailyRewardCountFlag_) {
        // Tag 40 is field 5 as a varint.
        output.WriteRawTag(40);
        output.WriteInt32(DailyRewardCount);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (UerItemCountFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UerItemCount);
      }
      if (KillMonsterIdFlag_) {
        // The size comes from the collection using the same packed codec as WriteTo and covers the
        // tag, the length prefix and each varint.
        size += killMonsterId_.CalculateSize(_repeated_killMonsterId_codec);
      }
      if (ItemRewardCountFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ItemRewardCount);
      }
      if (LiveMonsterFlag_) {
        size += liveMonster_.CalculateSize(_repeated_liveMonster_codec);
      }
      if (DailyRewardCountFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DailyRewardCount);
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
            UerItemCount = input.ReadInt32();
            break;
          }
          // Both encodings of field 2 are accepted: 18 is the packed block and 16 a single
          // unpacked varint. AddEntriesFrom reads whichever form the tag gives, so ids 3 and 7
          // arrive either as 18,2,3,7 or as 16,3,16,7.
          case 18:
          case 16: {
            killMonsterId_.AddEntriesFrom(input, _repeated_killMonsterId_codec);
            KillMonsterIdFlag_ = true;
            break;
          }
          case 24: {
            ItemRewardCount = input.ReadInt32();
            break;
          }
          case 34: {
            // Each tag-34 record is one length-prefixed PBLiveWorldMonster, parsed by its own
            // Parser and appended to the list.
            liveMonster_.AddEntriesFrom(input, _repeated_liveMonster_codec);
            LiveMonsterFlag_ = true;
            break;
          }
          case 40: {
            DailyRewardCount = input.ReadInt32();
            break;
          }
        }
      }
    }
    #endregion
  }

}
#endregion Designer generated code
