/*
 * Sign-up answer request holding a state and a vote type as protobuf fields 1 and 2. Each setter
 * raises a public flag. WriteTo and CalculateSize include only flagged fields in field order, and
 * MergeFrom sets the fields from tags 8 and 16 and skips others.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages

namespace ProtoVO {
  /// <summary>
  /// 请求报名
  /// </summary>
  public sealed class ReqGoldCupSignUpAgree : pb::IMessage {

    /// <summary> Field number for the "state" field. </summary>
    public const int StateFieldNumber = 1;
    /// <summary>
    /// Raised on assignment, so an explicit State 0 is still written, while a State never set is
    /// omitted.
    /// </summary>
    public bool StateFlag_;

    private int state_;
    /// <summary>
    /// 0确认-1拒绝
    /// </summary>
    public int State {
      get { return state_; }
      set {
        state_ = value;
        StateFlag_ = true;
      }
    }

    /// <summary> Field number for the "voteType" field. </summary>
    public const int VoteTypeFieldNumber = 2;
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
    private static readonly pb::MessageParser<ReqGoldCupSignUpAgree> _parser = new pb::MessageParser<ReqGoldCupSignUpAgree>(() => new ReqGoldCupSignUpAgree());
    public static pb::MessageParser<ReqGoldCupSignUpAgree> Parser { get { return _parser; } }

    public void WriteTo(pb::CodedOutputStream output) {
      if (StateFlag_) {
        // Tag 8 = (1 << 3) | 0. State 1 gives 8, 1.
        output.WriteRawTag(8);
        output.WriteInt32(State);
      }
      if (VoteTypeFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(VoteType);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (StateFlag_) {
        // A negative State such as -1 encodes as 10 varint bytes, making 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(State);
      }
      if (VoteTypeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(VoteType);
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
            // The last occurrence wins.
            State = input.ReadInt32();
            StateFlag_ = true;
            break;
          }
          case 16: {
            VoteType = input.ReadInt32();
            VoteTypeFlag_ = true;
            break;
          }
        }
      }
    }

  }

}

#endregion
