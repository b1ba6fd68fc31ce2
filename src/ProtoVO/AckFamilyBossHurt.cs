/*
 * Carries one optional int32, the damage value, as protobuf field 1. The setter marks the field
 * present, and WriteTo and CalculateSize emit it only when that flag is set, so an explicitly set
 * zero is still sent while an untouched field is left out.
 */
using scg = global::System.Collections.Generic;
using pbc = global::Google.Protobuf.Collections;
using pb = global::Google.Protobuf;

namespace ProtoVO {

  public sealed class AckFamilyBossHurt : pb::IMessage {
    private static readonly pb::MessageParser<AckFamilyBossHurt> _parser = new pb::MessageParser<AckFamilyBossHurt>(() => new AckFamilyBossHurt());

    /// <summary>
    /// Field HurtFlag_
    /// </summary>
    public bool HurtFlag_;
    private int hurt_;
    /// <summary>
    ///  伤害
    /// </summary>
    public int Hurt {
      get { return hurt_; }
      set {
        hurt_ = value;
        HurtFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (HurtFlag_) {
        // Tag 8 is field 1 with the varint wire type (1 << 3 | 0).
        output.WriteRawTag(8);
        output.WriteInt32(Hurt);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (HurtFlag_) {
        // One byte for the tag plus the varint bytes: Hurt = 300 takes 2 bytes, giving 3, while
        // any negative value is sign-extended to 10 bytes, giving 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Hurt);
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
            Hurt = input.ReadInt32();
            HurtFlag_ = true;
            break;
          }
        }
      }
    }
    public static pb::MessageParser<AckFamilyBossHurt> Parser {
      get { return _parser; }
    }
  }
}
