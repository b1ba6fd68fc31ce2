/*
 * Carries a refresh request holding one int32 shop type as protobuf field 1. The field is written
 * only after ShopType has been set or parsed.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

  /// <summary>特权商店和自选商店通用</summary>
  public sealed class ReqRefreshPrivilegeShop : pb::IMessage {
    private static readonly pb::MessageParser<ReqRefreshPrivilegeShop> _parser = new pb::MessageParser<ReqRefreshPrivilegeShop>(() => new ReqRefreshPrivilegeShop());
    public static pb::MessageParser<ReqRefreshPrivilegeShop> Parser { get { return _parser; } }

    public bool ShopTypeFlag_;
    private int shopType_;
    public int ShopType {
      get { return shopType_; }
      set {
        shopType_ = value;
        ShopTypeFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      // With the flag unset, the message serializes to zero bytes and CalculateSize returns 0.
      // With ShopType 2, it is tag 8 followed by 2, two bytes.
      if (ShopTypeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(ShopType);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ShopTypeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ShopType);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any other field is skipped, so input holding only unknown fields leaves ShopType
            // unflagged.
            input.SkipLastField();
            break;
          case 8: {
            ShopType = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
