/*
 * Message pairing a type (field 1, int32) with a repeated list of PBPowerInfo entries (field 2),
 * and each of those holds a list of PBBasePowerInfo. AckYahooPower carries a list of these
 * messages, which gives three nested levels. Type is flagged by its setter. The list is flagged by
 * any read of PowerInfo or by decoding tag 18.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

  public sealed partial class PBYahooPowerInfo : pb::IMessage {
    private static readonly pb::MessageParser<PBYahooPowerInfo> _parser = new pb::MessageParser<PBYahooPowerInfo>(() => new PBYahooPowerInfo());
    #region Constructors
    public PBYahooPowerInfo() {
    }
    #endregion
    public static pb::MessageParser<PBYahooPowerInfo> Parser { get { return _parser; } }

    public bool TypeFlag_;
    private int type_;
    public int Type {
      get { return type_; }
      set {
        type_ = value;
        TypeFlag_ = true;
      }
    }

    public bool PowerInfoFlag_;
    private readonly pbc::RepeatedField<global::ProtoVO.PBPowerInfo> powerInfo_ = new pbc::RepeatedField<global::ProtoVO.PBPowerInfo>();
    public pbc::RepeatedField<global::ProtoVO.PBPowerInfo> PowerInfo {
      // Reading the property marks the list for output even if nothing is changed; an empty list
      // still writes no bytes.
      get { PowerInfoFlag_ = true; return powerInfo_; }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (TypeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Type);
      }
      if (PowerInfoFlag_) {
        powerInfo_.WriteTo(output, _repeated_powerInfo_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (TypeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      if (PowerInfoFlag_) {
        // The cost of each entry includes its nested PBBasePowerInfo bytes, computed through the
        // codec.
        size += powerInfo_.CalculateSize(_repeated_powerInfo_codec);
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
            Type = input.ReadInt32();
            break;
          }
          case 18: {
            // Each occurrence of tag 18 appends one entry.
            powerInfo_.AddEntriesFrom(input, _repeated_powerInfo_codec);
            PowerInfoFlag_ = true;
            break;
          }
        }
      }
    }
    private static readonly pb::FieldCodec<global::ProtoVO.PBPowerInfo> _repeated_powerInfo_codec
        = pb::FieldCodec.ForMessage(18, global::ProtoVO.PBPowerInfo.Parser);
  }

}
