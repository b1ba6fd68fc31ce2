/*
 * Holds one optional int32 countdown and converts it to and from protobuf wire bytes. Setting
 * CountDown raises CountDownFlag_, and WriteTo and CalculateSize both check that flag, so the two
 * stay in step. MergeFrom reads tag 16 (field 2, varint) back through the same setter.
 */
using pb = global::Google.Protobuf;

namespace ProtoVO {
  public sealed class AckChiefBattleCool : pb::IMessage {
    private static readonly pb::MessageParser<AckChiefBattleCool> _parser = new pb::MessageParser<AckChiefBattleCool>(() => new AckChiefBattleCool());
    public static pb::MessageParser<AckChiefBattleCool> Parser { get { return _parser; } }
    public bool CountDownFlag_;
    private int countDown_;
    public int CountDown {
      get { return countDown_; }
      set {
        countDown_ = value;
        CountDownFlag_ = true;
      }
    }
    public void WriteTo(pb::CodedOutputStream output) {
      if (CountDownFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(CountDown);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (CountDownFlag_) {
        // This is one tag byte plus the varint. For example, CountDown = 300 needs a two-byte
        // varint, so the field adds 3.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CountDown);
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
          case 16: {
            CountDown = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
