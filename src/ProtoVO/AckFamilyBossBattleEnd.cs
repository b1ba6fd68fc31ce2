/*
 * Defines a protobuf message with no fields. Writing it emits no bytes, its size is always zero,
 * and reading it consumes and discards every field in the input, so only its type carries meaning.
 */
using scg = global::System.Collections.Generic;
using pbc = global::Google.Protobuf.Collections;
using pb = global::Google.Protobuf;

namespace ProtoVO {

  public sealed class AckFamilyBossBattleEnd : pb::IMessage {
    private static readonly pb::MessageParser<AckFamilyBossBattleEnd> _parser = new pb::MessageParser<AckFamilyBossBattleEnd>(() => new AckFamilyBossBattleEnd());

    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop; every tag falls to default and
      // is skipped.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
        }
      }
    }
    public static pb::MessageParser<AckFamilyBossBattleEnd> Parser {
      get { return _parser; }
    }
  }
}
