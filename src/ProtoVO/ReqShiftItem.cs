/*
 * Carries two optional int32 values as protobuf fields 1 and 2, each with a public presence flag
 * turned on by its setter. Only flagged fields are written or counted.
 */
using Google.Protobuf;

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {
  #region Messages
  public sealed class ReqShiftItem : pb::IMessage {
    private static readonly pb::MessageParser<ReqShiftItem> _parser = new pb::MessageParser<ReqShiftItem>(() => new ReqShiftItem());

    public static pb::MessageParser<ReqShiftItem> Parser { get { return _parser; } }

    public bool ShiftTypeFlag_ = false;
    private int shiftType_;
    public int ShiftType {
      get { return shiftType_; }
      set {
        shiftType_ = value;
        ShiftTypeFlag_ = true;
      }
    }

    public bool IndexFlag_ = false;
    private int index_;
    public int Index {
      get { return index_; }
      set {
        index_ = value;
        IndexFlag_ = true;
      }
    }

    /// <summary>
    /// ShiftType goes out first under tag 8, then Index under tag 16, both as plain varints.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (ShiftTypeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(ShiftType);
      }
      if (IndexFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Index);
      }
    }

    /// <summary>
    /// ShiftType = 1 with Index = 129 set gives (1 + 1) + (1 + 2) = 5 bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (ShiftTypeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ShiftType);
      }
      if (IndexFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Index);
      }
      return size;
    }

    /// <summary>
    /// Unknown tags are skipped. When a tag appears twice the later value wins, and fields not in
    /// the input keep their current values and flags.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            ShiftType = input.ReadInt32();
            break;
          }
          case 16: {
            Index = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  #endregion Messages

}
