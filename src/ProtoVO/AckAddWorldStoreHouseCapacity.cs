/*
 * Holds three optional int32 fields and writes or reads them as protobuf fields 1 to 3, with one
 * public presence flag per field set by its property setter. WriteTo and CalculateSize walk the
 * flags in the same order, so the size they report equals the bytes written. MergeFrom fills
 * fields through the setters, so decoded values count as present.
 */
using Google.Protobuf;

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {
  #region Messages
  public sealed class AckAddWorldStoreHouseCapacity : pb::IMessage {
    /// <summary>
    /// Shared static parser; ParseFrom builds a new instance and merges the input into it.
    /// </summary>
    private static readonly pb::MessageParser<AckAddWorldStoreHouseCapacity> _parser = new pb::MessageParser<AckAddWorldStoreHouseCapacity>(() => new AckAddWorldStoreHouseCapacity());

    public static pb::MessageParser<AckAddWorldStoreHouseCapacity> Parser { get { return _parser; } }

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
    /// Nothing is written when no flag is set, which gives an empty message.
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
    /// A zero value that was explicitly set still costs two bytes: one for the tag and one for the
    /// varint 0.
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

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // SkipLastField consumes the body of any tag not listed, so inputs with extra fields
          // still decode.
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
