/*
 * Carries no fields: WriteTo emits nothing, CalculateSize is 0, and MergeFrom skips any data it is
 * given.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace ProtoVO {
  public sealed class ReqRecallReplace : pb::IMessage {
    private static readonly pb::MessageParser<ReqRecallReplace> _parser = new pb::MessageParser<ReqRecallReplace>(() => new ReqRecallReplace());

    public static pb::MessageParser<ReqRecallReplace> Parser { get { return _parser; } }

    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        // ReadTag returning 0 at the end of input stops the loop.
        input.SkipLastField();
      }
    }
  }
}
