/*
 * An empty protobuf message: nothing is written, its size is always 0, and MergeFrom consumes the
 * input without keeping any field.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace ProtoVO {
  /// <summary>
  ///开始一键挑战陷阵之志
  /// </summary>
    public sealed class ReqImpactFortOneKey : pb::IMessage {
    private static readonly pb::MessageParser<ReqImpactFortOneKey> _parser = new pb::MessageParser<ReqImpactFortOneKey>(() => new ReqImpactFortOneKey());
    public static pb::MessageParser<ReqImpactFortOneKey> Parser { get { return _parser; } }

    public ReqImpactFortOneKey() {
    }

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
            // SkipLastField moves past the field that was just tagged, whatever its wire type, so
            // the loop can read the next tag.
            input.SkipLastField();
            break;
        }
      }
    }
  }
}
