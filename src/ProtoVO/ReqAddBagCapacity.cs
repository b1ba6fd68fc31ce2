/*
 * Defines a protobuf message with no fields: it writes nothing, reports size 0, and skips every
 * field in the input when reading.
 */
using Google.Protobuf;

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {
  #region Messages
  public sealed class ReqAddBagCapacity : pb::IMessage {
    private static readonly pb::MessageParser<ReqAddBagCapacity> _parser = new pb::MessageParser<ReqAddBagCapacity>(() => new ReqAddBagCapacity());

    public static pb::MessageParser<ReqAddBagCapacity> Parser { get { return _parser; } }

    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    /// <summary>
    /// SkipLastField must run for every tag so the stream advances past each unknown field; the
    /// loop ends when ReadTag returns 0.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
        }
      }
    }

  }

  #endregion Messages

}
