/*
 * Encodes and decodes one optional int32 at protobuf field 1 by hand, with CodeFlag_ recording
 * whether Code has been set.
 */
using Google.Protobuf;

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {
  #region Messages
  public sealed class AckUseItem : pb::IMessage {
    private static readonly pb::MessageParser<AckUseItem> _parser = new pb::MessageParser<AckUseItem>(() => new AckUseItem());

    public static pb::MessageParser<AckUseItem> Parser { get { return _parser; } }

    /// <summary>
    /// Read by WriteTo and CalculateSize, and turned on only by the setter, including when
    /// MergeFrom assigns Code.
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

    /// <summary>
    /// Returns 0 for an unset Code. A Code of -1 gives 11, since negative values encode as ten
    /// varint bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (CodeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
      }
      return size;
    }

    /// <summary>
    /// Stops at tag 0, which marks the end of input.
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
            break;
          }
        }
      }
    }
  }
}
#endregion Messages
