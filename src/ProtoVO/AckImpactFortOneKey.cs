/*
 * Returns one int32 Code as protobuf field 1, which is present only while the public CodeFlag_ is
 * raised. The Code setter raises the flag, and MergeFrom raises it through that setter. WriteTo
 * and CalculateSize then include the field even when its value is 0.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace ProtoVO {
  /// <summary>
  ///开始一键挑战陷阵之志
  /// </summary>
    public sealed class AckImpactFortOneKey : pb::IMessage {
    private static readonly pb::MessageParser<AckImpactFortOneKey> _parser = new pb::MessageParser<AckImpactFortOneKey>(() => new AckImpactFortOneKey());
    public static pb::MessageParser<AckImpactFortOneKey> Parser { get { return _parser; } }

    public AckImpactFortOneKey() {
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
      // The size is one byte for tag 8 plus the varint: Code 5 gives 1 + 1 = 2 bytes, and Code -1
      // gives 1 + 10 = 11.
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
