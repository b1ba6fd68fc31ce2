/*
 * Defines an empty request message whose WriteTo emits nothing and whose size is fixed at zero;
 * only the message type is conveyed.
 */
using scg = global::System.Collections.Generic;
using pbc = global::Google.Protobuf.Collections;
using pb = global::Google.Protobuf;

namespace ProtoVO {

  public sealed class ReqFriendInfoList : pb::IMessage {
    private static readonly pb::MessageParser<ReqFriendInfoList> _parser = new pb::MessageParser<ReqFriendInfoList>(() => new ReqFriendInfoList());

    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0 at the end of input, and every field found is skipped by the
      // default branch.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
        }
      }
    }
    public static pb::MessageParser<ReqFriendInfoList> Parser {
      get { return _parser; }
    }
  }
}
