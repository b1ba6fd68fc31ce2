/*
 * A protobuf message with no fields. An instance writes zero bytes, and its parser returns a fresh
 * instance after skipping every field in the input.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace ProtoVO {
  /// <summary>
  ///退出陷阵之志
  /// </summary>
    public sealed class ReqImpactFortQuit : pb::IMessage {
    private static readonly pb::MessageParser<ReqImpactFortQuit> _parser = new pb::MessageParser<ReqImpactFortQuit>(() => new ReqImpactFortQuit());
    public static pb::MessageParser<ReqImpactFortQuit> Parser { get { return _parser; } }

    public ReqImpactFortQuit() {
    }

    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Each pass of the loop reads one tag; 0 marks the end, and every other tag is skipped.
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
