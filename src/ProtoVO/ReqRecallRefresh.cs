/*
 * Protobuf request with no fields. It serializes to zero bytes, and on parsing it skips every
 * field until the input ends.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace ProtoVO {
  public sealed class ReqRecallRefresh : pb::IMessage {
    private static readonly pb::MessageParser<ReqRecallRefresh> _parser = new pb::MessageParser<ReqRecallRefresh>(() => new ReqRecallRefresh());

    public static pb::MessageParser<ReqRecallRefresh> Parser { get { return _parser; } }

    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        // Unknown fields are discarded, since nothing here stores them.
        input.SkipLastField();
      }
    }
  }
}
