/*
 * Carries a list of int32 values as protobuf field 1 and an optional int32 as field 3, encoded and
 * decoded by hand. The scalar uses a setter-driven presence flag. The list's flag is raised by its
 * getter, so merely reading MainItemList makes WriteTo include it.
 */
using Google.Protobuf;

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {
  #region Messages
  public sealed class ReqComposeItem : pb::IMessage {
    private static readonly pb::MessageParser<ReqComposeItem> _parser = new pb::MessageParser<ReqComposeItem>(() => new ReqComposeItem());

    public static pb::MessageParser<ReqComposeItem> Parser { get { return _parser; } }

    public bool MainItemListFlag_ = false;
    /// <summary>
    /// Tag 10 is field 1 with length-delimited wire type, so the list is written packed: one tag, a
    /// byte length, then the varints.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_mainItemList_codec
        = pb::FieldCodec.ForInt32(10);
    private readonly pbc::RepeatedField<int> mainItemList_ = new pbc::RepeatedField<int>();
    public pbc::RepeatedField<int> MainItemList {
      get { MainItemListFlag_ = true; return mainItemList_; }
    }

    public bool ItemIdFlag_ = false;
    private int itemId_;
    public int ItemId {
      get { return itemId_; }
      set {
        itemId_ = value;
        ItemIdFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (MainItemListFlag_) {
        // An empty list writes nothing even with the flag set. Entries 1, 2, 3 become the bytes 0A
        // 03 01 02 03.
        mainItemList_.WriteTo(output, _repeated_mainItemList_codec);
      }
      if (ItemIdFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(ItemId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (MainItemListFlag_) {
        size += mainItemList_.CalculateSize(_repeated_mainItemList_codec);
      }
      if (ItemIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ItemId);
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
          // Accepts both packed (tag 10) and unpacked (tag 8) encodings. AddEntriesFrom appends,
          // so merging twice concatenates the lists rather than replacing them.
          case 10:
          case 8: {
            mainItemList_.AddEntriesFrom(input, _repeated_mainItemList_codec);
            MainItemListFlag_ = true;
            break;
          }
          case 24: {
            ItemId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  #endregion Messages

}
