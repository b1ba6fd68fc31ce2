/*
 * Carries three optional int32 values and encodes or decodes them in the protobuf wire format by
 * hand. Each setter raises a public presence flag. WriteTo and CalculateSize look only at those
 * flags, so a value explicitly set to 0 is still sent while an unset one is left out.
 */
using Google.Protobuf;

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {
  #region Messages
  public sealed class AckAddBagCapacity : pb::IMessage {
    private static readonly pb::MessageParser<AckAddBagCapacity> _parser = new pb::MessageParser<AckAddBagCapacity>(() => new AckAddBagCapacity());

    public static pb::MessageParser<AckAddBagCapacity> Parser { get { return _parser; } }

    public bool AddCountFlag_ = false;
    private int addCount_;
    public int AddCount {
      get { return addCount_; }
      set {
        addCount_ = value;
        AddCountFlag_ = true;
      }
    }

    public bool CapacityFlag_ = false;
    private int capacity_;
    public int Capacity {
      get { return capacity_; }
      set {
        capacity_ = value;
        CapacityFlag_ = true;
      }
    }

    public bool MaxCapacityFlag_ = false;
    private int maxCapacity_;
    public int MaxCapacity {
      get { return maxCapacity_; }
      set {
        maxCapacity_ = value;
        MaxCapacityFlag_ = true;
      }
    }

    /// <summary>
    /// Tags 8, 16 and 24 are fields 1, 2 and 3 with varint wire type, computed as (field &lt;&lt;
    /// 3) | 0.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (AddCountFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(AddCount);
      }
      if (CapacityFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Capacity);
      }
      if (MaxCapacityFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(MaxCapacity);
      }
    }

    /// <summary>
    /// Mirrors WriteTo, and each tag takes one byte. Capacity = 300 adds 1 + 2 = 3 bytes, and a
    /// negative value adds 1 + 10 because int32 varints are sign-extended.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (AddCountFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(AddCount);
      }
      if (CapacityFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Capacity);
      }
      if (MaxCapacityFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MaxCapacity);
      }
      return size;
    }

    /// <summary>
    /// Loops until ReadTag returns 0 at the end of input. Unknown tags are skipped, and a repeated
    /// tag overwrites the earlier value.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            AddCount = input.ReadInt32();
            break;
          }
          case 16: {
            Capacity = input.ReadInt32();
            break;
          }
          case 24: {
            MaxCapacity = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  #endregion Messages

}
