/*
 * Result message holding just an int32 Code at field 1. Code appears on the wire only after it has
 * been assigned or parsed.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace ProtoVO {
  public sealed class AckRecallReplace : pb::IMessage {
    private static readonly pb::MessageParser<AckRecallReplace> _parser = new pb::MessageParser<AckRecallReplace>(() => new AckRecallReplace());

    public static pb::MessageParser<AckRecallReplace> Parser { get { return _parser; } }

    /// <summary>
    /// While false, WriteTo and CalculateSize leave Code out entirely, even if code_ holds a value.
    /// </summary>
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
        // One tag byte plus the varint. A negative Code is sign-extended, so it costs 10 bytes
        // plus the tag, 11 in all.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
      }
      return size;
    }

    /// <summary>
    /// Reads to the end of the stream. Only tag 8 is recognized, and every other tag is skipped.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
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
