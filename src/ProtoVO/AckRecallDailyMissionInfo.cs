/*
 * Carries a string Code (field 1), a bool Binding (field 2) and a list of KeyValueMap progress
 * entries (field 3) in protobuf form. The scalar setters and the Progress getter raise per-field
 * flags. WriteTo emits the flagged fields in field-number order, and CalculateSize counts the same
 * bytes. MergeFrom restores values and flags from a stream, appending progress entries rather than
 * replacing them.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace ProtoVO {
  public sealed class AckRecallDailyMissionInfo : pb::IMessage {
    private static readonly pb::MessageParser<AckRecallDailyMissionInfo> _parser = new pb::MessageParser<AckRecallDailyMissionInfo>(() => new AckRecallDailyMissionInfo());

    public static pb::MessageParser<AckRecallDailyMissionInfo> Parser { get { return _parser; } }

    public bool CodeFlag_ = false;
    /// <summary>
    /// Starts empty so that an unassigned Code is never null.
    /// </summary>
    private string code_ = "";

    public string Code {
      get { return code_; }
      set {
        // A null assignment throws ArgumentNullException and leaves both the value and the flag
        // unchanged.
        code_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        CodeFlag_ = true;
      }
    }

    public bool BindingFlag_ = false;
    private bool binding_;

    public bool Binding {
      get { return binding_; }
      set {
        binding_ = value;
        BindingFlag_ = true;
      }
    }

    private readonly pbc::RepeatedField<KeyValueMap> progress_ = new pbc::RepeatedField<KeyValueMap>();

    public pbc::RepeatedField<KeyValueMap> Progress {
      get {
        ProgressFlag_ = true;
        return progress_;
      }
    }

    private static readonly pb::FieldCodec<global::ProtoVO.KeyValueMap> _repeated_progress_codec
        = pb::FieldCodec.ForMessage(26, global::ProtoVO.KeyValueMap.Parser);

    public bool ProgressFlag_ = false;

    public void WriteTo(pb::CodedOutputStream output) {
      if (CodeFlag_) {
        // Tag 10 is field 1, length-delimited. WriteString emits the UTF-8 byte length, then the
        // bytes.
        output.WriteRawTag(10);
        output.WriteString(Code);
      }
      if (BindingFlag_) {
        output.WriteRawTag(16);
        output.WriteBool(Binding);
      }
      if (ProgressFlag_) {
        progress_.WriteTo(output, _repeated_progress_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (CodeFlag_) {
        // The tag byte, plus a length prefix, plus the UTF-8 bytes. For example, "abc" costs 1 + 1
        // + 3 = 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Code);
      }
      if (BindingFlag_) {
        // One tag byte plus one byte for the bool, whatever its value.
        size += 1 + 1;
      }
      if (ProgressFlag_) {
        size += progress_.CalculateSize(_repeated_progress_codec);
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
          case 10: {
            Code = input.ReadString();
            CodeFlag_ = true;
            break;
          }
          case 16: {
            Binding = input.ReadBool();
            BindingFlag_ = true;
            break;
          }
          // Each progress entry arrives under its own tag 26 and is appended to the list.
          case 26: {
            progress_.AddEntriesFrom(input, _repeated_progress_codec);
            ProgressFlag_ = true;
            break;
          }
        }
      }
    }
  }
}
