/*
 * Encodes one red-dot entry as a UI id in field 1 and a state in field 2, both int32 varints. Each
 * has a presence flag that its setter raises and that gates output. So a State of 0 is still
 * written when set, which keeps the "show" value from vanishing on the wire.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

  /// <summary>
  /// 红点
  /// </summary>
  public sealed class PBReddot : pb::IMessage  {
    private static readonly pb::MessageParser<PBReddot> _parser = new pb::MessageParser<PBReddot>(() => new PBReddot());

    public static pb::MessageParser<PBReddot> Parser { get { return _parser; } }

    /// <summary>
    /// 红点id
    /// </summary>
    public bool UiIdFlag_;
    private int uiId_;
    public int UiId {
      get { return uiId_; }
      set {
        uiId_ = value;
        UiIdFlag_ = true;
      }
    }

    /// <summary>
    /// 0:显示红点 1:不显示红点
    /// </summary>
    public bool StateFlag_;
    private int state_;
    public int State {
      get { return state_; }
      set {
        state_ = value;
        StateFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if(UiIdFlag_) {
        output.WriteRawTag(8);
        // Tag 8 is field 1 as a varint. Tag 16, below, is field 2.
        output.WriteInt32(UiId);
      }
      if(StateFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(State);
      }
    }
    public int CalculateSize() {
      int ret = 0;
      if(UiIdFlag_) {
        ret += 1 + pb::CodedOutputStream.ComputeInt32Size(UiId);
      }
      if(StateFlag_) {
        // For example, UiId = 12 and State = 1 give (1 + 1) + (1 + 1) = 4 bytes.
        ret += 1 + pb::CodedOutputStream.ComputeInt32Size(State);
      }
      return ret;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown tags are skipped and not preserved.
            input.SkipLastField();
            break;
          case 8: {
            UiId = input.ReadInt32();
            UiIdFlag_ = true;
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
