/*
 * Carries vote results as protobuf fields 1 to 5: a packed list of vote ints, the voted tier
 * index, a vote status, a list of schedule messages and a sign-up start time string. Each field
 * has a public presence flag, raised by setters, by the list getters and by MergeFrom. WriteTo and
 * CalculateSize walk the flags in the same order, so the computed size matches the written bytes.
 * MergeFrom accepts the vote list both packed and unpacked, appends to both lists, and overwrites
 * the scalars and the string.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages

namespace ProtoVO {
  /// <summary>
  /// 返回投票信息
  /// </summary>
  public sealed class AckGoldCupVoteInfo : pb::IMessage {

    /// <summary> Field number for the "votes" field. </summary>
    public const int VotesFieldNumber = 1;
    /// <summary>
    /// Raised by reading Votes or by parsing tag 8 or 10.
    /// </summary>
    public bool VotesFlag_;

    /// <summary>
    /// Int list that _repeated_votes_codec writes packed under tag 10.
    /// </summary>
    private readonly pbc::RepeatedField<int> votes_ = new pbc::RepeatedField<int>();
    /// <summary>
    /// 投票结果
    /// </summary>
    public pbc::RepeatedField<int> Votes {
      get { VotesFlag_ = true;
      return votes_; }
    }

    /// <summary> Field number for the "voteIndex" field. </summary>
    public const int VoteIndexFieldNumber = 2;
    public bool VoteIndexFlag_;

    private int voteIndex_;
    /// <summary>
    /// 投票的段位
    /// </summary>
    public int VoteIndex {
      get { return voteIndex_; }
      set {
        voteIndex_ = value;
        VoteIndexFlag_ = true;
      }
    }

    /// <summary> Field number for the "voteResult" field. </summary>
    public const int VoteResultFieldNumber = 3;
    public bool VoteResultFlag_;

    private int voteResult_;
    /// <summary>
    /// 投票状态 0正常，1投票已满
    /// </summary>
    public int VoteResult {
      get { return voteResult_; }
      set {
        voteResult_ = value;
        VoteResultFlag_ = true;
      }
    }

    /// <summary> Field number for the "scheduleInfos" field. </summary>
    public const int ScheduleInfosFieldNumber = 4;
    /// <summary>
    /// Raised by the ScheduleInfos getter or by tag 34.
    /// </summary>
    public bool ScheduleInfosFlag_;

    private readonly pbc::RepeatedField<global::ProtoVO.PBGoldCupSchedule> scheduleInfos_ = new pbc::RepeatedField<global::ProtoVO.PBGoldCupSchedule>();
    /// <summary>
    /// 投票完信息
    /// </summary>
    public pbc::RepeatedField<global::ProtoVO.PBGoldCupSchedule> ScheduleInfos {
      get { ScheduleInfosFlag_ = true;
      return scheduleInfos_; }
    }

    /// <summary> Field number for the "signUpTime" field. </summary>
    public const int SignUpTimeFieldNumber = 5;
    public bool SignUpTimeFlag_;

    /// <summary>
    /// Starts as an empty string rather than null, so a raised flag with no assignment still writes
    /// a valid empty string.
    /// </summary>
    private string signUpTime_ = "";
    /// <summary>
    /// 报名开始时间，格式yyyy-MM-dd HH:mm:ss
    /// </summary>
    public string SignUpTime {
      get { return signUpTime_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, and the flag is raised only after
        // that check passes.
        signUpTime_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        SignUpTimeFlag_ = true;
      }
    }

    /// <summary>
    /// Parser to use for de-serializing messages.
    /// </summary>
    private static readonly pb::MessageParser<AckGoldCupVoteInfo> _parser = new pb::MessageParser<AckGoldCupVoteInfo>(() => new AckGoldCupVoteInfo());
    public static pb::MessageParser<AckGoldCupVoteInfo> Parser { get { return _parser; } }

    public void WriteTo(pb::CodedOutputStream output) {
      if (VotesFlag_) {
        // Packed form is one tag 10, the byte length of all varints, then the values. For votes 3
        // and 5 that is 10, 2, 3, 5.
        votes_.WriteTo(output, _repeated_votes_codec);
      }
      if (VoteIndexFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(VoteIndex);
      }
      if (VoteResultFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(VoteResult);
      }
      if (ScheduleInfosFlag_) {
        // Each schedule goes out as tag 34, which is (4 << 3) | 2, followed by its length and
        // bytes.
        scheduleInfos_.WriteTo(output, _repeated_scheduleInfos_codec);
      }
      if (SignUpTimeFlag_) {
        // Tag 42 = (5 << 3) | 2, a length-delimited UTF-8 string.
        output.WriteRawTag(42);
        output.WriteString(SignUpTime);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (VotesFlag_) {
        size += votes_.CalculateSize(_repeated_votes_codec);
      }
      if (VoteIndexFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(VoteIndex);
      }
      if (VoteResultFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(VoteResult);
      }
      if (ScheduleInfosFlag_) {
        size += scheduleInfos_.CalculateSize(_repeated_scheduleInfos_codec);
      }
      if (SignUpTimeFlag_) {
        // ComputeStringSize counts the length prefix and the UTF-8 bytes. A 19-character ASCII
        // timestamp gives 1 + 1 + 19 = 21.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SignUpTime);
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
          // Tag 10 is the packed form and tag 8 a single unpacked value. AddEntriesFrom reads
          // either and appends.
          case 10:
          case 8: {
            votes_.AddEntriesFrom(input, _repeated_votes_codec);
            VotesFlag_ = true;
            break;
          }
          case 16: {
            VoteIndex = input.ReadInt32();
            VoteIndexFlag_ = true;
            break;
          }
          case 24: {
            VoteResult = input.ReadInt32();
            VoteResultFlag_ = true;
            break;
          }
          case 34: {
            // Appends each parsed schedule to the list.
            scheduleInfos_.AddEntriesFrom(input, _repeated_scheduleInfos_codec);
            ScheduleInfosFlag_ = true;
            break;
          }
          case 42: {
            // The value read goes through the setter, so it passes the null check and raises the
            // flag.
            SignUpTime = input.ReadString();
            SignUpTimeFlag_ = true;
            break;
          }
        }
      }
    }

    /// <summary>
    /// Field 1 codec built with packed tag 10, which fixes the tag written for the whole list.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_votes_codec
        = pb::FieldCodec.ForInt32(10);
    private static readonly pb::FieldCodec<global::ProtoVO.PBGoldCupSchedule> _repeated_scheduleInfos_codec
        = pb::FieldCodec.ForMessage(34, global::ProtoVO.PBGoldCupSchedule.Parser);
  }

}

#endregion
