/*
 * A request message with one int32 PlayType in field 1 (tag 8), gated by a public flag that its
 * setter raises. WriteTo and CalculateSize both return nothing for an unset message. MergeFrom
 * takes the last PlayType it sees and ignores other tags.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace ProtoVO {
  /// <summary>
  /// 临时灵兽背包
  /// </summary>
  public sealed class ReqTemporaryPetBag : pb::IMessage {
    private static readonly pb::MessageParser<ReqTemporaryPetBag> _parser = new pb::MessageParser<ReqTemporaryPetBag>(() => new ReqTemporaryPetBag());
    public static pb::MessageParser<ReqTemporaryPetBag> Parser { get { return _parser; } }

    /// <summary>
    /// This flag can also be set directly. The field is then written with its current value, 0 if
    /// PlayType was never assigned.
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
        // Zero is still written when the flag is set.
        output.WriteInt32(PlayType);
      }
    }

    public int CalculateSize() {
      int num = 0;
      if (PlayTypeFlag_) {
        // PlayType 127 fits one varint byte, giving 2 bytes in total. PlayType 128 needs two,
        // giving 3.
        num += 1 + pb::CodedOutputStream.ComputeInt32Size(PlayType);
      }
      return num;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            // Because the setter raises the flag, a parsed PlayType is sent again if this message
            // is written back.
            PlayType = input.ReadInt32();
            PlayTypeFlag_ = true;
            break;
          }
        }
      }
    }

  }

}
