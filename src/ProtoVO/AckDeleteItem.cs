/*
 * Holds a single optional int32 at field 1, serialized manually in protobuf format. Its setter
 * turns on CodeFlag_, which gates both WriteTo and CalculateSize.
 */
using Google.Protobuf;

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {
  #region Messages
  public sealed class AckDeleteItem : pb::IMessage {
    private static readonly pb::MessageParser<AckDeleteItem> _parser = new pb::MessageParser<AckDeleteItem>(() => new AckDeleteItem());

    public static pb::MessageParser<AckDeleteItem> Parser { get { return _parser; } }

    /// <summary>
    /// This flag is public and settable, so code can clear it to stop Code being sent even after a
    /// set.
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
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
      }
      return size;
    }

    /// <summary>
    /// Reads until the end-of-input tag 0. Tags other than 8 are skipped, and a second tag 8
    /// replaces the first value.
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
