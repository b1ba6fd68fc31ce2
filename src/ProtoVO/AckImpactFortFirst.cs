/*
 * Wraps one int32 Code as protobuf field 1, with its presence tracked by the public CodeFlag_.
 * Setting Code or parsing tag 8 raises the flag, and serialization and size calculation include
 * the field only while it is raised. A Code of 0 therefore still goes on the wire once it has been
 * set.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace ProtoVO {
  /// <summary>
  ///陷阵之志挑战关卡
  /// </summary>
    public sealed class AckImpactFortFirst : pb::IMessage {
    private static readonly pb::MessageParser<AckImpactFortFirst> _parser = new pb::MessageParser<AckImpactFortFirst>(() => new AckImpactFortFirst());
    public static pb::MessageParser<AckImpactFortFirst> Parser { get { return _parser; } }

    public AckImpactFortFirst() {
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
          // Tag 8 is field 1 as a varint. If the tag appears more than once, each read overwrites
          // the earlier value, so the last one wins.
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
