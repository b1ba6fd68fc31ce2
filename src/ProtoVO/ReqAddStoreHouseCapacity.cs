/*
 * A protobuf message with no fields, whose encoded form is zero bytes.
 */
using Google.Protobuf;

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {
  #region Messages
  public sealed class ReqAddStoreHouseCapacity : pb::IMessage {
    /// <summary>
    /// Shared parser. ParseFrom returns a new empty instance whatever fields the input holds, since
    /// all of them are skipped.
    /// </summary>
    private static readonly pb::MessageParser<ReqAddStoreHouseCapacity> _parser = new pb::MessageParser<ReqAddStoreHouseCapacity>(() => new ReqAddStoreHouseCapacity());

    public static pb::MessageParser<ReqAddStoreHouseCapacity> Parser { get { return _parser; } }

    public void WriteTo(pb::CodedOutputStream output) {
    }

    /// <summary>
    /// Returns 0, matching WriteTo, which emits no bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      return size;
    }

    /// <summary>
    /// Every tag goes to the default branch and is skipped.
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
