/*
 * Carries a rank type, a list of rank entries, the caller's own entry and two int32 timers as
 * protobuf fields 1 to 5. The scalars and MyRank use flags raised by their setters. The Items list
 * instead raises its flag whenever the property is read, so just touching Items makes WriteTo and
 * CalculateSize process it. The static codec ties the list to tag 18, which must match the case
 * label in MergeFrom. Fields are written in number order, with the list between Type and MyRank.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace ProtoVO {
  public sealed class AckChiefRank : pb::IMessage {
    private static readonly pb::MessageParser<AckChiefRank> _parser = new pb::MessageParser<AckChiefRank>(() => new AckChiefRank());
    public static pb::MessageParser<AckChiefRank> Parser { get { return _parser; } }
    public bool TypeFlag_;
    private int type_;
    public int Type {
      get { return type_; }
      set {
        type_ = value;
        TypeFlag_ = true;
      }
    }
    public bool ItemsFlag_;
    private readonly pbc::RepeatedField<PBRankInfo> items_ = new pbc::RepeatedField<PBRankInfo>();
    public pbc::RepeatedField<PBRankInfo> Items {
      // Any read, even one that only inspects the list, sets the flag. An empty list is then
      // processed but writes and counts zero bytes.
      get { ItemsFlag_ = true; return items_; }
    }
    public bool MyRankFlag_;
    private PBRankInfo myRank_;
    public PBRankInfo MyRank {
      get { return myRank_; }
      set {
        myRank_ = value;
        MyRankFlag_ = true;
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
      if (TypeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Type);
      }
      if (ItemsFlag_) {
        // The codec writes tag 18 and a length prefix before each entry, so a list of three
        // entries yields three field-2 records.
        items_.WriteTo(output, _repeated_items_codec);
      }
      if (MyRankFlag_) {
        output.WriteRawTag(26);
        output.WriteMessage(MyRank);
      }
      if (SecondFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(Second);
      }
      if (CountDownFlag_) {
        output.WriteRawTag(40);
        output.WriteInt32(CountDown);
      }
    }

    /// <summary>
    /// Tag 18 is field 2 with the length-delimited wire type. PBRankInfo.Parser builds each element
    /// as entries are read.
    /// </summary>
    private readonly static pb::FieldCodec<PBRankInfo> _repeated_items_codec
        = pb::FieldCodec.ForMessage(18, global::ProtoVO.PBRankInfo.Parser);
    public int CalculateSize() {
      int size = 0;
      if (TypeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      if (ItemsFlag_) {
        // The list size already includes each element's tag byte, so no extra 1 is added here.
        size += items_.CalculateSize(_repeated_items_codec);
      }
      if (MyRankFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MyRank);
      }
      if (SecondFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Second);
      }
      if (CountDownFlag_) {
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
          case 8: {
            Type = input.ReadInt32();
            break;
          }
          case 18: {
            // This appends rather than replaces. Each field-2 record on the wire adds one element,
            // and merging twice keeps both sets of entries.
            items_.AddEntriesFrom(input, _repeated_items_codec);
            ItemsFlag_ = true;
            break;
          }
          case 26: {
            if (myRank_ == null) {
              myRank_ = new PBRankInfo();
            }
            input.ReadMessage(myRank_);
            MyRankFlag_ = true;
            break;
          }
          case 32: {
            Second = input.ReadInt32();
            break;
          }
          case 40: {
            CountDown = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
