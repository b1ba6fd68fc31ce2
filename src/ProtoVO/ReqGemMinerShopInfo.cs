/*
 * Field-less protobuf request: it writes no bytes, reports a size of 0, and skips every field it
 * meets while parsing.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace ProtoVO {
  public sealed class ReqGemMinerShopInfo : pb::IMessage {
    private static readonly pb::MessageParser<ReqGemMinerShopInfo> _parser = new pb::MessageParser<ReqGemMinerShopInfo>(() => new ReqGemMinerShopInfo());

    public static pb::MessageParser<ReqGemMinerShopInfo> Parser { get { return _parser; } }

    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        // No field is defined, so each tag is skipped by its wire type. The loop still drains the
        // whole input.
        input.SkipLastField();
      }
    }
  }
}
