/*
 * One int32 Code at field 1, serialized as tag 8 plus a varint, and only while CodeFlag_ is true.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace ProtoVO {
  public sealed class AckRecallTake : pb::IMessage {
    private static readonly pb::MessageParser<AckRecallTake> _parser = new pb::MessageParser<AckRecallTake>(() => new AckRecallTake());

    public static pb::MessageParser<AckRecallTake> Parser { get { return _parser; } }

    public bool CodeFlag_ = false;
    private int code_;

    /// <summary>
    /// Assigning here raises CodeFlag_, so the value is sent even when it is 0.
    /// </summary>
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
        // Must equal the bytes WriteTo produces. For example, Code 127 takes 1 + 1 = 2 bytes, and
        // Code 128 takes 1 + 2 = 3.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        // The loop ends when ReadTag yields 0 at the end of input.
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
