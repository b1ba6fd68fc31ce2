/*
 * Describes a message with no fields. WriteTo emits nothing, CalculateSize is always 0, and
 * MergeFrom reads to the end of the input, skipping every field it finds.
 */
using pb = global::Google.Protobuf;

namespace ProtoVO {
  public sealed class ReqChiefEnterMap : pb::IMessage {
    private static readonly pb::MessageParser<ReqChiefEnterMap> _parser = new pb::MessageParser<ReqChiefEnterMap>(() => new ReqChiefEnterMap());
    public static pb::MessageParser<ReqChiefEnterMap> Parser { get { return _parser; } }
    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Every tag lands here, so extra fields on the wire are consumed but not stored.
          default:
            input.SkipLastField();
            break;
        }
      }
    }

  }

}
