/*
 * Encodes a reply naming a pet id and an index as protobuf varint fields 1 and 2. Each field is
 * written only after its setter has raised the matching public flag. MergeFrom reads until the
 * stream is exhausted, sends known tags through the setters and skips the rest.
 */
using System;
using Google.Protobuf;
using Google.Protobuf.Collections;
namespace ProtoVO {
  public sealed class AckRemovePetRune : Google.Protobuf.IMessage{
    
    private static readonly MessageParser<AckRemovePetRune> _parser =
      new MessageParser<AckRemovePetRune>(()=> new AckRemovePetRune());
    
    public static MessageParser<AckRemovePetRune> Parser { get { return _parser; } }
    
    public bool PetIdFlag_;
    private int petId_;
    public int PetId {
      get { return petId_; }
      set { petId_ = value; PetIdFlag_ = true; }
    }
    
    public bool IndexFlag_;
    private int index_;
    public int Index {
      get { return index_; }
      set { index_ = value; IndexFlag_ = true; }
    }
    
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (PetIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(PetId);
      }
      if (IndexFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Index);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (PetIdFlag_) {
        // One byte for the tag plus the varint length of the value. A negative PetId costs 10
        // bytes, so it adds 11 in total.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(PetId);
      }
      if (IndexFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Index);
      }
      return size;
    }
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown fields are dropped, not kept, so they are lost if the message is written
            // back out.
            input.SkipLastField();
            break;
          case 8: {
            PetId = input.ReadInt32();
            break;
          }
          case 16: {
            Index = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
}
