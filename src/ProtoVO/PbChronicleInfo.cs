/*
 * Pairs a config id with a list of parameter records, encoded as protobuf field 1 (varint, tag 8)
 * and field 2 (length-delimited, tag 18). ConfigId's setter raises its flag, while any read of
 * Params raises ParamsFlag_. WriteTo and CalculateSize handle only flagged fields, and MergeFrom
 * appends each parameter record through the shared codec.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace ProtoVO {
  public sealed class PbChronicleInfo : pb::IMessage {
    private static readonly pb::MessageParser<PbChronicleInfo> _parser = new pb::MessageParser<PbChronicleInfo>(() => new PbChronicleInfo());
    public static pb::MessageParser<PbChronicleInfo> Parser { get { return _parser; } }
    public bool ConfigIdFlag_;
    private int configId_;
    public int ConfigId {
      get { return configId_; }
      set {
        configId_ = value;
        ConfigIdFlag_ = true;
      }
    }
    public bool ParamsFlag_;
    private readonly pbc::RepeatedField<PbParamLang> params_ = new pbc::RepeatedField<PbParamLang>();
    public pbc::RepeatedField<PbParamLang> Params {
      // The flag rises on any read, so a list filled through this getter is always processed. An
      // empty list still adds no bytes.
      get { ParamsFlag_ = true; return params_; }
    }
    public void WriteTo(pb::CodedOutputStream output) {
      if (ConfigIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(ConfigId);
      }
      if (ParamsFlag_) {
        params_.WriteTo(output, _repeated_params_codec);
      }
    }

    /// <summary>
    /// This codec must agree with case 18 in MergeFrom. PbParamLang.Parser supplies each decoded
    /// element.
    /// </summary>
    private readonly static pb::FieldCodec<PbParamLang> _repeated_params_codec
        = pb::FieldCodec.ForMessage(18, global::ProtoVO.PbParamLang.Parser);
    public int CalculateSize() {
      int size = 0;
      if (ConfigIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
      }
      if (ParamsFlag_) {
        size += params_.CalculateSize(_repeated_params_codec);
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
            ConfigId = input.ReadInt32();
            break;
          }
          case 18: {
            // Entries are added to whatever the list already holds, and the list is never cleared
            // here.
            params_.AddEntriesFrom(input, _repeated_params_codec);
            ParamsFlag_ = true;
            break;
          }
        }
      }
    }

  }

}
