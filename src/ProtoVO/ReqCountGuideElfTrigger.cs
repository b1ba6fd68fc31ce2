/*
 * Request carrying a guide-elf trigger type and its current count as protobuf fields 1 and 2, with
 * the same wire layout as PBGuideElfInfo. Setters raise presence flags, and WriteTo and
 * CalculateSize include only flagged fields in the same order. MergeFrom sets the fields from tags
 * 8 and 16 and skips others.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages

namespace ProtoVO {
  /// <summary>
  /// 导航精灵触发各条件状态
  /// </summary>
  public sealed class ReqCountGuideElfTrigger : pb::IMessage {

    /// <summary> Field number for the "type" field. </summary>
    public const int TypeFieldNumber = 1;
    /// <summary>
    /// Type is written only while this flag is true, so a Type of 0 is still sent once assigned.
    /// </summary>
    public bool TypeFlag_;

    private int type_;
    /// <summary>
    /// 类型
    /// </summary>
    public int Type {
      get { return type_; }
      set {
        type_ = value;
        TypeFlag_ = true;
      }
    }

    /// <summary> Field number for the "count" field. </summary>
    public const int CountFieldNumber = 2;
    public bool CountFlag_;

    private int count_;
    /// <summary>
    /// 当前完成度
    /// </summary>
    public int Count {
      get { return count_; }
      set {
        count_ = value;
        CountFlag_ = true;
      }
    }

    /// <summary>
    /// Parser to use for de-serializing messages.
    /// </summary>
    private static readonly pb::MessageParser<ReqCountGuideElfTrigger> _parser = new pb::MessageParser<ReqCountGuideElfTrigger>(() => new ReqCountGuideElfTrigger());
    public static pb::MessageParser<ReqCountGuideElfTrigger> Parser { get { return _parser; } }

    public void WriteTo(pb::CodedOutputStream output) {
      if (TypeFlag_) {
        output.WriteRawTag(8);
        // Tag 8, then the varint. Type 3 gives 8, 3.
        output.WriteInt32(Type);
      }
      if (CountFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Count);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (TypeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      if (CountFlag_) {
        // Count 200 needs two varint bytes (200 ≥ 128), so this field adds 3.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Count);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped, so extra fields don't stop parsing.
            input.SkipLastField();
            break;
          case 8: {
            Type = input.ReadInt32();
            TypeFlag_ = true;
            break;
          }
          case 16: {
            Count = input.ReadInt32();
            CountFlag_ = true;
            break;
          }
        }
      }
    }

  }

}

#endregion
