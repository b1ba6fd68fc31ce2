/*
 * Carries a single int32 Code as protobuf field 1. A public presence flag, not a check for the
 * default value, decides whether the field is sent, so a Code set to 0 is still written. The
 * setter and MergeFrom both raise the flag, and WriteTo and CalculateSize emit the field only
 * while it is raised.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace ProtoVO {
  /// <summary>
  ///陷阵之志开始战斗
  /// </summary>
    public sealed class AckImpactFortBattle : pb::IMessage {
    private static readonly pb::MessageParser<AckImpactFortBattle> _parser = new pb::MessageParser<AckImpactFortBattle>(() => new AckImpactFortBattle());
    public static pb::MessageParser<AckImpactFortBattle> Parser { get { return _parser; } }

    public AckImpactFortBattle() {
    }

    public int Code {
      get { return code_; }
      set {
        code_ = value;
        CodeFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (CodeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Code);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (CodeFlag_) {
        // The size is one tag byte plus the varint: Code 300 gives 1 + 2 = 3 bytes, and a negative
        // Code takes 10 varint bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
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
            Code = input.ReadInt32();
            break;
          }
        }
      }
    }

    public bool CodeFlag_;
    
    private int code_;
  }
}
