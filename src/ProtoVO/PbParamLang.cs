/*
 * Carries an int32 Type (field 1) and a string Param (field 2) with per-field presence flags. It
 * follows the same set-flag, write-if-flagged, parse-through-setter scheme as the other messages
 * here. For example, parsing the bytes 08 05 12 01 61 yields Type 5 and Param "a", with both flags
 * set.
 */
using pb = global::Google.Protobuf;

namespace ProtoVO {
  public sealed class PbParamLang : pb::IMessage {
    public bool TypeFlag_;
    private int type_;
    public bool ParamFlag_;
    private string param_ = "";

    private static readonly pb::MessageParser<PbParamLang> _parser = new pb::MessageParser<PbParamLang>(() => new PbParamLang());
    public static pb::MessageParser<PbParamLang> Parser { get { return _parser; } }

    public int Type {
      get { return type_; }
      set {
        type_ = value;
        TypeFlag_ = true;
      }
    }

    public string Param {
      get { return param_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, so Param is never null, and an empty
        // string still counts as present once assigned.
        param_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        ParamFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (TypeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Type);
      }
      if (ParamFlag_) {
        output.WriteRawTag(18);
        output.WriteString(Param);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (TypeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      if (ParamFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Param);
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
            this.Type = input.ReadInt32();
            break;
          }
          case 18: {
            this.Param = input.ReadString();
            break;
          }
        }
      }
    }
  }
}
