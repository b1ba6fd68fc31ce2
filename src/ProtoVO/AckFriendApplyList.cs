/*
 * Wraps a list of friend-application entries as repeated protobuf field 1, each encoded as a
 * nested PBApplyFriendInfo. Reading the ApplyFriendInfos getter sets the presence flag, and that
 * flag is what lets WriteTo and CalculateSize include the list. Parsing sets the flag as well.
 */
using scg = global::System.Collections.Generic;
using pbc = global::Google.Protobuf.Collections;
using pb = global::Google.Protobuf;

namespace ProtoVO {

  public sealed class AckFriendApplyList : pb::IMessage {
    private readonly pbc::RepeatedField<PBApplyFriendInfo> applyFriendInfos_ = new pbc::RepeatedField<PBApplyFriendInfo>();
    private static readonly pb::MessageParser<AckFriendApplyList> _parser = new pb::MessageParser<AckFriendApplyList>(() => new AckFriendApplyList());
    /// <summary>
    /// Pairs tag 10 (field 1, length-delimited) with the entry parser; this one codec drives the
    /// writing, sizing and parsing of every element.
    /// </summary>
    private static readonly pb::FieldCodec<PBApplyFriendInfo> _repeated_applyFriendInfos_codec
        = pb::FieldCodec.ForMessage(10, PBApplyFriendInfo.Parser);

    /// <summary>
    /// Field ApplyFriendInfosFlag_
    /// </summary>
    public bool ApplyFriendInfosFlag_;
    /// <summary>
    /// 玩家信息
    /// </summary>
    public pbc::RepeatedField<PBApplyFriendInfo> ApplyFriendInfos {
      get { ApplyFriendInfosFlag_ = true;  return applyFriendInfos_; }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ApplyFriendInfosFlag_) {
        // An empty but flagged list writes nothing, because the codec emits one tagged,
        // length-prefixed record per element.
        applyFriendInfos_.WriteTo(output, _repeated_applyFriendInfos_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ApplyFriendInfosFlag_) {
        size += applyFriendInfos_.CalculateSize(_repeated_applyFriendInfos_codec);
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
            // AddEntriesFrom appends to the existing list, so merging two inputs accumulates
            // entries rather than replacing them.
            applyFriendInfos_.AddEntriesFrom(input, _repeated_applyFriendInfos_codec);
            ApplyFriendInfosFlag_ = true;
            break;
          }
        }
      }
    }
    public static pb::MessageParser<AckFriendApplyList> Parser {
      get { return _parser; }
    }
  }
}
