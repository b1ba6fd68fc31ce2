/*
 * An empty protobuf message: it has no fields to set, writes zero bytes, and reads past and
 * discards any fields found while parsing.
 */
using Google.Protobuf;

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {
  #region Messages
  public sealed class ReqAddWorldStoreHouseCapacity : pb::IMessage {
    /// <summary>
    /// ParseFrom builds a fresh instance from this factory.
    /// </summary>
    private static readonly pb::MessageParser<ReqAddWorldStoreHouseCapacity> _parser = new pb::MessageParser<ReqAddWorldStoreHouseCapacity>(() => new ReqAddWorldStoreHouseCapacity());

    public static pb::MessageParser<ReqAddWorldStoreHouseCapacity> Parser { get { return _parser; } }

    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    /// <summary>
    /// Consumes the input to its end, where ReadTag yields 0. Each non-zero tag is skipped together
    /// with its value.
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
