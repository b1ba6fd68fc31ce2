/*
 * Defines a message without fields. It serializes to zero bytes, and MergeFrom reads through the
 * whole input, dropping each field it encounters.
 */
using pb = global::Google.Protobuf;

namespace ProtoVO {
  public sealed class ReqChiefTakeReward : pb::IMessage {
    private static readonly pb::MessageParser<ReqChiefTakeReward> _parser = new pb::MessageParser<ReqChiefTakeReward>(() => new ReqChiefTakeReward());
    public static pb::MessageParser<ReqChiefTakeReward> Parser { get { return _parser; } }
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
          default:
            // No tag is recognized, so every field's body is consumed and discarded here.
            input.SkipLastField();
            break;
        }
      }
    }

  }

}
