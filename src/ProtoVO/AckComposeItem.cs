/*
 * Carries one optional int32 as protobuf field 1, with a public flag marking whether it was set,
 * and encodes or decodes it by hand.
 */
using Google.Protobuf;

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {
  #region Messages
  public sealed class AckComposeItem : pb::IMessage {
    private static readonly pb::MessageParser<AckComposeItem> _parser = new pb::MessageParser<AckComposeItem>(() => new AckComposeItem());

    public static pb::MessageParser<AckComposeItem> Parser { get { return _parser; } }

    public bool CodeFlag_ = false;
    private int code_;
    public int Code {
      get { return code_; }
      set {
        code_ = value;
        CodeFlag_ = true;
      }
    }

    /// <summary>
    /// Writes tag 8 (field 1, varint) and the value only when CodeFlag_ is true; otherwise the
    /// message is empty.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (CodeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Code);
      }
    }

    /// <summary>
    /// Yields 0 when unset. For example, Code = 1 gives 2 bytes and any negative Code gives 11.
    /// </summary>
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
          case 8: {
            Code = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  #endregion Messages

}
