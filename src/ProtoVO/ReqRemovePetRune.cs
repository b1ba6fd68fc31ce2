/*
 * Builds a request naming a pet id and an index as protobuf varint fields 1 and 2. This is the
 * same layout as AckRemovePetRune, so either type can parse the other's bytes. Only fields whose
 * flags were raised by their setters are written or sized, and MergeFrom reads through the setters
 * until the stream ends.
 */
using System;
using Google.Protobuf;
using Google.Protobuf.Collections;
namespace ProtoVO {
  public sealed class ReqRemovePetRune : Google.Protobuf.IMessage{
    
    private static readonly MessageParser<ReqRemovePetRune> _parser =
      new MessageParser<ReqRemovePetRune>(()=> new ReqRemovePetRune());
    
    public static MessageParser<ReqRemovePetRune> Parser { get { return _parser; } }
    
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
      // Example: with PetId 5 and Index 2 both set, each field takes 1 tag byte plus 1 value byte,
      // giving a 4-byte message.
      if (PetIdFlag_) {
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
            // Unrecognised tags are skipped and not kept.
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
