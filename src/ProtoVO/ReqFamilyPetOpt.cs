/*
 * Builds a request with an operation code and a pet id as protobuf varint fields 1 and 2, sent
 * only when the setters have raised their public flags. Unlike AckFamilyPetOpt it has no replaced
 * pet id, so a field-3 tag from that reply is skipped when read here.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
namespace ProtoVO {
  public sealed class ReqFamilyPetOpt : Google.Protobuf.IMessage{
    
    private static readonly MessageParser<ReqFamilyPetOpt> _parser =
      new MessageParser<ReqFamilyPetOpt>(()=> new ReqFamilyPetOpt());
    
    public static MessageParser<ReqFamilyPetOpt> Parser { get { return _parser; } }
    
    public bool OptFlag_;
    private int opt_;
    public int Opt {
      get { return opt_; }
      set { opt_ = value; OptFlag_ = true; }
    }
    
    public bool PetIdFlag_;
    private int petId_;
    public int PetId {
      get { return petId_; }
      set { petId_ = value; PetIdFlag_ = true; }
    }
    
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      // The flags, not the values, decide what is written: Opt set to 0 is still written as tag 8
      // followed by one zero byte.
      if (OptFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Opt);
      }
      if (PetIdFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(PetId);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (OptFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Opt);
      }
      if (PetIdFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(PetId);
      }
      return size;
    }
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Opt = input.ReadInt32();
            break;
          }
          case 16: {
            PetId = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
}
