/*
 * Defines a protobuf message with no fields: it serializes to zero bytes and, when parsed,
 * consumes and discards whatever fields the input carries.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace ProtoVO {
  /// <summary>
  ///陷阵之志失败
  /// </summary>
    public sealed class AckImpactFail : pb::IMessage {
    private static readonly pb::MessageParser<AckImpactFail> _parser = new pb::MessageParser<AckImpactFail>(() => new AckImpactFail());
    public static pb::MessageParser<AckImpactFail> Parser { get { return _parser; } }

    public AckImpactFail() {
    }

    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at end of input, which ends the loop; every other tag falls to default
      // and is skipped, not kept.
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
