/*
 * A request message with two int32 fields: SortType in field 1 (tag 8) and PlayType in field 2
 * (tag 16). Each is sent only after its setter has run or its public flag has been set directly.
 * Assigning 0 still sends 0, because presence comes from the flag, not from the value. MergeFrom
 * reads until the end of input, keeps the last value of each field and skips any other tag.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace ProtoVO {
  /// <summary>
  /// 临时背包整理
  /// </summary>
  public sealed class ReqSortOutTemporaryItem : pb::IMessage {
    private static readonly pb::MessageParser<ReqSortOutTemporaryItem> _parser = new pb::MessageParser<ReqSortOutTemporaryItem>(() => new ReqSortOutTemporaryItem());
    public static pb::MessageParser<ReqSortOutTemporaryItem> Parser { get { return _parser; } }

    /// <summary>
    /// This flag and its value are stored as separate fields. The setter updates both.
    /// </summary>
    public bool SortTypeFlag_;
    private int sortType_;
    public bool PlayTypeFlag_;
    private int playType_;

    public int SortType {
      get { return sortType_; }
      set {
        sortType_ = value;
        SortTypeFlag_ = true;
      }
    }

    public int PlayType {
      get { return playType_; }
      set {
        playType_ = value;
        PlayTypeFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (SortTypeFlag_) {
        // Tag 8 is (1 << 3) | 0, field 1 as a varint.
        output.WriteRawTag(8);
        output.WriteInt32(SortType);
      }
      if (PlayTypeFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(PlayType);
      }
    }

    public int CalculateSize() {
      int num = 0;
      if (SortTypeFlag_) {
        // For example, SortType 2 and PlayType 1 give (1 + 1) + (1 + 1) = 4 bytes. A negative
        // SortType alone takes 11.
        num += 1 + pb::CodedOutputStream.ComputeInt32Size(SortType);
      }
      if (PlayTypeFlag_) {
        num += 1 + pb::CodedOutputStream.ComputeInt32Size(PlayType);
      }
      return num;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // A zero tag marks the end of input and stops the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            // A repeated field 1 in the input overwrites the earlier SortType.
            SortType = input.ReadInt32();
            SortTypeFlag_ = true;
            break;
          }
          case 16: {
            PlayType = input.ReadInt32();
            PlayTypeFlag_ = true;
            break;
          }
        }
      }
    }

  }

}
