/*
 * A protobuf message with no fields: it serializes to an empty byte sequence and, when parsed,
 * skips every field in the input.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace ProtoVO {
  /// <summary>
  ///陷阵之志信息
  /// </summary>
    public sealed class ReqImpactFortInfo : pb::IMessage {
    private static readonly pb::MessageParser<ReqImpactFortInfo> _parser = new pb::MessageParser<ReqImpactFortInfo>(() => new ReqImpactFortInfo());
    public static pb::MessageParser<ReqImpactFortInfo> Parser { get { return _parser; } }

    public ReqImpactFortInfo() {
    }

    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 once the input is exhausted. Until then, each tag falls to default and
      // its field is discarded.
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
