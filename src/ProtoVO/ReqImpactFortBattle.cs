/*
 * Defines a protobuf message with no fields: WriteTo writes nothing, CalculateSize returns 0, and
 * MergeFrom reads through its input, skipping every field.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace ProtoVO {
  /// <summary>
  ///陷阵之志开始战斗
  /// </summary>
    public sealed class ReqImpactFortBattle : pb::IMessage {
    private static readonly pb::MessageParser<ReqImpactFortBattle> _parser = new pb::MessageParser<ReqImpactFortBattle>(() => new ReqImpactFortBattle());
    public static pb::MessageParser<ReqImpactFortBattle> Parser { get { return _parser; } }

    public ReqImpactFortBattle() {
    }

    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Unknown fields are not stored, so parsing any payload and serializing it again yields zero
      // bytes.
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
