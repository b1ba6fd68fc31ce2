/*
 * Describes one rune's state as a protobuf message, with config id, attribute id, new value, Boom,
 * index and seat number as fields 1 to 6. Like the other messages, each setter stores a value and
 * raises a flag, WriteTo and CalculateSize cover only flagged fields in number order, and
 * MergeFrom decodes through the setters. Its field numbers are shifted against AckUsePetRune,
 * where ConfigId is field 2 and SeatNumber is field 8, so bytes from one type do not decode
 * correctly as the other.
 */
using System;
using Google.Protobuf;
using Google.Protobuf.Collections;
namespace ProtoVO {
  public sealed class PBPetRuneInfo : Google.Protobuf.IMessage{
    
    private static readonly MessageParser<PBPetRuneInfo> _parser =
      new MessageParser<PBPetRuneInfo>(()=> new PBPetRuneInfo());
    
    public static MessageParser<PBPetRuneInfo> Parser { get { return _parser; } }
    
    /// <summary>
    /// The flag fields are public, so a caller can clear one to drop that field from the output
    /// without resetting its value.
    /// </summary>
    public bool ConfigIdFlag_;
    private int configId_;
    public int ConfigId {
      get { return configId_; }
      set { configId_ = value; ConfigIdFlag_ = true; }
    }
    
    public bool AttrIdFlag_;
    private int attrId_;
    public int AttrId {
      get { return attrId_; }
      set { attrId_ = value; AttrIdFlag_ = true; }
    }
    
    public bool NewValueFlag_;
    private int newValue_;
    public int NewValue {
      get { return newValue_; }
      set { newValue_ = value; NewValueFlag_ = true; }
    }
    
    /// <summary>
    /// Setting Boom to false still raises BoomFlag_, so an explicit false is written as tag 32
    /// followed by a zero byte.
    /// </summary>
    public bool BoomFlag_;
    private bool boom_;
    public bool Boom {
      get { return boom_; }
      set { boom_ = value; BoomFlag_ = true; }
    }
    
    public bool IndexFlag_;
    private int index_;
    public int Index {
      get { return index_; }
      set { index_ = value; IndexFlag_ = true; }
    }
    
    public bool SeatNumberFlag_;
    private int seatNumber_;
    public int SeatNumber {
      get { return seatNumber_; }
      set { seatNumber_ = value; SeatNumberFlag_ = true; }
    }
    
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (ConfigIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(ConfigId);
      }
      if (AttrIdFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(AttrId);
      }
      if (NewValueFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(NewValue);
      }
      if (BoomFlag_) {
        output.WriteRawTag(32);
        output.WriteBool(Boom);
      }
      if (IndexFlag_) {
        output.WriteRawTag(40);
        output.WriteInt32(Index);
      }
      if (SeatNumberFlag_) {
        output.WriteRawTag(48);
        // Here 48 is field 6, SeatNumber, whereas in AckUsePetRune the same tag carries Boom.
        output.WriteInt32(SeatNumber);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (ConfigIdFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ConfigId);
      }
      if (AttrIdFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(AttrId);
      }
      if (NewValueFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(NewValue);
      }
      if (BoomFlag_) {
        // The tag 32 and the bool value each take one byte.
        size += 2;
      }
      if (IndexFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Index);
      }
      if (SeatNumberFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(SeatNumber);
      }
      return size;
    }
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      // A field received twice keeps the last value. Unknown tags, including ones from a message
      // with different numbering, are skipped.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            ConfigId = input.ReadInt32();
            break;
          }
          case 16: {
            AttrId = input.ReadInt32();
            break;
          }
          case 24: {
            NewValue = input.ReadInt32();
            break;
          }
          case 32: {
            Boom = input.ReadBool();
            break;
          }
          case 40: {
            Index = input.ReadInt32();
            break;
          }
          case 48: {
            SeatNumber = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
}
