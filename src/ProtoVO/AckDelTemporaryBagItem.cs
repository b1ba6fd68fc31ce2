/*
 * A protobuf message with two fields: field 1 is a repeated int32 list of item ids and field 2 is
 * an int32 PlayType, each with a public presence flag. Setting PlayType, or only reading ItemIds,
 * raises that field's flag. WriteTo and CalculateSize handle only fields whose flag is up, so a
 * PlayType of zero is still sent once it has been set. MergeFrom reads tags until the input ends,
 * appends any incoming ids to the list and replaces PlayType.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace ProtoVO {
  /// <summary>
  /// 删除背包物品
  /// </summary>
  public sealed class AckDelTemporaryBagItem : pb::IMessage {
    private static readonly pb::MessageParser<AckDelTemporaryBagItem> _parser = new pb::MessageParser<AckDelTemporaryBagItem>(() => new AckDelTemporaryBagItem());
    public static pb::MessageParser<AckDelTemporaryBagItem> Parser { get { return _parser; } }

    private readonly pbc::RepeatedField<int> itemIds_ = new pbc::RepeatedField<int>();
    /// <summary>
    /// Tag 10 is field 1 with the length-delimited wire type, so the ids are written packed into
    /// one block.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_itemIds_codec
        = pb::FieldCodec.ForInt32(10);
    public bool ItemIdsFlag_;
    public bool PlayTypeFlag_;
    private int playType_;

    public pbc::RepeatedField<int> ItemIds {
      // A plain read also raises the flag. An empty list then writes nothing and counts zero
      // bytes.
      get { ItemIdsFlag_ = true; return itemIds_; }
    }

    public int PlayType {
      get { return playType_; }
      set {
        playType_ = value;
        PlayTypeFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ItemIdsFlag_) {
        itemIds_.WriteTo(output, _repeated_itemIds_codec);
      }
      if (PlayTypeFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(PlayType);
      }
    }

    public int CalculateSize() {
      int num = 0;
      if (ItemIdsFlag_) {
        num += itemIds_.CalculateSize(_repeated_itemIds_codec);
      }
      if (PlayTypeFlag_) {
        // One tag byte plus the varint. For example, PlayType 5 costs 2 bytes, and any negative
        // value costs 11, because a negative int32 takes ten varint bytes.
        num += 1 + pb::CodedOutputStream.ComputeInt32Size(PlayType);
      }
      return num;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8:
          // Tag 8 is the unpacked varint form of field 1. AddEntriesFrom reads either form, so ids
          // arrive correctly whichever encoding the sender used.
          case 10: {
            itemIds_.AddEntriesFrom(input, _repeated_itemIds_codec);
            ItemIdsFlag_ = true;
            break;
          }
          case 16: {
            PlayType = input.ReadInt32();
            PlayTypeFlag_ = true;
            break;
          }
        }
      }
    }

  }

}
