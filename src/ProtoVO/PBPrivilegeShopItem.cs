/*
 * Represents a shop item as three int32 protobuf fields: a config id, a bought count and Gird.
 * Setters flag each field as present, and WriteTo and CalculateSize walk the same flags in field
 * order. MergeFrom reads fields 1 to 3 from a stream through the setters.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

  public sealed class PBPrivilegeShopItem : pb::IMessage {
    private static readonly pb::MessageParser<PBPrivilegeShopItem> _parser = new pb::MessageParser<PBPrivilegeShopItem>(() => new PBPrivilegeShopItem());
    public static pb::MessageParser<PBPrivilegeShopItem> Parser { get { return _parser; } }

    public bool ConfigIdFlag_;
    private int configId_;
    public int ConfigId {
      get { return configId_; }
      set {
        configId_ = value;
        ConfigIdFlag_ = true;
      }
    }

    /// <summary>
    /// Because of the flag, a BoughtCount explicitly set to 0 is still written as tag 16 followed
    /// by a 0 byte, two bytes in all.
    /// </summary>
    public bool BoughtCountFlag_;
    private int boughtCount_;
    public int BoughtCount {
      get { return boughtCount_; }
      set {
        boughtCount_ = value;
        BoughtCountFlag_ = true;
      }
    }

    public bool GirdFlag_;
    private int gird_;
    public int Gird {
      get { return gird_; }
      set {
        gird_ = value;
        GirdFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ConfigIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(ConfigId);
      }
      if (BoughtCountFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(BoughtCount);
      }
      if (GirdFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(Gird);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ConfigIdFlag_) {
        // Each present field costs one tag byte plus its varint length. With ConfigId 5,
        // BoughtCount 0 and Gird unset, the total is 2 + 2 = 4 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
      }
      if (BoughtCountFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BoughtCount);
      }
      if (GirdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Gird);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unlisted tags are skipped and not stored, so they are lost if the message is written
            // back.
            input.SkipLastField();
            break;
          case 8: {
            ConfigId = input.ReadInt32();
            break;
          }
          case 16: {
            BoughtCount = input.ReadInt32();
            break;
          }
          case 24: {
            Gird = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
