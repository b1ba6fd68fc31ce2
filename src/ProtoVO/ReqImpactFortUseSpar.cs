/*
 * Sends two int32 values: Id as protobuf field 1 (tag 8) and Type as field 2 (tag 16), each with
 * its own public presence flag. The setters and MergeFrom raise the flags, and WriteTo and
 * CalculateSize include only flagged fields. Either value can therefore be sent alone, or with a
 * value of 0.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace ProtoVO {
  /// <summary>
  ///陷阵之志使用火花
  /// </summary>
    public sealed class ReqImpactFortUseSpar : pb::IMessage {
    private static readonly pb::MessageParser<ReqImpactFortUseSpar> _parser = new pb::MessageParser<ReqImpactFortUseSpar>(() => new ReqImpactFortUseSpar());
    public static pb::MessageParser<ReqImpactFortUseSpar> Parser { get { return _parser; } }

    public ReqImpactFortUseSpar() {
    }

    public int Id {
      get { return id_; }
      set {
        id_ = value;
        IdFlag_ = true;
      }
    }

    public int Type {
      get { return type_; }
      set {
        type_ = value;
        TypeFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (IdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Id);
      }
      if (TypeFlag_) {
        output.WriteRawTag(16);
        // Tag 16 is field 2 shifted left three bits (2 << 3 = 16), with wire type 0.
        output.WriteInt32(Type);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (IdFlag_) {
        // With Id 3 and Type 200 set, the total is (1 + 1) + (1 + 2) = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
      }
      if (TypeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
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
            Id = input.ReadInt32();
            break;
          }
          case 16: {
            Type = input.ReadInt32();
            break;
          }
        }
      }
    }

    public bool IdFlag_;
    private int id_;

    public bool TypeFlag_;
    private int type_;
  }
}
