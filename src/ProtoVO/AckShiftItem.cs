/*
 * Wraps one optional int32 at protobuf field 1 and handles its encoding, size and decoding
 * directly, with presence kept in a public flag.
 */
using Google.Protobuf;

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {
  #region Messages
  public sealed class AckShiftItem : pb::IMessage {
    private static readonly pb::MessageParser<AckShiftItem> _parser = new pb::MessageParser<AckShiftItem>(() => new AckShiftItem());

    public static pb::MessageParser<AckShiftItem> Parser { get { return _parser; } }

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
    /// Because presence is explicit, Code = 0 is still written as the bytes 08 00 once the setter
    /// has run.
    /// </summary>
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

    /// <summary>
    /// Decoding goes through the Code setter, so a parsed tag 8 marks the field present for later
    /// re-encoding.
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

  #endregion Messages

}
