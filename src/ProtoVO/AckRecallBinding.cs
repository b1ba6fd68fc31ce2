/*
 * Holds a single int32 Code at field 1 in protobuf form. The value is written only when its flag
 * is set. Assigning Code sets that flag, so an explicit 0 is sent as tag 8 followed by a zero
 * byte, for a size of 2.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace ProtoVO {
  public sealed class AckRecallBinding : pb::IMessage {
    private static readonly pb::MessageParser<AckRecallBinding> _parser = new pb::MessageParser<AckRecallBinding>(() => new AckRecallBinding());

    public static pb::MessageParser<AckRecallBinding> Parser { get { return _parser; } }

    public bool CodeFlag_ = false;
    private int code_;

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
      // ReadTag returns 0 at the end of input, which ends the loop. Unrecognized tags are skipped,
      // so input that carries extra fields still parses.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // If field 1 appears more than once, the later value wins.
          case 8: {
            Code = input.ReadInt32();
            CodeFlag_ = true;
            break;
          }
        }
      }
    }
  }
}
