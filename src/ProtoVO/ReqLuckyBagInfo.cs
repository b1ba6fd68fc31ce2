/*
 * Request carrying one int32 ActId as field 1. It is written as tag 8 plus a varint, only when
 * ActIdFlag_ is set.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace ProtoVO {
  public sealed class ReqLuckyBagInfo : pb::IMessage {
    private static readonly pb::MessageParser<ReqLuckyBagInfo> _parser = new pb::MessageParser<ReqLuckyBagInfo>(() => new ReqLuckyBagInfo());

    public static pb::MessageParser<ReqLuckyBagInfo> Parser { get { return _parser; } }

    /// <summary>
    /// Set by the ActId setter and by parsing. When false, the message serializes to zero bytes.
    /// </summary>
    public bool ActIdFlag_ = false;
    private int actId_;

    public int ActId {
      get { return actId_; }
      set {
        actId_ = value;
        ActIdFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ActIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(ActId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ActIdFlag_) {
        // For example, ActId 1001 is a 2-byte varint, so 3 bytes with the tag.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ActId);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        // Only tag 8 is read. Other tags are skipped by wire type.
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            ActId = input.ReadInt32();
            ActIdFlag_ = true;
            break;
          }
        }
      }
    }
  }
}
