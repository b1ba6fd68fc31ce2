/*
 * Field-less request: serializing it yields no bytes and a size of 0, and parsing reads past
 * whatever fields arrive.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace ProtoVO {
  public sealed class ReqRecallBuy : pb::IMessage {
    private static readonly pb::MessageParser<ReqRecallBuy> _parser = new pb::MessageParser<ReqRecallBuy>(() => new ReqRecallBuy());

    public static pb::MessageParser<ReqRecallBuy> Parser { get { return _parser; } }

    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        // Every tag is unknown here and is skipped until ReadTag returns 0.
        input.SkipLastField();
      }
    }
  }
}
