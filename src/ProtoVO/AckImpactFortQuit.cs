/*
 * Holds a single int32 Code, serialized as protobuf field 1 under tag 8. A public flag decides
 * whether WriteTo and CalculateSize include it, so presence is tracked separately from the value.
 * The setter raises that flag, and therefore so does MergeFrom.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace ProtoVO {
  /// <summary>
  ///退出陷阵之志
  /// </summary>
    public sealed class AckImpactFortQuit : pb::IMessage {
    private static readonly pb::MessageParser<AckImpactFortQuit> _parser = new pb::MessageParser<AckImpactFortQuit>(() => new AckImpactFortQuit());
    public static pb::MessageParser<AckImpactFortQuit> Parser { get { return _parser; } }

    public AckImpactFortQuit() {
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
          // Any other tag is skipped. If tag 8 occurs more than once, the last value read
          // overwrites the earlier ones.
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
