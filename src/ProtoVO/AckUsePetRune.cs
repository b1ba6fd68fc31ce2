/*
 * Carries a reply about a rune applied to a pet, as protobuf fields 1 to 8 in this order: pet id,
 * config id, attribute id, old value, new value, a boolean Boom, an index and a seat number. Each
 * setter stores its value and raises a public flag. WriteTo walks the fields in number order and
 * writes only the flagged ones, and CalculateSize must count exactly the same set so that a length
 * prefix matches. MergeFrom decodes through the setters, so every field it receives becomes
 * flagged.
 */
using System;
using Google.Protobuf;
using Google.Protobuf.Collections;
namespace ProtoVO {
  public sealed class AckUsePetRune : Google.Protobuf.IMessage{
    
    private static readonly MessageParser<AckUsePetRune> _parser =
      new MessageParser<AckUsePetRune>(()=> new AckUsePetRune());
    
    public static MessageParser<AckUsePetRune> Parser { get { return _parser; } }
    
    public bool PetIdFlag_;
    private int petId_;
    public int PetId {
      get { return petId_; }
      set { petId_ = value; PetIdFlag_ = true; }
    }
    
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
    
    public bool OldValueFlag_;
    private int oldValue_;
    public int OldValue {
      get { return oldValue_; }
      set { oldValue_ = value; OldValueFlag_ = true; }
    }
    
    public bool NewValueFlag_;
    private int newValue_;
    public int NewValue {
      get { return newValue_; }
      set { newValue_ = value; NewValueFlag_ = true; }
    }
    
    /// <summary>
    /// Boom is a protobuf bool: on the wire it is a varint 0 or 1, so its encoded value fits in one
    /// byte.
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
      if (PetIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(PetId);
      }
      if (ConfigIdFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(ConfigId);
      }
      if (AttrIdFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(AttrId);
      }
      if (OldValueFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(OldValue);
      }
      if (NewValueFlag_) {
        output.WriteRawTag(40);
        output.WriteInt32(NewValue);
      }
      if (BoomFlag_) {
        // 48 is (6 << 3) | 0. Index and SeatNumber below use 56 and 64, which are fields 7 and 8.
        output.WriteRawTag(48);
        output.WriteBool(Boom);
      }
      if (IndexFlag_) {
        output.WriteRawTag(56);
        output.WriteInt32(Index);
      }
      if (SeatNumberFlag_) {
        output.WriteRawTag(64);
        output.WriteInt32(SeatNumber);
      }
    }
    public int CalculateSize() {
      int size = 0;
      // Any change to the set of fields in WriteTo has to be mirrored here. The library uses this
      // sum as the length prefix when the message is nested inside another.
      if (PetIdFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(PetId);
      }
      if (ConfigIdFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ConfigId);
      }
      if (AttrIdFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(AttrId);
      }
      if (OldValueFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(OldValue);
      }
      if (NewValueFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(NewValue);
      }
      if (BoomFlag_) {
        // A fixed 2 bytes: one tag byte for 48 plus one byte for the bool, so no Compute call is
        // needed.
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
      // Fields may arrive in any order or more than once. Each case overwrites the previous value
      // through its setter.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            PetId = input.ReadInt32();
            break;
          }
          case 16: {
            ConfigId = input.ReadInt32();
            break;
          }
          case 24: {
            AttrId = input.ReadInt32();
            break;
          }
          case 32: {
            OldValue = input.ReadInt32();
            break;
          }
          case 40: {
            NewValue = input.ReadInt32();
            break;
          }
          case 48: {
            // ReadBool treats any nonzero varint as true.
            Boom = input.ReadBool();
            break;
          }
          case 56: {
            Index = input.ReadInt32();
            break;
          }
          case 64: {
            SeatNumber = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
}
