/*
 * A one-field protobuf message: an int32 Code in field 1 (tag 8), which is sent only after Code
 * has been assigned. MergeFrom keeps the last Code it reads and skips every other tag.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace ProtoVO {
  public sealed class AckSortOutTemporaryItem : pb::IMessage {
    private static readonly pb::MessageParser<AckSortOutTemporaryItem> _parser = new pb::MessageParser<AckSortOutTemporaryItem>(() => new AckSortOutTemporaryItem());
    public static pb::MessageParser<AckSortOutTemporaryItem> Parser { get { return _parser; } }

    /// <summary>
    /// This flag is raised by the Code setter, so a Code of 0 is still written once it has been
    /// assigned.
    /// </summary>
    public bool CodeFlag_;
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
      int num = 0;
      if (CodeFlag_) {
        // For example, Code 1 gives 1 tag byte plus 1 varint byte, 2 in total, and a negative Code
        // gives 11.
        num += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
      }
      return num;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown fields are skipped rather than failing the parse.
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
