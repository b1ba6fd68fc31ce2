/*
 * Carries a status, a seconds value and an opponent's player record as protobuf fields 1, 2 and 3.
 * Each property setter raises its own flag, and only flagged fields are written or counted, so an
 * explicitly set zero still goes on the wire. CalculateSize must add up exactly what WriteTo
 * emits. MergeFrom loops until ReadTag returns 0, skips unknown tags, and fills the nested record
 * in place.
 */
using pb = global::Google.Protobuf;

namespace ProtoVO {
  public sealed class AckChiefMatch : pb::IMessage {
    private static readonly pb::MessageParser<AckChiefMatch> _parser = new pb::MessageParser<AckChiefMatch>(() => new AckChiefMatch());
    public static pb::MessageParser<AckChiefMatch> Parser { get { return _parser; } }
    public bool StatusFlag_;
    private int status_;
    public int Status {
      get { return status_; }
      set {
        status_ = value;
        StatusFlag_ = true;
      }
    }
    public bool SecondFlag_;
    private int second_;
    public int Second {
      get { return second_; }
      set {
        second_ = value;
        SecondFlag_ = true;
      }
    }
    public bool OpponentsFlag_;
    private PBSimplePlayerInfo opponents_;
    public PBSimplePlayerInfo Opponents {
      get { return opponents_; }
      set {
        opponents_ = value;
        OpponentsFlag_ = true;
      }
    }
    public void WriteTo(pb::CodedOutputStream output) {
      if (StatusFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Status);
      }
      if (SecondFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Second);
      }
      if (OpponentsFlag_) {
        // Tag 26 is field 3 with the length-delimited wire type, and WriteMessage writes the
        // nested record behind its size prefix.
        output.WriteRawTag(26);
        output.WriteMessage(Opponents);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (StatusFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Status);
      }
      if (SecondFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Second);
      }
      if (OpponentsFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Opponents);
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
            Status = input.ReadInt32();
            break;
          }
          case 16: {
            Second = input.ReadInt32();
            break;
          }
          case 26: {
            // An existing record is reused, so repeated field-3 entries merge into one. The flag
            // is set by hand below because writing the private field bypasses the Opponents
            // setter.
            if (opponents_ == null) {
              opponents_ = new PBSimplePlayerInfo();
            }
            input.ReadMessage(opponents_);
            OpponentsFlag_ = true;
            break;
          }
        }
      }
    }

  }

}
