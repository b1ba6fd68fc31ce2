/*
 * Field-less request whose encoded form is empty. Parsing drops any fields it finds.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace ProtoVO {
  public sealed class ReqRecallTake : pb::IMessage {
    private static readonly pb::MessageParser<ReqRecallTake> _parser = new pb::MessageParser<ReqRecallTake>(() => new ReqRecallTake());

    public static pb::MessageParser<ReqRecallTake> Parser { get { return _parser; } }

    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        // Any field is skipped, since none is defined.
        input.SkipLastField();
      }
    }
  }
}
