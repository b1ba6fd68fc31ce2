/*
 * Carries a list of KeyValueMap messages as field 8 of a protobuf message. Reading ShopInfo raises
 * its flag, and only then do WriteTo and CalculateSize include the list. MergeFrom appends each
 * incoming entry and skips fields it does not know.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace ProtoVO {
  public sealed class AckGemMinerShopInfo : pb::IMessage {
    private static readonly pb::MessageParser<AckGemMinerShopInfo> _parser = new pb::MessageParser<AckGemMinerShopInfo>(() => new AckGemMinerShopInfo());

    public static pb::MessageParser<AckGemMinerShopInfo> Parser { get { return _parser; } }

    private readonly pbc::RepeatedField<KeyValueMap> shopInfo_ = new pbc::RepeatedField<KeyValueMap>();

    public pbc::RepeatedField<KeyValueMap> ShopInfo {
      get {
        ShopInfoFlag_ = true;
        return shopInfo_;
      }
    }

    /// <summary>
    /// Tag 66 is field 8 with the length-delimited wire type. Each entry is written under its own
    /// tag with its own length, and is read back through KeyValueMap.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.KeyValueMap> _repeated_shopInfo_codec
        = pb::FieldCodec.ForMessage(66, global::ProtoVO.KeyValueMap.Parser);

    public bool ShopInfoFlag_ = false;

    public void WriteTo(pb::CodedOutputStream output) {
      if (ShopInfoFlag_) {
        shopInfo_.WriteTo(output, _repeated_shopInfo_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ShopInfoFlag_) {
        size += shopInfo_.CalculateSize(_repeated_shopInfo_codec);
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
          // Each occurrence adds one entry rather than replacing the list, so merging two streams
          // keeps the entries of both in arrival order.
          case 66: {
            shopInfo_.AddEntriesFrom(input, _repeated_shopInfo_codec);
            ShopInfoFlag_ = true;
            break;
          }
        }
      }
    }
  }
}
