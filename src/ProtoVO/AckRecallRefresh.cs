/*
 * Pairs an int32 Code (field 1) with an int32 list Rare (field 2) on the protobuf wire. Code's
 * setter and Rare's getter raise the flags that decide what WriteTo and CalculateSize include.
 * MergeFrom fills both from a stream and keeps the flags in step.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace ProtoVO {
  public sealed class AckRecallRefresh : pb::IMessage {
    private static readonly pb::MessageParser<AckRecallRefresh> _parser = new pb::MessageParser<AckRecallRefresh>(() => new AckRecallRefresh());

    public static pb::MessageParser<AckRecallRefresh> Parser { get { return _parser; } }

    public bool CodeFlag_ = false;
    private int code_;

    public int Code {
      get { return code_; }
      set {
        code_ = value;
        CodeFlag_ = true;
      }
    }

    private readonly pbc::RepeatedField<int> rare_ = new pbc::RepeatedField<int>();

    /// <summary>
    /// Getting Rare marks it present even if nothing is ever added.
    /// </summary>
    public pbc::RepeatedField<int> Rare {
      get {
        RareFlag_ = true;
        return rare_;
      }
    }

    /// <summary>
    /// Tag 18 writes Rare packed, under a single field-2 tag.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_rare_codec
        = pb::FieldCodec.ForInt32(18);

    public bool RareFlag_ = false;

    public void WriteTo(pb::CodedOutputStream output) {
      if (CodeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Code);
      }
      if (RareFlag_) {
        rare_.WriteTo(output, _repeated_rare_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (CodeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
      }
      if (RareFlag_) {
        // For example, Rare {1, 2, 300} has 1 + 1 + 2 = 4 payload bytes. Adding a length byte and
        // a tag byte gives 6 in total.
        size += rare_.CalculateSize(_repeated_rare_codec);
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
            CodeFlag_ = true;
            break;
          }
          // Both the unpacked (16) and packed (18) encodings of field 2 are accepted, and entries
          // are appended to whatever Rare already holds.
          case 16:
          case 18: {
            rare_.AddEntriesFrom(input, _repeated_rare_codec);
            RareFlag_ = true;
            break;
          }
        }
      }
    }
  }
}
