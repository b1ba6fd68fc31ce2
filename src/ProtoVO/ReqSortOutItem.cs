/*
 * Carries one optional int32 at protobuf field 1. The setter turns on SortTypeFlag_, so only an
 * assigned value is encoded.
 */
using Google.Protobuf;

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {
  #region Messages
  public sealed class ReqSortOutItem : pb::IMessage {
    private static readonly pb::MessageParser<ReqSortOutItem> _parser = new pb::MessageParser<ReqSortOutItem>(() => new ReqSortOutItem());

    public static pb::MessageParser<ReqSortOutItem> Parser { get { return _parser; } }

    public bool SortTypeFlag_ = false;
    private int sortType_;
    public int SortType {
      get { return sortType_; }
      set {
        sortType_ = value;
        SortTypeFlag_ = true;
      }
    }

    /// <summary>
    /// An explicit SortType of 0 is still written as tag 8 followed by a zero byte.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (SortTypeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(SortType);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (SortTypeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SortType);
      }
      return size;
    }

    /// <summary>
    /// Reads until end of input. Tag 8 sets SortType through the setter, other tags are skipped,
    /// and the last tag 8 wins.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            SortType = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  #endregion Messages

}
