/*
 * Vote request carrying one tier index as protobuf field 1. Assigning VoteIndex raises the flag
 * that makes WriteTo and CalculateSize include it. MergeFrom reads it from tag 8 and skips
 * anything else.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages

namespace ProtoVO {
  /// <summary>
  /// 请求投票
  /// </summary>
  public sealed class ReqGoldCupVote : pb::IMessage {

    /// <summary> Field number for the "voteIndex" field. </summary>
    public const int VoteIndexFieldNumber = 1;
    /// <summary>
    /// Public, so clearing it after assignment drops VoteIndex from the output.
    /// </summary>
    public bool VoteIndexFlag_;

    private int voteIndex_;
    /// <summary>
    /// 请求段位
    /// </summary>
    public int VoteIndex {
      get { return voteIndex_; }
      set {
        voteIndex_ = value;
        VoteIndexFlag_ = true;
      }
    }

    /// <summary>
    /// Parser to use for de-serializing messages.
    /// </summary>
    private static readonly pb::MessageParser<ReqGoldCupVote> _parser = new pb::MessageParser<ReqGoldCupVote>(() => new ReqGoldCupVote());
    public static pb::MessageParser<ReqGoldCupVote> Parser { get { return _parser; } }

    public void WriteTo(pb::CodedOutputStream output) {
      if (VoteIndexFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(VoteIndex);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (VoteIndexFlag_) {
        // VoteIndex 5 adds 1 + 1 = 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(VoteIndex);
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
            // The last tag 8 wins.
            VoteIndex = input.ReadInt32();
            VoteIndexFlag_ = true;
            break;
          }
        }
      }
    }

  }

}

#endregion
