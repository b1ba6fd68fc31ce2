/*
 * A request message with a single int32 PlayType in field 1 (tag 8), which is written only once
 * assigned. PlayType sits at field 1 here, while the ack messages carry it at field 2.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace ProtoVO {
  public sealed class ReqTemporaryBag : pb::IMessage {
    private static readonly pb::MessageParser<ReqTemporaryBag> _parser = new pb::MessageParser<ReqTemporaryBag>(() => new ReqTemporaryBag());
    public static pb::MessageParser<ReqTemporaryBag> Parser { get { return _parser; } }

    /// <summary>
    /// This flag is raised by the PlayType setter. An unset message serializes to zero bytes.
    /// </summary>
    public bool PlayTypeFlag_;
    private int playType_;

    public int PlayType {
      get { return playType_; }
      set {
        playType_ = value;
        PlayTypeFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (PlayTypeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(PlayType);
      }
    }

    public int CalculateSize() {
      int num = 0;
      if (PlayTypeFlag_) {
        // The size is 1 tag byte plus the varint, for example 2 bytes for 10 and 11 bytes for -1.
        num += 1 + pb::CodedOutputStream.ComputeInt32Size(PlayType);
      }
      return num;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognized fields are skipped, so the loop continues to the end of input.
            input.SkipLastField();
            break;
          case 8: {
            PlayType = input.ReadInt32();
            PlayTypeFlag_ = true;
            break;
          }
        }
      }
    }

  }

}
