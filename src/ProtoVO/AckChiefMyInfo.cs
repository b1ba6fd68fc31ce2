/*
 * Packs four optional int32 values (ChiefId, Point, Job and Status) as protobuf varint fields 1 to
 * 4, with tags 8, 16, 24 and 32. Each setter raises the matching flag. WriteTo emits the flagged
 * fields in field order and CalculateSize sums the same fields, so a change to one method must be
 * mirrored in the other. MergeFrom assigns through the setters, so any field seen on the wire is
 * marked present.
 */
using pb = global::Google.Protobuf;

namespace ProtoVO {
  public sealed class AckChiefMyInfo : pb::IMessage {
    private static readonly pb::MessageParser<AckChiefMyInfo> _parser = new pb::MessageParser<AckChiefMyInfo>(() => new AckChiefMyInfo());
    public static pb::MessageParser<AckChiefMyInfo> Parser { get { return _parser; } }
    /// <summary>
    /// The flag is public and writable: clearing it hides ChiefId from WriteTo and CalculateSize
    /// without resetting the stored value.
    /// </summary>
    public bool ChiefIdFlag_;
    private int chiefId_;
    public int ChiefId {
      get { return chiefId_; }
      set {
        chiefId_ = value;
        ChiefIdFlag_ = true;
      }
    }
    public bool PointFlag_;
    private int point_;
    public int Point {
      get { return point_; }
      set {
        point_ = value;
        PointFlag_ = true;
      }
    }
    public bool JobFlag_;
    private int job_;
    public int Job {
      get { return job_; }
      set {
        job_ = value;
        JobFlag_ = true;
      }
    }
    public bool StatusFlag_;
    private int status_;
    public int Status {
      get { return status_; }
      set {
        status_ = value;
        StatusFlag_ = true;
      }
    }
    public void WriteTo(pb::CodedOutputStream output) {
      if (ChiefIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(ChiefId);
      }
      if (PointFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Point);
      }
      if (JobFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(Job);
      }
      if (StatusFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(Status);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ChiefIdFlag_) {
        // Every tag here is below 128, hence the single tag byte. A negative int32 such as -1
        // costs ten varint bytes, so that field adds 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ChiefId);
      }
      if (PointFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Point);
      }
      if (JobFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Job);
      }
      if (StatusFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Status);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unknown tags are skipped rather than rejected. This includes a known field number
          // arriving with a different wire type.
          default:
            input.SkipLastField();
            break;
          case 8: {
            ChiefId = input.ReadInt32();
            break;
          }
          case 16: {
            Point = input.ReadInt32();
            break;
          }
          case 24: {
            Job = input.ReadInt32();
            break;
          }
          case 32: {
            Status = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
