/*
 * Serializes and parses a single optional int32 at protobuf field 1 by hand, tracking in CodeFlag_
 * whether it was assigned.
 */
using Google.Protobuf;

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {
  #region Messages
  public sealed class AckShiftWorldItem : pb::IMessage {
    /// <summary>
    /// ParseFrom creates each instance through this factory, so a parse begins with CodeFlag_
    /// false.
    /// </summary>
    private static readonly pb::MessageParser<AckShiftWorldItem> _parser = new pb::MessageParser<AckShiftWorldItem>(() => new AckShiftWorldItem());

    public static pb::MessageParser<AckShiftWorldItem> Parser { get { return _parser; } }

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
    /// The size is two bytes for Code values 0 to 127. A value of 128 needs a two-byte varint,
    /// making 3 in total.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (CodeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
      }
      return size;
    }

    /// <summary>
    /// Any unrecognised tag is skipped rather than rejected.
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
