/*
 * Wraps a list of PBReddot entries as protobuf field 1. WriteTo and CalculateSize emit the list
 * only after ReddotsFlag_ is set. The flag is raised either by reading the Reddots property or by
 * MergeFrom decoding at least one entry. MergeFrom appends to the existing list and never clears
 * it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

  /// <summary>
  /// 响应信息
  /// </summary>
  public sealed class AckReddot : pb::IMessage  {
    private static readonly pb::MessageParser<AckReddot> _parser = new pb::MessageParser<AckReddot>(() => new AckReddot());

    public static pb::MessageParser<AckReddot> Parser { get { return _parser; } }

    /// <summary>
    /// 红点
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PBReddot> _repeated_reddots_codec
        = pb::FieldCodec.ForMessage(10, global::ProtoVO.PBReddot.Parser);
    private readonly pbc::RepeatedField<global::ProtoVO.PBReddot> reddots_ = new pbc::RepeatedField<global::ProtoVO.PBReddot>();
    public bool ReddotsFlag_;
    public pbc::RepeatedField<global::ProtoVO.PBReddot> Reddots {
      // Reading the property also raises the flag, so fetching the list just to inspect it marks
      // it for output. An empty list still contributes zero bytes.
      get { ReddotsFlag_ = true;return reddots_; }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if(ReddotsFlag_) {
        reddots_.WriteTo(output, _repeated_reddots_codec);
      }
    }
    public int CalculateSize() {
      int ret = 0;
      if(ReddotsFlag_) {
        ret += reddots_.CalculateSize(_repeated_reddots_codec);
      }
      return ret;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
      // loop.
      while((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Tag 10 is field 1 with the length-delimited wire type (1 * 8 + 2). Each entry arrives
          // under its own tag.
          case 10: {
            reddots_.AddEntriesFrom(input, _repeated_reddots_codec);
            ReddotsFlag_ = true;
            break;
          }
        }
      }
    }
  }

}

#endregion
