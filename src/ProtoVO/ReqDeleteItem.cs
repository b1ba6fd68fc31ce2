/*
 * Holds five optional int32 values mapped to protobuf fields 1 to 5 and handles their encoding by
 * hand. Each property setter raises a matching public flag. WriteTo and CalculateSize check the
 * five flags in the same field order, so the reported size equals the bytes written. MergeFrom
 * assigns through the setters, so every field decoded from input is marked present and would be
 * sent again on re-encoding.
 */
using Google.Protobuf;

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {
  #region Messages
  public sealed class ReqDeleteItem : pb::IMessage {
    private static readonly pb::MessageParser<ReqDeleteItem> _parser = new pb::MessageParser<ReqDeleteItem>(() => new ReqDeleteItem());

    public static pb::MessageParser<ReqDeleteItem> Parser { get { return _parser; } }

    public bool IndexFlag_ = false;
    private int index_;
    public int Index {
      get { return index_; }
      set {
        index_ = value;
        IndexFlag_ = true;
      }
    }

    public bool CountFlag_ = false;
    private int count_;
    public int Count {
      get { return count_; }
      set {
        count_ = value;
        CountFlag_ = true;
      }
    }

    /// <summary>
    /// Checking XFlag_ is the only way to tell an X of 0 that was received from one that was
    /// absent.
    /// </summary>
    public bool XFlag_ = false;
    private int x_;
    public int X {
      get { return x_; }
      set {
        x_ = value;
        XFlag_ = true;
      }
    }

    public bool YFlag_ = false;
    private int y_;
    public int Y {
      get { return y_; }
      set {
        y_ = value;
        YFlag_ = true;
      }
    }

    public bool PlayTypeFlag_ = false;
    private int playType_;
    public int PlayType {
      get { return playType_; }
      set {
        playType_ = value;
        PlayTypeFlag_ = true;
      }
    }

    /// <summary>
    /// Tags 8, 16, 24, 32 and 40 are (field &lt;&lt; 3) for fields 1 to 5 with varint wire type 0.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (IndexFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Index);
      }
      if (CountFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Count);
      }
      if (XFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(X);
      }
      if (YFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(Y);
      }
      if (PlayTypeFlag_) {
        output.WriteRawTag(40);
        output.WriteInt32(PlayType);
      }
    }

    /// <summary>
    /// Example: with Index = 3, Count = 1 and PlayType = 2 set and X and Y unset, the size is 2 + 2
    /// + 2 = 6 bytes. A negative X would add 11.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (IndexFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Index);
      }
      if (CountFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Count);
      }
      if (XFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(X);
      }
      if (YFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Y);
      }
      if (PlayTypeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PlayType);
      }
      return size;
    }

    /// <summary>
    /// Fields can arrive in any order. Each recognised tag overwrites its property, and unknown
    /// tags are skipped until ReadTag returns 0 at the end.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Index = input.ReadInt32();
            break;
          }
          case 16: {
            Count = input.ReadInt32();
            break;
          }
          case 24: {
            X = input.ReadInt32();
            break;
          }
          case 32: {
            Y = input.ReadInt32();
            break;
          }
          case 40: {
            PlayType = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  #endregion Messages

}
