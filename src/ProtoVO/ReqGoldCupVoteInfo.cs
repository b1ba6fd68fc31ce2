/*
 * Field-less request for vote info. It writes no bytes, reports size 0, and MergeFrom skips every
 * tag until ReadTag returns 0 at the end of input.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages

namespace ProtoVO {
  /// <summary>
  /// 请求投票信息
  /// </summary>
  public sealed class ReqGoldCupVoteInfo : pb::IMessage {

    /// <summary>
    /// Parser to use for de-serializing messages.
    /// </summary>
    private static readonly pb::MessageParser<ReqGoldCupVoteInfo> _parser = new pb::MessageParser<ReqGoldCupVoteInfo>(() => new ReqGoldCupVoteInfo());
    public static pb::MessageParser<ReqGoldCupVoteInfo> Parser { get { return _parser; } }

    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        // This message defines no fields, so each tag read is skipped.
        input.SkipLastField();
      }
    }

  }

}

#endregion
