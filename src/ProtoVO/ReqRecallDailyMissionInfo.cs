/*
 * Empty protobuf request with no fields. WriteTo writes nothing, CalculateSize returns 0, and
 * MergeFrom discards any incoming fields.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace ProtoVO {
  public sealed class ReqRecallDailyMissionInfo : pb::IMessage {
    private static readonly pb::MessageParser<ReqRecallDailyMissionInfo> _parser = new pb::MessageParser<ReqRecallDailyMissionInfo>(() => new ReqRecallDailyMissionInfo());

    public static pb::MessageParser<ReqRecallDailyMissionInfo> Parser { get { return _parser; } }

    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        // Skipping keeps the stream aligned, so the loop reaches the end of input.
        input.SkipLastField();
      }
    }
  }
}
