/*
 * Reply message holding one repeated list of nested info entries as field 1, with a flag that
 * controls whether the list is written and sized. Reading Info or receiving tag 10 sets the flag.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

  /// <summary>
  /// //请求雅虎战力回复
  /// </summary>
  public sealed partial class AckYahooPower : pb::IMessage {
    private static readonly pb::MessageParser<AckYahooPower> _parser = new pb::MessageParser<AckYahooPower>(() => new AckYahooPower());
    #region Constructors
    public AckYahooPower() {
    }
    #endregion
    public static pb::MessageParser<AckYahooPower> Parser { get { return _parser; } }

    public bool InfoFlag_;
    private readonly pbc::RepeatedField<global::ProtoVO.PBYahooPowerInfo> info_ = new pbc::RepeatedField<global::ProtoVO.PBYahooPowerInfo>();
    public pbc::RepeatedField<global::ProtoVO.PBYahooPowerInfo> Info {
      get { InfoFlag_ = true; return info_; }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (InfoFlag_) {
        info_.WriteTo(output, _repeated_info_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (InfoFlag_) {
        size += info_.CalculateSize(_repeated_info_codec);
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
          // Tag 10 is field 1 with wire type 2; each nested entry arrives under its own tag and is
          // appended to the list.
          case 10: {
            info_.AddEntriesFrom(input, _repeated_info_codec);
            InfoFlag_ = true;
            break;
          }
        }
      }
    }
    /// <summary>
    /// The codec's tag 10 must match the case label above, or entries written with it would be
    /// skipped on reading.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PBYahooPowerInfo> _repeated_info_codec
        = pb::FieldCodec.ForMessage(10, global::ProtoVO.PBYahooPowerInfo.Parser);
  }

}
