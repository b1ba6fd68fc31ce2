/*
 * Encodes and decodes three optional int32 values in protobuf wire format, in the same shape as
 * the bag capacity reply. Presence is tracked by public flags that the setters turn on, and
 * serialization skips any field whose flag is false. Clearing a flag by hand drops that field from
 * the output without touching its stored value.
 */
using Google.Protobuf;

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {
  #region Messages
  public sealed class AckAddStoreHouseCapacity : pb::IMessage {
    /// <summary>
    /// ParseFrom creates a new instance from this factory before merging, so parsed objects begin
    /// with all flags false.
    /// </summary>
    private static readonly pb::MessageParser<AckAddStoreHouseCapacity> _parser = new pb::MessageParser<AckAddStoreHouseCapacity>(() => new AckAddStoreHouseCapacity());

    public static pb::MessageParser<AckAddStoreHouseCapacity> Parser { get { return _parser; } }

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
    /// Must match what WriteTo emits. For example, with AddCount = 5 and MaxCapacity = 200 set and
    /// Capacity unset, the result is (1 + 1) + (1 + 2) = 5 bytes.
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
    /// Merging into a used instance keeps any field that is absent from the input, together with
    /// its flag.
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
