/*
 * Carries a function id and an open/closed bool as a protobuf message, tracking for each field
 * whether it was ever assigned. The property setters raise a public flag. WriteTo and
 * CalculateSize both emit only flagged fields, so their byte counts agree. MergeFrom reads tags
 * until end of input and assigns each value through its setter.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

  /// <summary>功能开启</summary>
  public sealed class PBOpenInfo : pb::IMessage {
    private static readonly pb::MessageParser<PBOpenInfo> _parser = new pb::MessageParser<PBOpenInfo>(() => new PBOpenInfo());
    public static pb::MessageParser<PBOpenInfo> Parser { get { return _parser; } }

    /// <summary>
    /// Set by the setter and by parsing. A false flag leaves the field out even when its value is
    /// nonzero, and a true flag writes it even when it is zero.
    /// </summary>
    public bool FunctionIdFlag_;
    private int functionId_;
    public int FunctionId {
      get { return functionId_; }
      set {
        functionId_ = value;
        FunctionIdFlag_ = true;
      }
    }

    public bool OpenFlag_;
    private bool open_;
    public bool Open {
      get { return open_; }
      set {
        open_ = value;
        OpenFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (FunctionIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(FunctionId);
      }
      if (OpenFlag_) {
        output.WriteRawTag(16);
        output.WriteBool(Open);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (FunctionIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FunctionId);
      }
      if (OpenFlag_) {
        // One tag byte plus the single byte a bool always takes.
        size += 1 + 1;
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
            FunctionId = input.ReadInt32();
            break;
          }
          case 16: {
            Open = input.ReadBool();
            break;
          }
        }
      }
    }

  }

}
