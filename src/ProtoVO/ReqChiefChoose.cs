/*
 * Sends a single optional chief id as protobuf field 1 (tag 8). The setter raises ChiefIdFlag_,
 * which gates both WriteTo and CalculateSize. MergeFrom reads tag 8 back through the same setter
 * and skips anything else.
 */
using pb = global::Google.Protobuf;

namespace ProtoVO {
  public sealed class ReqChiefChoose : pb::IMessage {
    private static readonly pb::MessageParser<ReqChiefChoose> _parser = new pb::MessageParser<ReqChiefChoose>(() => new ReqChiefChoose());
    public static pb::MessageParser<ReqChiefChoose> Parser { get { return _parser; } }
    public bool ChiefIdFlag_;
    private int chiefId_;
    public int ChiefId {
      get { return chiefId_; }
      set {
        chiefId_ = value;
        ChiefIdFlag_ = true;
      }
    }
    public void WriteTo(pb::CodedOutputStream output) {
      // An id of 0 is still written once it has been set, because the flag decides, not the value.
      if (ChiefIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(ChiefId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ChiefIdFlag_) {
        // This is one tag byte plus the varint. For example, ChiefId = 5 gives 1 + 1 = 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ChiefId);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            ChiefId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
