/*
 * The same wire layout as the other id-list acks. Field 1 is a packed repeated int32 of item ids
 * and field 2 is an int32 PlayType, and public flags decide which fields are written and counted.
 * A field is marked present either when PlayType is assigned or when the ItemIds getter is called.
 * Parsing keeps going until ReadTag returns 0 at the end of input. Ids from every occurrence of
 * field 1 are appended, and the last PlayType seen wins.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace ProtoVO {
  /// <summary>
  /// 删除以获取的物品
  /// </summary>
  public sealed class AckDelUsedTemporaryItem : pb::IMessage {
    private static readonly pb::MessageParser<AckDelUsedTemporaryItem> _parser = new pb::MessageParser<AckDelUsedTemporaryItem>(() => new AckDelUsedTemporaryItem());
    public static pb::MessageParser<AckDelUsedTemporaryItem> Parser { get { return _parser; } }

    private readonly pbc::RepeatedField<int> itemIds_ = new pbc::RepeatedField<int>();
    private static readonly pb::FieldCodec<int> _repeated_itemIds_codec
        = pb::FieldCodec.ForInt32(10);
    public bool ItemIdsFlag_;
    public bool PlayTypeFlag_;
    private int playType_;

    public pbc::RepeatedField<int> ItemIds {
      // The flag rises on any access, because callers fill the list through this getter rather
      // than through a setter.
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
        // The value is written even when it is zero, unlike proto3 default omission, as long as
        // the flag is set.
        output.WriteInt32(PlayType);
      }
    }

    public int CalculateSize() {
      int num = 0;
      if (ItemIdsFlag_) {
        num += itemIds_.CalculateSize(_repeated_itemIds_codec);
      }
      if (PlayTypeFlag_) {
        num += 1 + pb::CodedOutputStream.ComputeInt32Size(PlayType);
      }
      return num;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped, so a sender with extra fields still parses.
            input.SkipLastField();
            break;
          case 8:
          // Both tag 8 (single unpacked varint) and tag 10 (packed block) add to the same list.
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
