/*
 * Describes one buffer entry as two optional int32 fields, an id at field 1 and a remaining time
 * at field 2, each with a presence flag set by its setter or by MergeFrom. WriteTo and
 * CalculateSize include only flagged fields, and AckUpdateBuffers carries a list of these entries.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace ProtoVO {

  public sealed class PBBufferInfo : pb::IMessage {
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
  
    public void WriteTo(pb::CodedOutputStream output) {
      if (IdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Id);
      }
      if (RemainTimeFlag_) {
        // Tag 16 is field 2 as a varint: (2 << 3) | 0.
        output.WriteRawTag(16);
        output.WriteInt32(RemainTime);
      }
    }

    public int CalculateSize() {
      int __ret = 0;
      if (IdFlag_) {
        // Example: Id 300 needs a 2-byte varint, so this field costs 1 + 2 = 3 bytes.
        __ret += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
      }
      if (RemainTimeFlag_) {
        __ret += 1 + pb::CodedOutputStream.ComputeInt32Size(RemainTime);
      }
      return __ret;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default: {
            input.SkipLastField();
            break;
          }
          case 8: {
            Id = input.ReadInt32();
            IdFlag_ = true;
            break;
          }
          case 16: {
            RemainTime = input.ReadInt32();
            RemainTimeFlag_ = true;
            break;
          }
        }
      }
    }
    public static pb::MessageParser<PBBufferInfo> Parser { get { return _parser; } }
    private static readonly pb::MessageParser<PBBufferInfo> _parser = new pb::MessageParser<PBBufferInfo>(() => new PBBufferInfo());
  }

  #endregion
  
}

#pragma warning restore 1591, 0612
