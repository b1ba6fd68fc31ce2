/*
 * Field-less request to cancel a sign-up. It serializes to zero bytes, and MergeFrom reads and
 * skips each tag until the input ends, so any payload parses to the same empty message.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages

namespace ProtoVO {
  /// <summary>
  /// 请求取消报名
  /// </summary>
  public sealed class ReqGoldCupCancel : pb::IMessage {

    /// <summary>
    /// Parser to use for de-serializing messages.
    /// </summary>
    private static readonly pb::MessageParser<ReqGoldCupCancel> _parser = new pb::MessageParser<ReqGoldCupCancel>(() => new ReqGoldCupCancel());
    public static pb::MessageParser<ReqGoldCupCancel> Parser { get { return _parser; } }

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
