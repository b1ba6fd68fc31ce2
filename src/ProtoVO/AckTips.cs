/*
 * Encodes a tip message: a numeric id, a text, a list of string parameters and a boolean switch.
 * Each field has a presence flag that gates output. For the scalar fields the setter raises the
 * flag, and for the parameter list the getter does. MergeFrom sets the same flags while decoding,
 * so a decoded message re-encodes the fields it received. Parameters accumulate across merges
 * because the list is appended to, never cleared.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

  /// <summary>
  /// 提示语消息
  /// </summary>
  public sealed class AckTips : pb::IMessage  {
    private static readonly pb::MessageParser<AckTips> _parser = new pb::MessageParser<AckTips>(() => new AckTips());

    public static pb::MessageParser<AckTips> Parser { get { return _parser; } }

    /// <summary>
    /// 提示id
    /// </summary>
    public bool TipsIdFlag_;
    private int tipsId_;
    public int TipsId {
      get { return tipsId_; }
      set {
        tipsId_ = value;
        TipsIdFlag_ = true;
      }
    }

    /// <summary>
    /// 提示语语言
    /// </summary>
    public bool TipsContentFlag_;
    private string tipsContent_ = "";
    public string TipsContent {
      get { return tipsContent_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, so this field never holds null.
        tipsContent_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        TipsContentFlag_ = true;
      }
    }

    /// <summary>
    /// 参数
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_params_codec
        = pb::FieldCodec.ForString(26);
    /// <summary>
    /// The list is created once and is read-only as a reference. Callers fill it through the Params
    /// getter, which also raises ParamsFlag_.
    /// </summary>
    private readonly pbc::RepeatedField<string> params_ = new pbc::RepeatedField<string>();
    public bool ParamsFlag_;
    public pbc::RepeatedField<string> Params {
      get { ParamsFlag_ = true;return params_; }
    }

    /// <summary>
    /// 无参数，不走语言
    /// </summary>
    public bool IsNoLanguageParamFlag_;
    private bool isNoLanguageParam_;
    public bool IsNoLanguageParam {
      get { return isNoLanguageParam_; }
      set {
        isNoLanguageParam_ = value;
        IsNoLanguageParamFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if(TipsIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(TipsId);
      }
      if(TipsContentFlag_) {
        output.WriteRawTag(18);
        output.WriteString(TipsContent);
      }
      if(ParamsFlag_) {
        // Strings are not packed, so each parameter is written separately as tag 26 (field 3,
        // length-delimited) plus its length and UTF-8 bytes.
        params_.WriteTo(output, _repeated_params_codec);
      }
      if(IsNoLanguageParamFlag_) {
        output.WriteRawTag(32);
        output.WriteBool(IsNoLanguageParam);
      }
    }
    public int CalculateSize() {
      int ret = 0;
      if(TipsIdFlag_) {
        ret += 1 + pb::CodedOutputStream.ComputeInt32Size(TipsId);
      }
      if(TipsContentFlag_) {
        ret += 1 + pb::CodedOutputStream.ComputeStringSize(TipsContent);
      }
      if(ParamsFlag_) {
        ret += params_.CalculateSize(_repeated_params_codec);
      }
      if(IsNoLanguageParamFlag_) {
        // A bool is a single varint byte, so tag plus value is always 2 bytes, whether true or
        // false.
        ret += 1 + 1;
      }
      return ret;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            TipsId = input.ReadInt32();
            TipsIdFlag_ = true;
            break;
          }
          case 18: {
            TipsContent = input.ReadString();
            TipsContentFlag_ = true;
            break;
          }
          case 26: {
            // Appends one string per tag-26 occurrence, so parameters keep their order on the
            // wire.
            params_.AddEntriesFrom(input, _repeated_params_codec);
            ParamsFlag_ = true;
            break;
          }
          case 32: {
            IsNoLanguageParam = input.ReadBool();
            IsNoLanguageParamFlag_ = true;
            break;
          }
        }
      }
    }
  }

}

#endregion
