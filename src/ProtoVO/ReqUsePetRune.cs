/*
 * Builds a request carrying a pet id, a config id and a seat number, writing only the fields whose
 * setters raised their public flags. MergeFrom decodes through the same setters and skips unknown
 * tags until the stream ends.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
namespace ProtoVO {
  public sealed class ReqUsePetRune : Google.Protobuf.IMessage{
    
    private static readonly MessageParser<ReqUsePetRune> _parser =
      new MessageParser<ReqUsePetRune>(()=> new ReqUsePetRune());
    
    public static MessageParser<ReqUsePetRune> Parser { get { return _parser; } }
    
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
      if (SeatNumberFlag_) {
        // 64 is (8 << 3) | 0, so SeatNumber is field 8, not field 3. This matches SeatNumber in
        // AckUsePetRune, and fields 3 to 7 do not appear in this message.
        output.WriteRawTag(64);
        output.WriteInt32(SeatNumber);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (PetIdFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(PetId);
      }
      if (ConfigIdFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ConfigId);
      }
      if (SeatNumberFlag_) {
        // This is still one tag byte, because 64 is below 128 and fits in a single varint byte.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(SeatNumber);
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
            PetId = input.ReadInt32();
            break;
          }
          case 16: {
            ConfigId = input.ReadInt32();
            break;
          }
          // A tag 24, which is field 3, falls to the default branch and is skipped, because this
          // message has no field 3.
          case 64: {
            SeatNumber = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
}
