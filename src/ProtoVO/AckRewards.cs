/*
 * Wraps a list of RewardInfo messages as protobuf field 1, with a presence flag that gates WriteTo
 * and CalculateSize. MergeFrom appends decoded rewards to whatever the list already holds, so
 * merging two payloads concatenates them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

  /// <summary>
  /// 奖励集合
  /// </summary>
  public sealed class AckRewards : pb::IMessage  {
    private static readonly pb::MessageParser<AckRewards> _parser = new pb::MessageParser<AckRewards>(() => new AckRewards());

    public static pb::MessageParser<AckRewards> Parser { get { return _parser; } }

    /// <summary>
    /// 奖励
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.RewardInfo> _repeated_rewards_codec
        = pb::FieldCodec.ForMessage(10, global::ProtoVO.RewardInfo.Parser);
    private readonly pbc::RepeatedField<global::ProtoVO.RewardInfo> rewards_ = new pbc::RepeatedField<global::ProtoVO.RewardInfo>();
    public bool RewardsFlag_;
    public pbc::RepeatedField<global::ProtoVO.RewardInfo> Rewards {
      // The flag is raised on every read of this property, even when nothing is added afterwards.
      get { RewardsFlag_ = true;return rewards_; }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if(RewardsFlag_) {
        // Each reward is written as tag 10 followed by its length and bytes. The size from
        // CalculateSize covers exactly these bytes.
        rewards_.WriteTo(output, _repeated_rewards_codec);
      }
    }
    public int CalculateSize() {
      int ret = 0;
      if(RewardsFlag_) {
        ret += rewards_.CalculateSize(_repeated_rewards_codec);
      }
      return ret;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unrecognised tags are skipped and not kept, so re-encoding this message drops them.
            input.SkipLastField();
            break;
          case 10: {
            rewards_.AddEntriesFrom(input, _repeated_rewards_codec);
            RewardsFlag_ = true;
            break;
          }
        }
      }
    }
  }

}

#endregion
