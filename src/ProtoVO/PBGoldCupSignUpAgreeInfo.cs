/*
 * One player's sign-up record: a nested PBSimplePlayerInfo and an int state, as protobuf fields 1
 * and 2. WriteTo and CalculateSize include only flagged fields. MergeFrom creates the nested
 * player on the first tag 10 and merges any later occurrences into that same object.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages

namespace ProtoVO {
  /// <summary>
  /// 金杯赛玩家报名信息
  /// </summary>
  public sealed class PBGoldCupSignUpAgreeInfo : pb::IMessage {

    /// <summary> Field number for the "player" field. </summary>
    public const int PlayerFieldNumber = 1;
    /// <summary>
    /// Raised by the Player setter or by tag 10. Any assignment sets it, whatever the value.
    /// </summary>
    public bool PlayerFlag_;

    private PBSimplePlayerInfo player_;
    /// <summary>
    /// 玩家信息
    /// </summary>
    public PBSimplePlayerInfo Player {
      get { return player_; }
      set {
        player_ = value;
        PlayerFlag_ = true;
      }
    }

    /// <summary> Field number for the "state" field. </summary>
    public const int StateFieldNumber = 2;
    public bool StateFlag_;

    private int state_;
    /// <summary>
    /// 玩家状态 0投-1未投-2同意-3不同意
    /// </summary>
    public int State {
      get { return state_; }
      set {
        state_ = value;
        StateFlag_ = true;
      }
    }

    /// <summary>
    /// Parser to use for de-serializing messages.
    /// </summary>
    private static readonly pb::MessageParser<PBGoldCupSignUpAgreeInfo> _parser = new pb::MessageParser<PBGoldCupSignUpAgreeInfo>(() => new PBGoldCupSignUpAgreeInfo());
    public static pb::MessageParser<PBGoldCupSignUpAgreeInfo> Parser { get { return _parser; } }

    public void WriteTo(pb::CodedOutputStream output) {
      if (PlayerFlag_) {
        output.WriteRawTag(10);
        // WriteMessage writes the nested message's length, then its bytes, after tag 10.
        output.WriteMessage(Player);
      }
      if (StateFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(State);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (PlayerFlag_) {
        // One tag byte plus ComputeMessageSize, which counts both the length prefix and the body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Player);
      }
      if (StateFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(State);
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
            // Reuses an existing player, so a repeated tag 10 merges fields instead of replacing
            // the object.
            if (player_ == null) {
              player_ = new global::ProtoVO.PBSimplePlayerInfo();
            }
            // ReadMessage reads a length and parses that many bytes into player_.
            input.ReadMessage(player_);
            PlayerFlag_ = true;
            break;
          }
          case 16: {
            State = input.ReadInt32();
            StateFlag_ = true;
            break;
          }
        }
      }
    }

  }

}

#endregion
