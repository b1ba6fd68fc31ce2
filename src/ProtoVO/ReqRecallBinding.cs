/*
 * Request with one string Code at field 1. It is sent length-delimited under tag 10 once Code has
 * been assigned.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace ProtoVO {
  public sealed class ReqRecallBinding : pb::IMessage {
    private static readonly pb::MessageParser<ReqRecallBinding> _parser = new pb::MessageParser<ReqRecallBinding>(() => new ReqRecallBinding());

    public static pb::MessageParser<ReqRecallBinding> Parser { get { return _parser; } }

    public bool CodeFlag_ = false;
    /// <summary>
    /// Defaults to empty, so reading Code before any assignment returns an empty string, not null.
    /// </summary>
    private string code_ = "";

    public string Code {
      get { return code_; }
      set {
        // Null is rejected with ArgumentNullException before the flag is raised.
        code_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        CodeFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (CodeFlag_) {
        output.WriteRawTag(10);
        output.WriteString(Code);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (CodeFlag_) {
        // For example, a 6-character ASCII code costs 1 tag + 1 length + 6 bytes = 8.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Code);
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
          // A later tag 10 replaces an earlier Code.
          case 10: {
            Code = input.ReadString();
            CodeFlag_ = true;
            break;
          }
        }
      }
    }
  }
}
