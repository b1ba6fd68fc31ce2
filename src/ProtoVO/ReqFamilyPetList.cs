/*
 * Defines a request with no fields. WriteTo emits nothing and CalculateSize always returns 0.
 * MergeFrom reads and discards every field until the stream ends, so any payload sent with this
 * message is ignored.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
namespace ProtoVO {
  public sealed class ReqFamilyPetList : Google.Protobuf.IMessage{
    
    private static readonly MessageParser<ReqFamilyPetList> _parser =
      new MessageParser<ReqFamilyPetList>(()=> new ReqFamilyPetList());
    
    public static MessageParser<ReqFamilyPetList> Parser { get { return _parser; } }
    
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
    }
    public int CalculateSize() {
      int size = 0;
      return size;
    }
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
        }
      }
    }
  }
}
