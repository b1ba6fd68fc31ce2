/*
 * Wraps a list of friend entries as repeated protobuf field 1, each a nested PBFriendInfo. Only a
 * set FriendInfosFlag_ lets WriteTo and CalculateSize include the list, and both the getter and
 * parsing set that flag.
 */
using scg = global::System.Collections.Generic;
using pbc = global::Google.Protobuf.Collections;
using pb = global::Google.Protobuf;

namespace ProtoVO {

  public sealed class AckFriendInfoList : pb::IMessage {
    private readonly pbc::RepeatedField<PBFriendInfo> friendInfos_ = new pbc::RepeatedField<PBFriendInfo>();
    private static readonly pb::MessageParser<AckFriendInfoList> _parser = new pb::MessageParser<AckFriendInfoList>(() => new AckFriendInfoList());
    private static readonly pb::FieldCodec<PBFriendInfo> _repeated_friendInfos_codec
        = pb::FieldCodec.ForMessage(10, PBFriendInfo.Parser);

    /// <summary>
    /// Field FriendInfosFlag_
    /// </summary>
    public bool FriendInfosFlag_;
    /// <summary>
    /// 玩家信息
    /// </summary>
    public pbc::RepeatedField<PBFriendInfo> FriendInfos {
      // Any read through this getter, including one that only inspects the list, marks the list
      // present for writing; an empty list still writes zero bytes.
      get { FriendInfosFlag_ = true;  return friendInfos_; }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (FriendInfosFlag_) {
        friendInfos_.WriteTo(output, _repeated_friendInfos_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (FriendInfosFlag_) {
        // Per element, this counts one tag byte, the length varint and the element's own size: one
        // 7-byte entry gives 1 + 1 + 7 = 9.
        size += friendInfos_.CalculateSize(_repeated_friendInfos_codec);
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
          case 10: {
            // Appends rather than replaces, so several field-1 records in one input build a single
            // list.
            friendInfos_.AddEntriesFrom(input, _repeated_friendInfos_codec);
            FriendInfosFlag_ = true;
            break;
          }
        }
      }
    }
    public static pb::MessageParser<AckFriendInfoList> Parser {
      get { return _parser; }
    }
  }
}
