/*
 * Wraps one int32 Code under protobuf tag 8, which is field 1 with the varint wire type. The field
 * is emitted and counted only while CodeFlag_ is raised. The setter raises it on any assignment,
 * including one made while parsing.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace ProtoVO {
  /// <summary>
  ///陷阵之志使用火花
  /// </summary>
    public sealed class AckImpactFortUseSpar : pb::IMessage {
    private static readonly pb::MessageParser<AckImpactFortUseSpar> _parser = new pb::MessageParser<AckImpactFortUseSpar>(() => new AckImpactFortUseSpar());
    public static pb::MessageParser<AckImpactFortUseSpar> Parser { get { return _parser; } }

    public AckImpactFortUseSpar() {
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
        // The tag is written before the value, and CalculateSize counts it as one byte; Code 0
        // gives 1 + 1 = 2 bytes.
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
      // The loop runs until ReadTag returns 0 at end of input.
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
