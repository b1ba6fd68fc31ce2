/*
 * Holds the sign-up reply: a list of per-player sign-up records, a remaining-seconds count, the
 * pvpType and a vote type, as protobuf fields 1 to 4. Setters and the Infos getter raise matching
 * public flags. WriteTo emits flagged fields in field order with tags 10, 16, 24 and 32, and
 * CalculateSize tests the same flags so its total equals the bytes written. MergeFrom consumes
 * tags until ReadTag returns 0, appending records, and for each scalar the last value read wins.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages

namespace ProtoVO {
  /// <summary>
  /// 返回登记信息
  /// </summary>
  public sealed class AckGoldCupSignUpAgree : pb::IMessage {

    /// <summary> Field number for the "infos" field. </summary>
    public const int InfosFieldNumber = 1;
    /// <summary>
    /// Raised by reading Infos or by parsing tag 10. It stays true unless cleared by hand.
    /// </summary>
    public bool InfosFlag_;

    private readonly pbc::RepeatedField<global::ProtoVO.PBGoldCupSignUpAgreeInfo> infos_ = new pbc::RepeatedField<global::ProtoVO.PBGoldCupSignUpAgreeInfo>();
    /// <summary>
    /// 玩家报名信息
    /// </summary>
    public pbc::RepeatedField<global::ProtoVO.PBGoldCupSignUpAgreeInfo> Infos {
      // Any read, even just to count entries, marks the list for output.
      get { InfosFlag_ = true;
      return infos_; }
    }

    /// <summary> Field number for the "second" field. </summary>
    public const int SecondFieldNumber = 2;
    /// <summary>
    /// Public, so clearing it drops Second from the output while second_ keeps its value.
    /// </summary>
    public bool SecondFlag_;

    private int second_;
    /// <summary>
    /// 剩余时间
    /// </summary>
    public int Second {
      get { return second_; }
      set {
        second_ = value;
        SecondFlag_ = true;
      }
    }

    /// <summary> Field number for the "pvpType" field. </summary>
    public const int PvpTypeFieldNumber = 3;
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

    /// <summary> Field number for the "voteType" field. </summary>
    public const int VoteTypeFieldNumber = 4;
    public bool VoteTypeFlag_;

    private int voteType_;
    /// <summary>
    /// 投票类型 0正常-1提前投了
    /// </summary>
    public int VoteType {
      get { return voteType_; }
      set {
        voteType_ = value;
        VoteTypeFlag_ = true;
      }
    }

    /// <summary>
    /// Parser to use for de-serializing messages.
    /// </summary>
    private static readonly pb::MessageParser<AckGoldCupSignUpAgree> _parser = new pb::MessageParser<AckGoldCupSignUpAgree>(() => new AckGoldCupSignUpAgree());
    public static pb::MessageParser<AckGoldCupSignUpAgree> Parser { get { return _parser; } }

    public void WriteTo(pb::CodedOutputStream output) {
      if (InfosFlag_) {
        // Each PBGoldCupSignUpAgreeInfo is written via the codec as tag 10, a length, then its own
        // fields.
        infos_.WriteTo(output, _repeated_infos_codec);
      }
      if (SecondFlag_) {
        // Tag 16 = (2 << 3) | 0, field 2 as a varint.
        output.WriteRawTag(16);
        output.WriteInt32(Second);
      }
      if (PvpTypeFlag_) {
        // Tag 24 = (3 << 3) | 0, field 3 as a varint.
        output.WriteRawTag(24);
        output.WriteInt32(PvpType);
      }
      if (VoteTypeFlag_) {
        // Tag 32 = (4 << 3) | 0, field 4 as a varint.
        output.WriteRawTag(32);
        output.WriteInt32(VoteType);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (InfosFlag_) {
        size += infos_.CalculateSize(_repeated_infos_codec);
      }
      if (SecondFlag_) {
        // For example, Second 30 adds 1 tag byte + 1 varint byte. A value of 300 needs two varint
        // bytes, giving 3.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Second);
      }
      if (PvpTypeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PvpType);
      }
      if (VoteTypeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(VoteType);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // Each tag-10 occurrence parses one record and appends it.
            infos_.AddEntriesFrom(input, _repeated_infos_codec);
            InfosFlag_ = true;
            break;
          }
          case 16: {
            // A repeated tag 16 overwrites the earlier value.
            Second = input.ReadInt32();
            SecondFlag_ = true;
            break;
          }
          case 24: {
            PvpType = input.ReadInt32();
            PvpTypeFlag_ = true;
            break;
          }
          case 32: {
            VoteType = input.ReadInt32();
            VoteTypeFlag_ = true;
            break;
          }
        }
      }
    }

    private static readonly pb::FieldCodec<global::ProtoVO.PBGoldCupSignUpAgreeInfo> _repeated_infos_codec
        = pb::FieldCodec.ForMessage(10, global::ProtoVO.PBGoldCupSignUpAgreeInfo.Parser);
  }

}

#endregion
