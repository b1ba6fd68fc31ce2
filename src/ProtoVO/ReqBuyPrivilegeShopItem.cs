/*
 * Carries a buy request made of a shop type, Gird and a config id as three int32 protobuf fields.
 * Setting a property flags its field as present, and only flagged fields are written or counted.
 * MergeFrom reads the fields back through the setters, so every parsed field is flagged.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

  /// <summary>特权商店和自选商店通用</summary>
  public sealed class ReqBuyPrivilegeShopItem : pb::IMessage {
    private static readonly pb::MessageParser<ReqBuyPrivilegeShopItem> _parser = new pb::MessageParser<ReqBuyPrivilegeShopItem>(() => new ReqBuyPrivilegeShopItem());
    public static pb::MessageParser<ReqBuyPrivilegeShopItem> Parser { get { return _parser; } }

    public bool ShopTypeFlag_;
    private int shopType_;
    public int ShopType {
      get { return shopType_; }
      set {
        shopType_ = value;
        ShopTypeFlag_ = true;
      }
    }

    /// <summary>
    /// Here Gird is field 2 (tag 16) and ConfigId is field 3 (tag 24). In PBPrivilegeShopItem,
    /// ConfigId is field 1 and Gird is field 3, so bytes from one message cannot be read as the
    /// other.
    /// </summary>
    public bool GirdFlag_;
    private int gird_;
    public int Gird {
      get { return gird_; }
      set {
        gird_ = value;
        GirdFlag_ = true;
      }
    }

    public bool ConfigIdFlag_;
    private int configId_;
    public int ConfigId {
      get { return configId_; }
      set {
        configId_ = value;
        ConfigIdFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ShopTypeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(ShopType);
      }
      if (GirdFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Gird);
      }
      if (ConfigIdFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(ConfigId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      // A negative ShopType still serializes, but its varint takes 10 bytes, so this adds 11.
      if (ShopTypeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ShopType);
      }
      if (GirdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Gird);
      }
      if (ConfigIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop ends when ReadTag returns 0 at end of input. A tag seen twice overwrites the
      // earlier value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            ShopType = input.ReadInt32();
            break;
          }
          case 16: {
            Gird = input.ReadInt32();
            break;
          }
          case 24: {
            ConfigId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
