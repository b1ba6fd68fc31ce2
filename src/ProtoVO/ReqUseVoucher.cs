/*
 * Carries one optional int, PayId, as protobuf field 1 (tag 8). The setter raises PayIdFlag_, and
 * WriteTo and CalculateSize include the field only while that flag is set. An assigned 0 is
 * therefore sent, while a never-assigned value is not.
 */
using pb = global::Google.Protobuf;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
namespace ProtoVO {

  #region Messages
  public sealed class ReqUseVoucher : pb::IMessage
  {
    public static pb::MessageParser<ReqUseVoucher> Parser { get { return _parser; } }

    public bool PayIdFlag_;
    private int payId_;
    public int PayId {
      get { return payId_; }
      set {
        payId_ = value;
        PayIdFlag_ = true;
      }
    }

    #region Constructors
    public ReqUseVoucher() {
    }
    #endregion

    private static readonly pb::MessageParser<ReqUseVoucher> _parser = new pb::MessageParser<ReqUseVoucher>(() => new ReqUseVoucher());

    #region Writing/Reading
    public void WriteTo(pb::CodedOutputStream output) {
      if (PayIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(PayId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (PayIdFlag_) {
        // PayId 50 costs 1+1 = 2 bytes and 1000 costs 1+2 = 3; a negative PayId costs 1+10.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PayId);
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
            // A later tag 8 in the same input overwrites an earlier one.
            PayId = input.ReadInt32();
            break;
          }
        }
      }
    }
    #endregion
  }

}
#endregion Designer generated code
