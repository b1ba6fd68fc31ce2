/*
 * Two optional int32 fields, each tracked by its own flag so that only assigned values are
 * serialized. CalculateSize must count exactly what WriteTo emits: one tag byte per flagged field
 * plus its varint. MergeFrom assigns through the properties, which sets the flags, so a parsed
 * message writes the same fields back out.
 */
using pb = global::Google.Protobuf;
namespace ProtoVO {

  /// <summary>
  /// One active skin or aura in AckSkinInfo: its id (field 1) and remaining time (field 2).
  /// </summary>
  public sealed class PBSkin : pb::IMessage  {
    private static readonly pb::MessageParser<PBSkin> _parser = new pb::MessageParser<PBSkin>(() => new PBSkin());

    public static pb::MessageParser<PBSkin> Parser { get { return _parser; } }

    public bool IdFlag_;
    private int id_;
    public int Id {
      get { return id_; }
      set {
        id_ = value;
        IdFlag_ = true;
      }
    }

    public bool RemainTimeFlag_;
    private int remainTime_;
    public int RemainTime {
      get { return remainTime_; }
      set {
        remainTime_ = value;
        RemainTimeFlag_ = true;
      }
    }

    /// <summary>
    /// Fields are written in field-number order: tag 8 is field 1 as a varint, and tag 16 is field
    /// 2 as a varint.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if(IdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Id);
      }
      if(RemainTimeFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(RemainTime);
      }
    }

    public int CalculateSize() {
      int ret = 0;
      if(IdFlag_) {
        ret += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
      }
      if(RemainTimeFlag_) {
        // Example: Id 7 and RemainTime 3600 give (1+1) + (1+2) = 5 bytes, because 3600 needs a
        // two-byte varint.
        ret += 1 + pb::CodedOutputStream.ComputeInt32Size(RemainTime);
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
            Id = input.ReadInt32();
            break;
          }
          case 16: {
            RemainTime = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

}
