/*
 * Carries seven int32 values and one repeated int32 list as protobuf fields 1 through 8, each with
 * its own public presence flag. The scalar setters raise their flag, and so does MergeFrom through
 * them; the Firsts list raises its flag whenever its getter is read. WriteTo emits the flagged
 * fields in ascending field order. CalculateSize must add exactly the same fields under the same
 * flags, or a length prefix computed from it would not match the bytes WriteTo produces.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace ProtoVO {
  /// <summary>
  ///陷阵之志信息
  /// </summary>
    public sealed class AckImpactFortInfo : pb::IMessage {
    private static readonly pb::MessageParser<AckImpactFortInfo> _parser = new pb::MessageParser<AckImpactFortInfo>(() => new AckImpactFortInfo());
    public static pb::MessageParser<AckImpactFortInfo> Parser { get { return _parser; } }

    public AckImpactFortInfo() {
    }

    /// <summary>
    /// Tag 34 is field 4 with the length-delimited wire type, so Firsts is written as one packed
    /// block.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_firsts_codec
        = pb::FieldCodec.ForInt32(34);

    public int OneKeyNum {
      get { return oneKeyNum_; }
      set {
        oneKeyNum_ = value;
        OneKeyNumFlag_ = true;
      }
    }

    public int High {
      get { return high_; }
      set {
        high_ = value;
        HighFlag_ = true;
      }
    }

    public int Time {
      get { return time_; }
      set {
        time_ = value;
        TimeFlag_ = true;
      }
    }

    /// <summary>
    /// Any read of Firsts marks the list present, even if nothing is added. An empty list still
    /// writes no bytes.
    /// </summary>
    public pbc::RepeatedField<int> Firsts {
      get {
        FirstsFlag_ = true;
        return firsts_;
      }
    }

    public int HistoryHigh {
      get { return historyHigh_; }
      set {
        historyHigh_ = value;
        HistoryHighFlag_ = true;
      }
    }

    public int LastTimes {
      get { return lastTimes_; }
      set {
        lastTimes_ = value;
        LastTimesFlag_ = true;
      }
    }

    public int AllTimes {
      get { return allTimes_; }
      set {
        allTimes_ = value;
        AllTimesFlag_ = true;
      }
    }

    public int BuyTimes {
      get { return buyTimes_; }
      set {
        buyTimes_ = value;
        BuyTimesFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (OneKeyNumFlag_) {
        // Each raw tag is the field number shifted left three bits with wire type 0; for example,
        // field 5 gives 5 << 3 = 40.
        output.WriteRawTag(8);
        output.WriteInt32(OneKeyNum);
      }
      if (HighFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(High);
      }
      if (TimeFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(Time);
      }
      // Firsts is written between Time and HistoryHigh so that the output stays in field-number
      // order, 1 to 8.
      if (FirstsFlag_) {
        firsts_.WriteTo(output, _repeated_firsts_codec);
      }
      if (HistoryHighFlag_) {
        output.WriteRawTag(40);
        output.WriteInt32(HistoryHigh);
      }
      if (LastTimesFlag_) {
        output.WriteRawTag(48);
        output.WriteInt32(LastTimes);
      }
      if (AllTimesFlag_) {
        output.WriteRawTag(56);
        output.WriteInt32(AllTimes);
      }
      if (BuyTimesFlag_) {
        output.WriteRawTag(64);
        output.WriteInt32(BuyTimes);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (OneKeyNumFlag_) {
        // Every scalar costs one tag byte plus its varint: a value of 0 takes 1 + 1 = 2 bytes, and
        // 200 takes 1 + 2 = 3.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(OneKeyNum);
      }
      if (HighFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(High);
      }
      if (TimeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Time);
      }
      // The codec's total covers the one-byte tag, the length prefix and the packed payload.
      if (FirstsFlag_) {
        size += firsts_.CalculateSize(_repeated_firsts_codec);
      }
      if (HistoryHighFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(HistoryHigh);
      }
      if (LastTimesFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LastTimes);
      }
      if (AllTimesFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(AllTimes);
      }
      if (BuyTimesFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BuyTimes);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // A tag of 0 signals end of input and stops the loop. Unrecognized tags are skipped and
      // dropped, so they do not survive a parse followed by re-serialization.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            OneKeyNum = input.ReadInt32();
            break;
          }
          case 16: {
            High = input.ReadInt32();
            break;
          }
          case 24: {
            Time = input.ReadInt32();
            break;
          }
          // Firsts accepts the packed block (tag 34) and lone varints (tag 32). New entries are
          // appended to whatever the list already holds.
          case 34:
          case 32: {
            firsts_.AddEntriesFrom(input, _repeated_firsts_codec);
            FirstsFlag_ = true;
            break;
          }
          case 40: {
            HistoryHigh = input.ReadInt32();
            break;
          }
          case 48: {
            LastTimes = input.ReadInt32();
            break;
          }
          case 56: {
            AllTimes = input.ReadInt32();
            break;
          }
          case 64: {
            BuyTimes = input.ReadInt32();
            break;
          }
        }
      }
    }

    /// <summary>
    /// Because the flags are public, clearing one by hand leaves that field out of the next WriteTo
    /// without changing its stored value.
    /// </summary>
    public bool OneKeyNumFlag_;
    private int oneKeyNum_;

    public bool HighFlag_;
    private int high_;

    public bool TimeFlag_;
    private int time_;

    private readonly pbc::RepeatedField<int> firsts_ = new pbc::RepeatedField<int>();
    public bool FirstsFlag_;
    public bool HistoryHighFlag_;
    private int historyHigh_;

    public bool LastTimesFlag_;
    private int lastTimes_;

    public bool AllTimesFlag_;
    private int allTimes_;

    public bool BuyTimesFlag_;
    private int buyTimes_;
  }
}
