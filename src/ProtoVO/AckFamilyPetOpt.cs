/*
 * Holds a reply with an operation code, a pet id and a replaced pet id as protobuf fields 1 to 3,
 * all varint int32. Setters raise public presence flags, and WriteTo and CalculateSize include
 * only flagged fields, so zero values set on purpose are still sent. MergeFrom fills the same
 * setters from a stream and skips any tag it does not know, so a decoded message re-encodes the
 * fields it received.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
namespace ProtoVO {
  public sealed class AckFamilyPetOpt : Google.Protobuf.IMessage{
    
    private static readonly MessageParser<AckFamilyPetOpt> _parser =
      new MessageParser<AckFamilyPetOpt>(()=> new AckFamilyPetOpt());
    
    public static MessageParser<AckFamilyPetOpt> Parser { get { return _parser; } }
    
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
    
    public bool ReplacedPetIdFlag_;
    private int replacedPetId_;
    public int ReplacedPetId {
      get { return replacedPetId_; }
      set { replacedPetId_ = value; ReplacedPetIdFlag_ = true; }
    }
    
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (OptFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Opt);
      }
      if (PetIdFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(PetId);
      }
      if (ReplacedPetIdFlag_) {
        // Tag 24 is (3 << 3) | 0, field 3 as a varint. Tags 8 and 16 follow the same rule for
        // fields 1 and 2.
        output.WriteRawTag(24);
        output.WriteInt32(ReplacedPetId);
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
      if (ReplacedPetIdFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ReplacedPetId);
      }
      return size;
    }
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. A value that appears twice in
      // the stream overwrites the earlier one.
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
          case 24: {
            ReplacedPetId = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
}
