/*
 * Carries an optional int32 at protobuf field 1 and a list of int32 at field 2, encoding and
 * decoding both by hand. The list's presence flag is raised by its getter, so any read of Index,
 * not only adding entries, causes WriteTo to include it.
 */
using Google.Protobuf;

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {
  #region Messages
  public sealed class ReqShiftWorldItem : pb::IMessage {
    private static readonly pb::MessageParser<ReqShiftWorldItem> _parser = new pb::MessageParser<ReqShiftWorldItem>(() => new ReqShiftWorldItem());

    public static pb::MessageParser<ReqShiftWorldItem> Parser { get { return _parser; } }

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
    /// <summary>
    /// Tag 18 is field 2 with length-delimited wire type, so the list is written packed. For
    /// example, the values 4 and 300 become 12 03 04 AC 02.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_index_codec
        = pb::FieldCodec.ForInt32(18);
    private readonly pbc::RepeatedField<int> index_ = new pbc::RepeatedField<int>();
    public pbc::RepeatedField<int> Index {
      get { IndexFlag_ = true; return index_; }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ShiftTypeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(ShiftType);
      }
      if (IndexFlag_) {
        index_.WriteTo(output, _repeated_index_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ShiftTypeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ShiftType);
      }
      // Contributes 0 for an empty list even when IndexFlag_ is true.
      if (IndexFlag_) {
        size += index_.CalculateSize(_repeated_index_codec);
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
            ShiftType = input.ReadInt32();
            break;
          }
          // Both packed tag 18 and unpacked tag 16 are accepted, and entries are appended to
          // whatever the list already holds.
          case 18:
          case 16: {
            index_.AddEntriesFrom(input, _repeated_index_codec);
            IndexFlag_ = true;
            break;
          }
        }
      }
    }

  }

  #endregion Messages

}
