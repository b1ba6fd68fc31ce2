/*
 * Nested message with two int32 fields, an attribute id and a level, used as list entries inside
 * PBPowerInfo. Each setter raises a flag and only flagged fields are written or sized. As a
 * result, a field explicitly set to 0 is still sent, while a field that was never set is left out.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

  public sealed partial class PBBasePowerInfo : pb::IMessage {
    private static readonly pb::MessageParser<PBBasePowerInfo> _parser = new pb::MessageParser<PBBasePowerInfo>(() => new PBBasePowerInfo());
    #region Constructors
    public PBBasePowerInfo() {
    }
    #endregion
    public static pb::MessageParser<PBBasePowerInfo> Parser { get { return _parser; } }

    public bool AttrIdFlag_;
    private int attrId_;
    public int AttrId {
      get { return attrId_; }
      set {
        attrId_ = value;
        AttrIdFlag_ = true;
      }
    }

    public bool AttrLvFlag_;
    private int attrLv_;
    public int AttrLv {
      get { return attrLv_; }
      set {
        attrLv_ = value;
        AttrLvFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (AttrIdFlag_) {
        // Tag 8 is field 1 with wire type 0 (varint).
        output.WriteRawTag(8);
        output.WriteInt32(AttrId);
      }
      if (AttrLvFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(AttrLv);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (AttrIdFlag_) {
        // One tag byte plus the varint: AttrId 300 takes 1 + 2 = 3 bytes, and a negative value
        // takes 1 + 10.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(AttrId);
      }
      if (AttrLvFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(AttrLv);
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
            // Decoding goes through the setter, so a received field is flagged and is written
            // again on re-encode.
            AttrId = input.ReadInt32();
            break;
          }
          case 16: {
            AttrLv = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

}
