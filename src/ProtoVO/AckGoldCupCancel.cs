/*
 * Carries the reply listing players whose sign-up was cancelled, plus an int pvpType, as protobuf
 * fields 1 and 2. Each field has a public presence flag. The setter and the list getter raise it,
 * and WriteTo and CalculateSize include only flagged fields, so both must test the same flags in
 * the same order. MergeFrom reads tags until the input ends, appending players and overwriting the
 * scalar.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages

namespace ProtoVO {
  /// <summary>
  /// 返回取消报名
  /// </summary>
  public sealed class AckGoldCupCancel : pb::IMessage {

    /// <summary> Field number for the "infos" field. </summary>
    public const int InfosFieldNumber = 1;
    /// <summary>
    /// Presence flag for Infos. It becomes true when the getter is read or MergeFrom sees tag 10,
    /// even if the list stays empty.
    /// </summary>
    public bool InfosFlag_;

    private readonly pbc::RepeatedField<global::ProtoVO.PBSimplePlayerInfo> infos_ = new pbc::RepeatedField<global::ProtoVO.PBSimplePlayerInfo>();
    /// <summary>
    /// 取消人
    /// </summary>
    public pbc::RepeatedField<global::ProtoVO.PBSimplePlayerInfo> Infos {
      // Merely reading the list marks it present, so code that only inspects Infos also raises
      // InfosFlag_.
      get { InfosFlag_ = true;
      return infos_; }
    }

    /// <summary> Field number for the "pvpType" field. </summary>
    public const int PvpTypeFieldNumber = 2;
    public bool PvpTypeFlag_;

    private int pvpType_;
    /// <summary>
    /// 1充值赛-2金币赛
    /// </summary>
    public int PvpType {
      get { return pvpType_; }
      set {
        pvpType_ = value;
        PvpTypeFlag_ = true;
      }
    }

    /// <summary>
    /// Parser to use for de-serializing messages.
    /// </summary>
    private static readonly pb::MessageParser<AckGoldCupCancel> _parser = new pb::MessageParser<AckGoldCupCancel>(() => new AckGoldCupCancel());
    public static pb::MessageParser<AckGoldCupCancel> Parser { get { return _parser; } }

    public void WriteTo(pb::CodedOutputStream output) {
      if (InfosFlag_) {
        // The codec writes each player as tag 10 (field 1, length-delimited), then its length and
        // bytes. An empty list adds nothing.
        infos_.WriteTo(output, _repeated_infos_codec);
      }
      if (PvpTypeFlag_) {
        // Tag 16 is (2 << 3) | 0, field 2 as a varint, so PvpType 2 encodes as bytes 16, 2.
        output.WriteRawTag(16);
        output.WriteInt32(PvpType);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (InfosFlag_) {
        size += infos_.CalculateSize(_repeated_infos_codec);
      }
      if (PvpTypeFlag_) {
        // One tag byte plus the varint length. A value of 2 gives 1 + 1 = 2, while a negative
        // value takes 10 varint bytes, so 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PvpType);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped rather than rejected.
            input.SkipLastField();
            break;
          case 10: {
            // Appends to existing entries, so merging twice accumulates players.
            infos_.AddEntriesFrom(input, _repeated_infos_codec);
            InfosFlag_ = true;
            break;
          }
          case 16: {
            PvpType = input.ReadInt32();
            PvpTypeFlag_ = true;
            break;
          }
        }
      }
    }

    private static readonly pb::FieldCodec<global::ProtoVO.PBSimplePlayerInfo> _repeated_infos_codec
        = pb::FieldCodec.ForMessage(10, global::ProtoVO.PBSimplePlayerInfo.Parser);
  }

}

#endregion
