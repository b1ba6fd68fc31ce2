/*
 * Carries one int32 Code as protobuf field 1 with explicit presence. CodeFlag_ starts false and
 * turns true when Code is assigned or parsed; only then do WriteTo and CalculateSize account for
 * the field.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace ProtoVO {
  /// <summary>
  ///陷阵之志选择图腾
  /// </summary>
    public sealed class AckImpactFortTotem : pb::IMessage {
    private static readonly pb::MessageParser<AckImpactFortTotem> _parser = new pb::MessageParser<AckImpactFortTotem>(() => new AckImpactFortTotem());
    public static pb::MessageParser<AckImpactFortTotem> Parser { get { return _parser; } }

    public AckImpactFortTotem() {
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
      // This must match WriteTo: tag 8 costs one byte and the value one varint, so Code 128 gives
      // 1 + 2 = 3 bytes.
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

    /// <summary>
    /// Because the flag is public, it can be reset to false to omit Code from the output while
    /// keeping the stored value.
    /// </summary>
    public bool CodeFlag_;
    
    private int code_;
  }
}
