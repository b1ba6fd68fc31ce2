/*
 * Fieldless protobuf message: no bytes out, a size of 0, and any received fields are consumed and
 * ignored.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace ProtoVO {
  public sealed class ReqRecallInfo : pb::IMessage {
    private static readonly pb::MessageParser<ReqRecallInfo> _parser = new pb::MessageParser<ReqRecallInfo>(() => new ReqRecallInfo());

    public static pb::MessageParser<ReqRecallInfo> Parser { get { return _parser; } }

    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        // Each field is skipped according to its wire type.
        input.SkipLastField();
      }
    }
  }
}
